/* Stand-in for the bot host: the game objects, auras, spell data and items the routine reads. */
using System;
using System.Collections.Generic;
using System.Linq;
using Clio.Utilities;
using ff14bot.Enums;
using ff14bot.Managers;

namespace ff14bot.Objects
{
    public class GameObject
    {
        public string Name { get; set; }
        public uint ObjectId { get; set; }
        public Vector3 Location { get; set; }
        // Radians; the object faces (sin h, cos h) on X/Z.
        public float Heading { get; set; }
        public float CombatReach { get; set; }
        public bool CanAttack { get; set; }
        public bool IsMe => Core.Player != null && ObjectId == Core.Player.ObjectId;

        public float Distance(GameObject other)
        {
            return Location.Distance(other.Location);
        }
    }

    public class Character : GameObject
    {
        public uint CurrentHealth { get; set; }
        public uint MaxHealth { get; set; }
        public float CurrentHealthPercent => MaxHealth == 0 ? 0 : 100f * CurrentHealth / MaxHealth;
        public uint CurrentMana { get; set; }
        public uint MaxMana { get; set; }
        public float CurrentManaPercent => MaxMana == 0 ? 0 : 100f * CurrentMana / MaxMana;
        public uint ClassLevel { get; set; }
        public ClassJobType CurrentJob { get; set; }
        public List<Aura> Auras { get; set; } = new List<Aura>();
        // The auras that have not run out at Core.Now.
        public IEnumerable<Aura> CharacterAuras => Auras.Where(a => a.ExpirationTime == null || a.ExpirationTime > Core.Now);
        public GameObject CurrentTarget { get; set; }
        public bool InCombat { get; set; }
        public bool IsAlive => CurrentHealth > 0;
        // Null when not casting.
        public SpellCastInfo SpellCastInfo { get; set; }
        public bool IsCasting => SpellCastInfo != null;

        public Aura GetAuraById(uint id)
        {
            return CharacterAuras.FirstOrDefault(a => a.Id == id);
        }
    }

    public class BattleCharacter : Character
    {
    }

    public class LocalPlayer : BattleCharacter
    {
    }

    public class Aura
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public uint CasterId { get; set; }
        // Null for an aura that never runs out.
        public DateTime? ExpirationTime { get; set; }
        public TimeSpan TimespanLeft => ExpirationTime == null ? TimeSpan.MaxValue : ExpirationTime.Value - Core.Now;
    }

    public class SpellCastInfo
    {
        public uint SpellId { get; set; }
        public uint TargetId { get; set; }
    }

    public class SpellData
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        // Shares the one global recast.
        public bool IsGcd { get; set; }
        public bool CanTargetHostile { get; set; }
        // 0 for an action on the player.
        public float Range { get; set; }
        public float Radius { get; set; }
        // The recast length; a spell with charges regains one charge per this much time.
        public TimeSpan AdjustedCooldown { get; set; }
        public TimeSpan AdjustedCastTime { get; set; }
        public int MaxCharges { get; set; } = 1;

        // Time left at Core.Now before the spell can be used again.
        public TimeSpan Cooldown
        {
            get
            {
                var left = ActionManager.RecastLeft(this) - TimeSpan.FromTicks(AdjustedCooldown.Ticks * (MaxCharges - 1));
                return left > TimeSpan.Zero ? left : TimeSpan.Zero;
            }
        }

        // Charges available at Core.Now, counting the one being regained as a fraction.
        public float Charges
        {
            get
            {
                var left = ActionManager.RecastLeft(this);
                if (AdjustedCooldown <= TimeSpan.Zero || left <= TimeSpan.Zero)
                {
                    return MaxCharges;
                }

                return Math.Max(0f, MaxCharges - (float)left.Ticks / AdjustedCooldown.Ticks);
            }
        }
    }

    public class Item
    {
        public uint Id { get; set; }
        public string EnglishName { get; set; }
        public string CurrentLocaleName { get; set; }
        public ItemUiCategory EquipmentCatagory { get; set; }
        // The recast after use.
        public TimeSpan Cooldown { get; set; }
    }
}
