/*
 * Drives a bard combat routine through TreeSharp behavior trees: each Composite override builds a
 * PrioritySelector whose children are async coroutines, and the first child that reports success
 * ends that pass. Pre-combat summons the companion and eats a meal. Pull reuses Combat, which runs
 * the opener when it is enabled and otherwise tries attacks in a fixed priority. CombatBuff layers
 * companion upkeep, potions, songs and the remaining abilities. Every decision reads shared live
 * state from ActionResourceManager.Bard, the BardModel settings singleton and the global hotkey
 * modes, through the static helper properties at the bottom.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Buddy.Coroutines;
using ff14bot;
using ff14bot.Behavior;
using ff14bot.Enums;
using ff14bot.Managers;
using ff14bot.Objects;
using HolyWing.Models.Hotkeys;
using HolyWing.Models.Jobs;
using HolyWing.Spells;
using HolyWing.Spells.Main;
using TreeSharp;

namespace HolyWing.Rotations
{
    public sealed class Bard : Rotation, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads BardModel.Instance on every access, so each tree node sees the current settings
        /// when it evaluates.
        /// </summary>
        private static BardModel BardSettings
        {
            get { return BardModel.Instance; }
        }

        public override Composite PreCombatBuff()
        {
            // The companion comes first, and the meal is tried only when summoning reports no
            // action.
            return new PrioritySelector(
                new ActionRunCoroutine(async r => await Holy.SummonChocobo()),
                new ActionRunCoroutine(async r => await UseMeal()));
        }

        public override Composite Pull()
        {
            return Combat();
        }

        public override Composite Heal()
        {
            // Always completes with false, so the heal slot never acts.
            return new ActionRunCoroutine(async r => await Task.FromResult(false));
        }

        public override Composite Combat()
        {
            // When Opener is enabled and ExecuteOpener succeeds, the attack branch is skipped for
            // that pass; if the opener returns false, the selector falls through to the attacks.
            return new PrioritySelector(
                new Decorator(
                r => BardSettings.Opener,
                new ActionRunCoroutine(async r => await Helpers.ExecuteOpener())
                
             ),
            new Decorator(
                new PrioritySelector(
                    new ActionRunCoroutine(async r => await ApexArrow()),
                    new ActionRunCoroutine(async r => await QuickNock()),
                    new ActionRunCoroutine(async r => await BurstShot()))
                )
            );
        }

        public override Composite CombatBuff()
        {
            // Order matters: companion upkeep, then opener, then potions, then Minuet before Paeon
            // so the burst song is tried first, then the remaining abilities.
            return new PrioritySelector(
                   new Decorator(
                   new PrioritySelector(
                       new ActionRunCoroutine(async r => await Holy.SummonChocobo()),
                       new ActionRunCoroutine(async r => await Holy.ChocoboStance()))
                   ),
                   new Decorator(
                    r => BardSettings.Opener,
                    new ActionRunCoroutine(async r => await Helpers.ExecuteOpener())
                
                 ),
                new Decorator(
                   new PrioritySelector(
                       new ActionRunCoroutine(async r => await UsePotion()),
                       new ActionRunCoroutine(async r => await Helpers.HpPotion()))
                   ),
                new ActionRunCoroutine(async r => await WanderersMinuet()),
                new ActionRunCoroutine(async r => await ArmysPaeon()),
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(async r => await EmpyrealArrow()),
                        new ActionRunCoroutine(async r => await PitchPerfect()),
                        new ActionRunCoroutine(async r => await Shadowbite()),
                        new ActionRunCoroutine(async r => await Sidewinder()),
                        new ActionRunCoroutine(async r => await NaturesMinne())))
                );
        }

        private static async Task<bool> BurstShot()
        {
            return await MySpells.BurstShot.Cast();
        }

        private static async Task<bool> ApexArrow()
        {
            // Short-circuits so a cast is attempted only when the setting is on and the gauge
            // reaches the threshold; for example, a threshold of 80 with Soul Voice at 75 returns
            // false without casting.
            return BardSettings.ApexArrow
                && ActionResourceManager.Bard.SoulVoice >= BardSettings.ApexArrowCount
                && await MySpells.ApexArrow.Cast();
        }

        private static async Task<bool> QuickNock()
        {
            // Single-target mode (Modes.单体) turns the area attack off entirely.
            if (Holy.GlobalHotkey.RotationMode == Modes.单体) return false;
            // Requires EnemiesNearPlayerFacing to pass with AoECount, which is 3 unless a custom
            // count is set.
            return Helpers.EnemiesNearPlayerFacing(MySpells.QuickNock.ID, AoECount, 0f, 0.7853982f)
                   && await MySpells.QuickNock.Cast();
        }

        private static async Task<bool> Shadowbite()
        {
            // Also gated by the Sidewinder setting, so turning Sidewinder off turns Shadowbite off
            // as well.
            if (Holy.GlobalHotkey.RotationMode == Modes.单体 || !BardSettings.Sidewinder) return false;
            return Helpers.EnemiesNearTarget(MySpells.Shadowbite.ID, 2, 0)
                   && await MySpells.Shadowbite.Cast();
        }

        private static async Task<bool> PitchPerfect()
        {
            if (!BardSettings.PitchPerfect) return false;
            // There are two paths. The first casts as soon as repertoire reaches the configured
            // count, so a setting of 3 with 3 stacks casts. The second spends leftover stacks only
            // when Minuet has under 1500 ms left, so a SongTimer of 1200 passes.
            if (NumRepertoire >= BardSettings.RepertoireCount)
            {
                return await MySpells.PitchPerfect.Cast();
            }

            return MinuetActive && SongTimer < 1500 && await MySpells.PitchPerfect.Cast(null, 0);
        }

        private static async Task<bool> ArmysPaeon()
        {
            // Paeon needs songs enabled and no song cast recently. It also needs either no song or
            // under 1000 ms left on the current one, and either Minuet on cooldown or
            // FlareModes.爆发关闭. Finally, DotsCanUse must pass, or the area check must pass outside
            // single-target mode.
            if (BardSettings.Songs && !RecentSong && (NoSong || (SongTimer < 1000))
                && (MySpells.WanderersMinuet.Cooldown(false) > 0 || Holy.GlobalHotkey.FlareMode == FlareModes.爆发关闭)
                && (DotsCanUse || (Helpers.EnemiesNearPlayerFacing(MySpells.QuickNock.ID, AoECount, 0f, 0.7853982f) && Holy.GlobalHotkey.RotationMode != Modes.单体))
                && await MySpells.ArmysPaeon.Cast(null, 0))
            {
                // After a successful cast, waits up to 3000 ms for the song timer to start and
                // returns whether it did, so a cast that never registers reports false.
                return await Coroutine.Wait(3000, () => ActionResourceManager.Bard.Timer > TimeSpan.Zero);
            }

            return false;
        }

        private static async Task<bool> WanderersMinuet()
        {
            // Runs only in FlareModes.爆发开启 and, unlike Paeon, does not check the current song or
            // its remaining time.
            if (BardSettings.Songs && !RecentSong && Holy.GlobalHotkey.FlareMode == FlareModes.爆发开启 &&
                 await MySpells.WanderersMinuet.Cast(null, 0))
            {
                return await Coroutine.Wait(3000, () => ActionResourceManager.Bard.Timer > TimeSpan.Zero);
            }

            return false;
        }

        private static async Task<bool> EmpyrealArrow()
        {
            return await MySpells.EmpyrealArrow.Cast();
        }

        private static async Task<bool> Sidewinder()
        {
            // Needs both dots on the current target; the aura names come from VenomDebuff and
            // WindDebuff, which switch with the spells the player knows.
            return BardSettings.Sidewinder
                && Helpers.HasAura(Core.Player.CurrentTarget, VenomDebuff)
                && Helpers.HasAura(Core.Player.CurrentTarget, WindDebuff)
                   && await MySpells.Sidewinder.Cast();
        }

        private static async Task<bool> UsePotion()
        {
            // The damage potion is tried only in burst mode while Minuet is playing; a failed
            // attempt returns false so the HP potion sibling can run.
            if (Holy.Settings.EatDpsPotion && Holy.GlobalHotkey.FlareMode == FlareModes.爆发开启 && MinuetActive)
            {
                if (await Helpers.EatDpsPotion())
                {
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> UseMeal()
        {
            if (Holy.Settings.EatMeal)
            {
                if (await Helpers.UseMeal())
                {
                    return true;
                }
            }

            return false;
        }

        private static async Task<bool> NaturesMinne()
        {
            if (BardSettings.NaturesMinne)
            {
                // Each option picks the first entry in HealManager order that is under
                // NaturesMinnePct and matches its filter. 全体 accepts anyone; 自己或是T accepts a tank
                // that passes IsCurrentTargetTarget, or the player; T accepts only that tank; 自己
                // accepts only the player. If nothing matches, nothing is cast.
                if (BardSettings.NaturesMinneOpt == BardNaturesMinneOpts.全体)
                {
                    var member = Helpers.HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < BardSettings.NaturesMinnePct);
                    if (member != null)
                    {
                        return await MySpells.NaturesMinne.Cast(member);
                    }
                }
                else if (BardSettings.NaturesMinneOpt == BardNaturesMinneOpts.自己或是T)
                {
                    var member = Helpers.HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < BardSettings.NaturesMinnePct
                                                                   && ((Helpers.IsTank(hm) && Helpers.IsCurrentTargetTarget(hm)) || hm.IsMe));
                    if (member != null)
                    {
                        return await MySpells.NaturesMinne.Cast(member);
                    }
                }
                else if (BardSettings.NaturesMinneOpt == BardNaturesMinneOpts.T)
                {
                    var member = Helpers.HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < BardSettings.NaturesMinnePct
                                                                   && (Helpers.IsTank(hm) && Helpers.IsCurrentTargetTarget(hm)));

                    if (member != null)
                    {
                        return await MySpells.NaturesMinne.Cast(member);
                    }
                }
                else if (BardSettings.NaturesMinneOpt == BardNaturesMinneOpts.自己)
                {
                    var member = Helpers.HealManager.FirstOrDefault(hm => hm.CurrentHealthPercent < BardSettings.NaturesMinnePct && hm.IsMe);

                    if (member != null)
                    {
                        return await MySpells.NaturesMinne.Cast(member);
                    }
                }
            }

            return false;
        }


        #region HelperProperties

        /// <summary>
        /// One shared instance serves every static method.
        /// </summary>
        private static BardSpells MySpells { get; } = new BardSpells();

        private static int AoECount
        {
            get
            {
                // For example, with CustomAoE off this gives 3, and with CustomAoE on and
                // CustomAoECount 2 it gives 2 for both the QuickNock and ArmysPaeon checks.
                if (!Holy.Settings.CustomAoE)
                {
                    return 3;
                }

                return Holy.Settings.CustomAoECount;
            }
        }

        private static string VenomDebuff
        {
            get
            {
                // Chooses which aura name to look for based on whether Caustic Bite is known, so
                // the dot checks follow whichever of the two names applies.
                return !ActionManager.HasSpell(MySpells.CausticBite.ID) ? "Venomous Bite" : "Caustic Bite";
            }
        }

        private static string WindDebuff
        {
            get
            {
                return !ActionManager.HasSpell(MySpells.Stormbite.ID) ? "Windbite" : "Stormbite";
            }
        }

        private static double SongTimer
        {
            get
            {
                // Remaining song time in milliseconds, compared against the 1000 and 1500
                // thresholds in the song and Pitch Perfect logic.
                return ActionResourceManager.Bard.Timer.TotalMilliseconds;
            }
        }

        private static int NumRepertoire
        {
            get
            {
                return ActionResourceManager.Bard.Repertoire;
            }
        }

        private static bool NoSong
        {
            get
            {
                return ActionResourceManager.Bard.ActiveSong == ActionResourceManager.Bard.BardSong.None;
            }
        }

        private static bool MinuetActive
        {
            get
            {
                return ActionResourceManager.Bard.ActiveSong == ActionResourceManager.Bard.BardSong.WanderersMinuet;
            }
        }

        private static bool PaeonActive
        {
            get
            {
                return ActionResourceManager.Bard.ActiveSong == ActionResourceManager.Bard.BardSong.ArmysPaeon;
            }
        }

        private static bool BalladActive
        {
            get
            {
                return ActionResourceManager.Bard.ActiveSong == ActionResourceManager.Bard.BardSong.MagesBallad;
            }
        }

        private static bool DotsTimeCanUse
        {
            get
            {
                return Helpers.HasAura(Constants.Target, VenomDebuff, true, 6000)
                    && Helpers.HasAura(Constants.Target, WindDebuff, true, 6000);
            }
        }

        private static bool DotsCanUse
        {
            get
            {
                // True if either dot setting is off, either dot is already on the target, or
                // HasAuraCanUse rejects either dot. It is false only when both settings are on,
                // neither dot is present and both pass HasAuraCanUse, which holds Paeon back
                // unless the area check passes.
                return !BardSettings.UseDotsAoe
                    || !BardSettings.UseDots
                    || Helpers.HasAura(Constants.Target, WindDebuff)
                    || Helpers.HasAura(Constants.Target, VenomDebuff)
                    || !Helpers.HasAuraCanUse(Constants.Target, WindDebuff)
                    || !Helpers.HasAuraCanUse(Constants.Target, VenomDebuff);
            }
        }

        private static int EmpyrealArrowCooldown
        {
            get
            {
                // Cast to int, so fractional milliseconds are truncated.
                return (int)DataManager.GetSpellData(MySpells.EmpyrealArrow.ID).AdjustedCooldown.TotalMilliseconds;
            }
        }

        private static bool RecentSong
        {
            get
            {
                // Case-sensitive substring match on recent spell names; any recent Minuet, Ballad
                // or Paeon blocks both song methods, so a second song is not queued while the
                // first is still registering.
                return Spell.RecentSpell.Keys.Any(rs => rs.Contains("Minuet") ||
                                                        rs.Contains("Ballad") ||
                                                        rs.Contains("Paeon"));
            }
        }

        private static bool HpCanAttack
        {
            get
            {
                // A boss target counts as attackable whatever IsHpCanAttack returns.
                return Helpers.IsBoss(Core.Player.CurrentTarget) || Helpers.IsHpCanAttack(Core.Player.CurrentTarget);
            }
        }

        private static double HSCD
        {
            get
            {
                // Reads Cooldown here, whereas HSGCD reads AdjustedCooldown of the same spell
                // data.
                return DataManager.GetSpellData(97).Cooldown.TotalMilliseconds;
            }
        }

        private static double HSGCD
        {
            get
            {
                return DataManager.GetSpellData(97).AdjustedCooldown.TotalMilliseconds;
            }
        }
        #endregion
    }
}
