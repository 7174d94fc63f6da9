/*
 * One castable action of the game, named by its game id and the name the host reports for it. Cast
 * hands the action to the host's ActionManager and, when it goes off, records it as Holy.LastSpell
 * and in RecentSpell, the short-lived list of names the bard's song check reads. An off-global
 * ability waits for a weave window unless the caller passes 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ff14bot;
using ff14bot.Managers;
using ff14bot.Objects;

namespace HolyWing.Spells
{
    public class Spell
    {
        /// <summary>
        /// How long a cast name stays in RecentSpell.
        /// </summary>
        private static readonly TimeSpan RecentTime = TimeSpan.FromMilliseconds(3000);

        private static readonly Dictionary<string, DateTime> Recent = new Dictionary<string, DateTime>();

        /// <summary>
        /// The global cooldown is read from the last weaponskill or spell cast, since every one of
        /// them shares it.
        /// </summary>
        private static uint _lastGcdId;

        public Spell(uint id, string name, uint combo = 0)
        {
            ID = id;
            Name = name;
            Combo = combo;
        }

        public uint ID { get; }

        public string Name { get; }

        /// <summary>
        /// The combo action this one belongs to, 0 for none.
        /// </summary>
        public uint Combo { get; }

        /// <summary>
        /// Names cast in the last three seconds, each with the time it expires; expired names are
        /// dropped on every read.
        /// </summary>
        public static Dictionary<string, DateTime> RecentSpell
        {
            get
            {
                foreach (var name in Recent.Where(r => r.Value <= Core.Now).Select(r => r.Key).ToList())
                {
                    Recent.Remove(name);
                }

                return Recent;
            }
        }

        /// <summary>
        /// Milliseconds: with adjusted true the recast length, otherwise the time left before the
        /// spell can be used again.
        /// </summary>
        public double Cooldown(bool adjusted)
        {
            var data = DataManager.GetSpellData(ID);
            return (adjusted ? data.AdjustedCooldown : data.Cooldown).TotalMilliseconds;
        }

        /// <summary>
        /// Casts on the target, or else on the current target for a hostile action and on the
        /// player for the others. An off-global ability goes only while at least gcdLeft ms of the
        /// global cooldown remain, so it does not hold back the next weaponskill; 0 skips that check,
        /// for casts that pick their own moment or come before combat.
        /// </summary>
        public Task<bool> Cast(GameObject target = null, int gcdLeft = 700)
        {
            return Task.FromResult(TryCast(target, gcdLeft));
        }

        private bool TryCast(GameObject target, int gcdLeft)
        {
            var data = DataManager.GetSpellData(ID);
            var unit = target ?? (data.CanTargetHostile ? Core.Player.CurrentTarget : Core.Player);
            if (!data.IsGcd && gcdLeft > 0 && GcdLeft < gcdLeft)
            {
                return false;
            }

            if (!ActionManager.DoAction(ID, unit))
            {
                return false;
            }

            if (data.IsGcd)
            {
                _lastGcdId = ID;
            }

            Holy.LastSpell = this;
            Recent[Name] = Core.Now + RecentTime;
            return true;
        }

        private static double GcdLeft => DataManager.GetSpellData(_lastGcdId).Cooldown.TotalMilliseconds;
    }
}
