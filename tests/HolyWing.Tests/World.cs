/*
 * Lays out the host stand-in's world for a test, the way the host would find it: a player of a job
 * with an enemy target in melee range, fresh settings in a scratch folder, and nothing learned yet.
 * Run ticks a behaviour and returns what the stand-in printed that the routine did.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Clio.Utilities;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Helpers;
using ff14bot.Managers;
using ff14bot.Objects;
using HolyWing.Models;
using HolyWing.Models.Hotkeys;
using HolyWing.Models.Jobs;
using HolyWing.Spells;
using TreeSharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HolyWing.Tests
{
    /// <summary>
    /// The tests share this static world and the host's static managers, so the assembly attribute
    /// above runs them one at a time.
    /// </summary>
    internal static class World
    {
        /// <summary>
        /// One folder per test run, with a GUID in its name; Start deletes it each time, so every
        /// test begins from defaults.
        /// </summary>
        public static readonly string SettingsDirectory =
            Path.Combine(Path.GetTempPath(), "holywing-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// IDs start at 100, clear of the player's 1, and keep growing across tests because they
        /// are never reset.
        /// </summary>
        private static uint _nextId = 100;

        public static LocalPlayer Player { get; private set; }

        public static BattleCharacter Target { get; private set; }

        /// <summary>
        /// A new world and the routine as the host creates it.
        /// </summary>
        public static Holy Start(ClassJobType job)
        {
            // The settings path is set and the folder deleted before Fresh, so every new model
            // instance starts from defaults instead of an earlier test's files.
            JsonSettings.CharacterSettingsDirectory = SettingsDirectory;
            if (Directory.Exists(SettingsDirectory))
            {
                Directory.Delete(SettingsDirectory, true);
            }

            Fresh<BasisSettingsModel>();
            Fresh<GlobalHotkeysModel>();
            Fresh<BardModel>();
            Fresh<DarkKnightModel>();
            Fresh<PaladinModel>();
            Fresh<DragoonModel>();

            // Jumping the clock an hour puts it past any recast or expiry left by an earlier test.
            Core.Now += TimeSpan.FromHours(1);
            ActionManager.Reset();
            Spell.RecentSpell.Clear();
            Holy.LastSpell = new Spell(0, "");
            // All the health figures in the tests are measured against this 100000 maximum; 60000,
            // for example, is 60%.
            Player = new LocalPlayer
            {
                ObjectId = 1, Name = "Me", CurrentJob = job, ClassLevel = 80, CurrentHealth = 100000,
                MaxHealth = 100000, CurrentMana = 10000, MaxMana = 10000, InCombat = true
            };
            Core.Player = Player;
            GameObjectManager.GameObjects = new List<GameObject> { Player };
            // The default target stands 3 units straight ahead, inside melee reach.
            Target = Enemy("Target", 0, 3);
            Player.CurrentTarget = Target;
            // An empty SpellCache means nothing is learned until Learn adds it, and the party and
            // the bag start empty.
            PartyManager.Members = new List<PartyMember>();
            InventoryManager.Slots = new List<BagSlot>();
            DataManager.SpellCache = new Dictionary<uint, SpellData>();
            MovementManager.IsMoving = false;
            ChocoboManager.CanSummon = true;
            ChocoboManager.Summoned = false;
            ChocoboManager.Stance = CompanionStance.Free;
            // Job gauges go back to zero, except that Darkside is given 30 s.
            ActionResourceManager.Bard.SoulVoice = 0;
            ActionResourceManager.Bard.Repertoire = 0;
            ActionResourceManager.Bard.ActiveSong = ActionResourceManager.Bard.BardSong.None;
            ActionResourceManager.Bard.Timer = TimeSpan.Zero;
            ActionResourceManager.DarkKnight.BlackBlood = 0;
            ActionResourceManager.DarkKnight.DarksideRemaining = TimeSpan.FromSeconds(30);
            ActionResourceManager.DarkKnight.DarkArts = false;
            ActionResourceManager.Paladin.Oath = 0;
            Helpers.ResetOpener();
            return new Holy();
        }

        public static void Fresh<T>()
        {
            // Reflection sets the type's static Instance property to a new object, allowing a
            // non-public constructor. It throws if T has no Instance property.
            typeof(T).GetProperty("Instance").SetValue(null, Activator.CreateInstance(typeof(T), true));
        }

        /// <summary>
        /// An enemy at (x, z); the player stands at the origin facing +z.
        /// </summary>
        public static BattleCharacter Enemy(string name, float x, float z)
        {
            // Enemies are attackable, in combat, with combat reach 1 and 5,000,000 health.
            var enemy = new BattleCharacter
            {
                ObjectId = _nextId++, Name = name, CanAttack = true, CurrentHealth = 5000000, MaxHealth = 5000000,
                Location = new Vector3(x, 0, z), CombatReach = 1, InCombat = true
            };
            GameObjectManager.GameObjects.Add(enemy);
            return enemy;
        }

        /// <summary>
        /// A party member; the player joins the party with the first one.
        /// </summary>
        public static BattleCharacter Member(string name, ClassJobType job, uint health)
        {
            var member = new BattleCharacter
            {
                ObjectId = _nextId++, Name = name, CurrentJob = job, CurrentHealth = health, MaxHealth = 100000
            };
            // The first call also adds the player, so the party list begins with the player.
            if (PartyManager.Members.Count == 0)
            {
                PartyManager.Members.Add(new PartyMember(Player));
            }

            PartyManager.Members.Add(new PartyMember(member));
            GameObjectManager.GameObjects.Add(member);
            return member;
        }

        public static void Learn(Spell spell, bool gcd = false, float radius = 0, double recast = 60, bool hostile = true)
        {
            // Learning again overwrites the entry. A GCD always gets a 2.5 s cooldown and ignores
            // recast; any other spell uses recast, which defaults to 60 s.
            DataManager.SpellCache[spell.ID] = new SpellData
            {
                Id = spell.ID, Name = spell.Name, IsGcd = gcd, CanTargetHostile = hostile, Range = 25, Radius = radius,
                AdjustedCooldown = TimeSpan.FromSeconds(gcd ? 2.5 : recast)
            };
        }

        public static void Aura(Character unit, string name, uint id = 0, bool mine = true, double seconds = 30)
        {
            // An aura counts as the player's only when CasterId equals the player's ID. Its expiry
            // is taken from Core.Now, so Pass ages it.
            unit.Auras.Add(new Aura
            {
                Id = id, Name = name, CasterId = mine ? Player.ObjectId : 0, ExpirationTime = Core.Now.AddSeconds(seconds)
            });
        }

        public static void Item(uint id, string name, ItemUiCategory category, int count = 1)
        {
            // Each call adds a new bag slot, and the English and local names are the same.
            InventoryManager.Slots.Add(new BagSlot
            {
                Count = count,
                Item = new Item { Id = id, EnglishName = name, CurrentLocaleName = name, EquipmentCatagory = category }
            });
        }

        /// <summary>
        /// Ticks the behaviour and returns the lines the stand-in printed, e.g. "Fast Blade -> Target".
        /// </summary>
        public static string[] Run(Composite behaviour)
        {
            // Console output is captured only for the tick, and the finally block restores it even
            // if the tick throws.
            var output = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                behaviour.Tick(null);
            }
            finally
            {
                Console.SetOut(output);
            }

            // Splits on '\n', then trims each line and strips any leading '>' and spaces, so ">
            // Fast Blade -> Target\r" becomes "Fast Blade -> Target".
            return printed.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Trim().TrimStart('>', ' ')).ToArray();
        }

        /// <summary>
        /// One global cooldown passes.
        /// </summary>
        public static void Pass(double seconds = 2.5)
        {
            // Only the clock moves. The 2.5 s default equals the GCD recast that Learn gives, so
            // one call clears one GCD.
            Core.Now += TimeSpan.FromSeconds(seconds);
        }
    }
}
