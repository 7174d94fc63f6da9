/*
 * The checks and actions the three rotations share: party lists for heals and enmity, aura and
 * distance tests, enemy counts for area actions, the boss and enemy-health judgement the basis
 * settings weigh, the job openers, and the meal and potions. Rotations call these as
 * Helpers.X(...) or, for the unit-first checks, as extension methods on the unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using ff14bot.Objects;
using HolyWing.Spells;
using HolyWing.Spells.Main;

namespace HolyWing
{
    public static class Helpers
    {
        private static readonly HashSet<ClassJobType> Tanks = new HashSet<ClassJobType>
        {
            ClassJobType.Gladiator, ClassJobType.Marauder, ClassJobType.Paladin, ClassJobType.Warrior,
            ClassJobType.DarkKnight, ClassJobType.Gunbreaker
        };

        private static readonly BardSpells BardBook = new BardSpells();
        private static readonly DarkKnightSpells DarkKnightBook = new DarkKnightSpells();
        private static readonly PaladinSpells PaladinBook = new PaladinSpells();

        /// <summary>
        /// Each job's opener, in the order it is cast.
        /// </summary>
        private static readonly Dictionary<ClassJobType, Spell[]> Openers = new Dictionary<ClassJobType, Spell[]>
        {
            {
                ClassJobType.Bard, new[]
                {
                    BardBook.Stormbite, BardBook.WanderersMinuet, BardBook.CausticBite, BardBook.EmpyrealArrow,
                    BardBook.BurstShot, BardBook.Sidewinder
                }
            },
            {
                ClassJobType.DarkKnight, new[]
                {
                    DarkKnightBook.HardSlash, DarkKnightBook.BloodWeapon, DarkKnightBook.SyphonStrike,
                    DarkKnightBook.Delirium, DarkKnightBook.Souleater, DarkKnightBook.Bloodspiller
                }
            },
            {
                ClassJobType.Paladin, new[]
                {
                    PaladinBook.FastBlade, PaladinBook.FightOrFlight, PaladinBook.RiotBlade, PaladinBook.GoringBlade,
                    PaladinBook.FastBlade, PaladinBook.RiotBlade, PaladinBook.RoyalAuthority
                }
            }
        };

        private static ClassJobType _openerJob;
        private static int _openerStep;

        public static LocalPlayer Player => Core.Player;

        /// <summary>
        /// The party members in reach of a heal, the player included (alone when not in a party),
        /// lowest health first.
        /// </summary>
        public static IEnumerable<BattleCharacter> HealManager =>
            (PartyManager.IsInParty
                ? PartyManager.VisibleMembers.Select(m => m.BattleCharacter)
                : new BattleCharacter[] { Core.Player })
            .Where(c => c != null && c.IsAlive)
            .OrderBy(c => c.CurrentHealthPercent);

        /// <summary>
        /// HealManager without the player.
        /// </summary>
        public static IEnumerable<BattleCharacter> TeamMateManager => HealManager.Where(c => !c.IsMe);

        public static bool IsTank(GameObject unit)
        {
            return unit is Character c && Tanks.Contains(c.CurrentJob);
        }

        /// <summary>
        /// True when the player's current target is targeting this unit.
        /// </summary>
        public static bool IsCurrentTargetTarget(this GameObject unit)
        {
            return Core.Player.CurrentTarget is Character t && t.CurrentTarget != null &&
                   t.CurrentTarget.ObjectId == unit.ObjectId;
        }

        /// <summary>
        /// An aura of that name on the unit with more than msLeft ms to run; with mine, only one the
        /// player put there.
        /// </summary>
        public static bool HasAura(this GameObject unit, string name, bool mine = false, int msLeft = 0)
        {
            return unit is Character c && c.CharacterAuras.Any(a => a.Name == name &&
                                                                    (!mine || a.CasterId == Core.Player.ObjectId) &&
                                                                    a.TimespanLeft.TotalMilliseconds > msLeft);
        }

        public static bool HasMyAura(this GameObject unit, uint id)
        {
            return unit is Character c && c.CharacterAuras.Any(a => a.Id == id && a.CasterId == Core.Player.ObjectId);
        }

        public static bool HasMyAura(this GameObject unit, string name)
        {
            return unit.HasAura(name, true);
        }

        /// <summary>
        /// Whether putting the named aura on the unit is worth it: a live enemy that is a boss or
        /// still has the health the basis settings ask for.
        /// </summary>
        public static bool HasAuraCanUse(this GameObject unit, string name)
        {
            return unit is Character c && c.CanAttack && c.IsAlive && (IsBoss(c) || IsHpCanAttack(c));
        }

        /// <summary>
        /// With farther, true when the unit's target stands more than range yalms away; otherwise
        /// true when it stands within range. False when the unit has no target.
        /// </summary>
        public static bool TargetDistance(this GameObject unit, int range = 20, bool farther = true)
        {
            var target = (unit as Character)?.CurrentTarget;
            if (target == null)
            {
                return false;
            }

            var distance = unit.Distance(target) - target.CombatReach;
            return farther ? distance > range : distance <= range;
        }

        /// <summary>
        /// At least count enemies within the spell's radius plus extra yalms of the unit; the
        /// default extra is melee reach, for actions that centre on the player.
        /// </summary>
        public static bool EnemiesNearPlayer(this GameObject unit, uint spellId, int count, float extra = 5)
        {
            var range = Radius(spellId) + extra;
            return Enemies.Count(e => unit.Distance(e) - e.CombatReach <= range) >= count;
        }

        /// <summary>
        /// At least count enemies in the cone in front of the player: within the spell's radius plus
        /// extra yalms and at most halfAngle radians off the player's heading.
        /// </summary>
        public static bool EnemiesNearPlayerFacing(uint spellId, int count, float extra = 0f, float halfAngle = 0.7853982f)
        {
            var me = Core.Player;
            var range = Radius(spellId) + extra;
            return Enemies.Count(e =>
            {
                var angle = Math.Atan2(e.Location.X - me.Location.X, e.Location.Z - me.Location.Z) - me.Heading;
                angle = Math.Abs(Math.IEEERemainder(angle, 2 * Math.PI));
                return me.Distance(e) - e.CombatReach <= range && angle <= halfAngle;
            }) >= count;
        }

        /// <summary>
        /// At least count enemies, the target included, within the spell's radius plus extra yalms
        /// of the current target.
        /// </summary>
        public static bool EnemiesNearTarget(uint spellId, int count, int extra)
        {
            var target = Core.Player.CurrentTarget;
            var range = Radius(spellId) + extra;
            return target != null && Enemies.Count(e => target.Distance(e) <= range) >= count;
        }

        /// <summary>
        /// The current target is casting at someone: a heavy single-target hit is coming.
        /// </summary>
        public static bool IsBigDamage =>
            Core.Player.CurrentTarget is Character t && t.IsCasting && t.SpellCastInfo.TargetId != t.ObjectId;

        /// <summary>
        /// An enemy is casting on itself, the way area-wide attacks are cast.
        /// </summary>
        public static bool IsAoeDamage => Enemies.Any(e => e.IsCasting && e.SpellCastInfo.TargetId == e.ObjectId);

        /// <summary>
        /// Unless boss judgement is off: an enemy with at least BossHealth times the player's
        /// maximum health, or, with BossJudgeReach, a combat reach of at least BossReach yalms.
        /// </summary>
        public static bool IsBoss(GameObject unit)
        {
            var settings = Holy.Settings;
            return !settings.DisableBossID && unit is Character c &&
                   (c.MaxHealth >= (double)settings.BossHealth * Core.Player.MaxHealth ||
                    settings.BossJudgeReach && c.CombatReach >= settings.BossReach);
        }

        /// <summary>
        /// With EnemyHealthOpt, an enemy is worth lasting attacks while its health is at least
        /// EnemyHealth times the player's maximum health.
        /// </summary>
        public static bool IsHpCanAttack(GameObject unit)
        {
            var settings = Holy.Settings;
            return !settings.EnemyHealthOpt ||
                   unit is Character c && c.CurrentHealth >= (double)settings.EnemyHealth * Core.Player.MaxHealth;
        }

        /// <summary>
        /// Casts the next step of the current job's opener. True while it acts; false once the
        /// opener is done, or when the step cannot go yet, so the rotation carries on meanwhile.
        /// Steps the player has not learned are passed over.
        /// </summary>
        public static async Task<bool> ExecuteOpener()
        {
            var job = Core.Player.CurrentJob;
            if (job != _openerJob)
            {
                _openerJob = job;
                _openerStep = 0;
            }

            if (!Openers.TryGetValue(job, out var opener))
            {
                return false;
            }

            while (_openerStep < opener.Length && !ActionManager.HasSpell(opener[_openerStep].ID))
            {
                _openerStep++;
            }

            if (_openerStep >= opener.Length || !await opener[_openerStep].Cast())
            {
                return false;
            }

            _openerStep++;
            return true;
        }

        /// <summary>
        /// Starts the opener again from its first step.
        /// </summary>
        public static void ResetOpener()
        {
            _openerStep = 0;
        }

        /// <summary>
        /// Drinks the chosen damage potion.
        /// </summary>
        public static Task<bool> EatDpsPotion()
        {
            return Task.FromResult(Holy.Settings.EatDpsPotion && UseItem(Holy.Settings.SelectedDpsPotion));
        }

        /// <summary>
        /// Below EatHPPotionPct, drinks an HP potion. HPPotion's one choice, 最好, takes the best
        /// one held: the highest item id.
        /// </summary>
        public static Task<bool> HpPotion()
        {
            var potion = InventoryManager.FilledSlots
                .Where(s => s.Item.EquipmentCatagory == ItemUiCategory.Medicine && s.Item.EnglishName.Contains("Potion"))
                .OrderByDescending(s => s.RawItemId)
                .FirstOrDefault();
            return Task.FromResult(Holy.Settings.EatHPPotion &&
                                   Core.Player.CurrentHealthPercent < Holy.Settings.EatHPPotionPct &&
                                   potion != null && potion.CanUse() && potion.UseItem());
        }

        /// <summary>
        /// Eats the chosen meal unless the player is already fed.
        /// </summary>
        public static Task<bool> UseMeal()
        {
            return Task.FromResult(Holy.Settings.EatMeal && !Core.Player.HasAura("Well Fed") &&
                                   UseItem(Holy.Settings.SelectedMeal));
        }

        private static bool UseItem(string name)
        {
            var slot = InventoryManager.FilledSlots.FirstOrDefault(s => name != null && s.Name == name);
            return slot != null && slot.CanUse() && slot.UseItem();
        }

        private static IEnumerable<BattleCharacter> Enemies =>
            GameObjectManager.GetObjectsOfType<BattleCharacter>().Where(e => e.CanAttack && e.IsAlive);

        private static float Radius(uint spellId)
        {
            return DataManager.GetSpellData(spellId).Radius;
        }
    }
}
