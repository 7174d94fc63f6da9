/* Stand-in for the bot host: the managers for actions, spell data, movement, objects, party, inventory and the companion. */
using System;
using System.Collections.Generic;
using System.Linq;
using ff14bot.Enums;
using ff14bot.Objects;

namespace ff14bot.Managers
{
    public static class ActionManager
    {
        // When each recast has fully run out (all charges back); GCD spells share one entry.
        private static readonly Dictionary<uint, DateTime> Recasts = new Dictionary<uint, DateTime>();

        private static DateTime _gcdEnd;

        public static SpellData LastSpell { get; private set; } = new SpellData { Name = "" };

        public static bool HasSpell(uint id)
        {
            return DataManager.SpellCache.ContainsKey(id);
        }

        public static bool CanCast(uint id, GameObject target)
        {
            var data = DataManager.GetSpellData(id);
            // Only a known spell, a finished recast, a living Character target and range are
            // checked here. Mana cost and line of sight, which the game also requires, are not
            // checked.
            if (!HasSpell(id) || data.Cooldown > TimeSpan.Zero || target is Character character && !character.IsAlive)
            {
                return false;
            }

            return data.Range <= 0 || target == null || Core.Player.Distance(target) <= data.Range + target.CombatReach;
        }

        public static bool DoAction(uint id, GameObject target)
        {
            if (!CanCast(id, target))
            {
                return false;
            }

            var data = DataManager.GetSpellData(id);
            if (data.IsGcd)
            {
                // As in the game's combo state, abilities woven between weaponskills leave it alone.
                LastSpell = data;
            }

            // Casts complete at once. AdjustedCastTime is never read and no SpellCastInfo is set,
            // so the player is never seen casting, unlike the game, where a spell with a cast time
            // takes that long.
            var end = new DateTime(Math.Max(RecastEnd(data).Ticks, Core.Now.Ticks)) + data.AdjustedCooldown;
            if (data.IsGcd)
            {
                _gcdEnd = end;
            }
            else
            {
                Recasts[data.Id] = end;
            }

            // Nothing is sent to a game. The action is only recorded in the recasts and printed
            // with the target's name, or "-" when there is none.
            Console.WriteLine($"  > {data.Name} -> {target?.Name ?? "-"}");
            return true;
        }

        // No PvP combos in the stand-in.
        public static uint GetPvPComboCurrentActionId(uint comboId)
        {
            return comboId;
        }

        // Clears every recast and the last spell.
        public static void Reset()
        {
            Recasts.Clear();
            _gcdEnd = default;
            LastSpell = new SpellData { Name = "" };
        }

        internal static TimeSpan RecastLeft(SpellData data)
        {
            var left = RecastEnd(data) - Core.Now;
            return left > TimeSpan.Zero ? left : TimeSpan.Zero;
        }

        private static DateTime RecastEnd(SpellData data)
        {
            return data.IsGcd ? _gcdEnd : Recasts.TryGetValue(data.Id, out var end) ? end : default;
        }
    }

    public static class DataManager
    {
        // The spells the player knows.
        public static Dictionary<uint, SpellData> SpellCache { get; set; } = new Dictionary<uint, SpellData>();

        // The stand-in holds game data only for the spells the player knows; any other id gets an
        // empty record, so its cooldown and cast time read as zero.
        public static SpellData GetSpellData(uint id)
        {
            return SpellCache.TryGetValue(id, out var data) ? data : new SpellData { Id = id, Name = "" };
        }
    }

    public static class MovementManager
    {
        public static bool IsMoving { get; set; }
    }

    public static class GameObjectManager
    {
        public static List<GameObject> GameObjects { get; set; } = new List<GameObject>();

        public static IEnumerable<T> GetObjectsOfType<T>() where T : GameObject
        {
            return GameObjects.OfType<T>();
        }
    }

    public static class PartyManager
    {
        // The player is a member too.
        public static List<PartyMember> Members { get; set; } = new List<PartyMember>();
        public static bool IsInParty => Members.Count > 1;
        public static IEnumerable<PartyMember> VisibleMembers => Members;
    }

    public class PartyMember
    {
        public PartyMember(BattleCharacter battleCharacter)
        {
            BattleCharacter = battleCharacter;
        }

        public BattleCharacter BattleCharacter { get; }
        public string Name => BattleCharacter.Name;
        public uint CurrentHealth => BattleCharacter.CurrentHealth;
        public uint MaxHealth => BattleCharacter.MaxHealth;
    }

    public static class InventoryManager
    {
        public static List<BagSlot> Slots { get; set; } = new List<BagSlot>();
        public static IEnumerable<BagSlot> FilledSlots => Slots.Where(s => s.Count > 0);
    }

    public class BagSlot
    {
        private DateTime _recastEnd;

        public Item Item { get; set; }
        public uint RawItemId => Item.Id;
        public string Name => Item.CurrentLocaleName;
        public int Count { get; set; }

        public bool CanUse()
        {
            return Count > 0 && _recastEnd <= Core.Now;
        }

        // A meal gives the player "Well Fed" for 30 minutes, a medicine "Medicated" for 30 seconds.
        public bool UseItem()
        {
            if (!CanUse())
            {
                return false;
            }

            Count--;
            _recastEnd = Core.Now + Item.Cooldown;
            Console.WriteLine($"  > use {Name}");
            if (Item.EquipmentCatagory == ItemUiCategory.Meal)
            {
                GiveAura(48, "Well Fed", TimeSpan.FromMinutes(30));
            }
            else if (Item.EquipmentCatagory == ItemUiCategory.Medicine)
            {
                GiveAura(49, "Medicated", TimeSpan.FromSeconds(30));
            }

            return true;
        }

        private static void GiveAura(uint id, string name, TimeSpan duration)
        {
            var player = Core.Player;
            player.Auras.RemoveAll(a => a.Id == id);
            player.Auras.Add(new Aura { Id = id, Name = name, CasterId = player.ObjectId, ExpirationTime = Core.Now + duration });
        }
    }

    public static class ChocoboManager
    {
        public static bool Summoned { get; set; }
        public static bool CanSummon { get; set; }
        public static CompanionStance Stance { get; set; }

        public static bool Summon()
        {
            if (!CanSummon || Summoned)
            {
                return false;
            }

            Summoned = true;
            Console.WriteLine("  > summon chocobo");
            return true;
        }

        public static void SetStance(CompanionStance stance)
        {
            Stance = stance;
            Console.WriteLine($"  > chocobo stance {stance}");
        }
    }
}
