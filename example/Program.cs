/*
 * Does the bot host's part on the host stand-in: reads a scenario file into the stand-in's world,
 * points the character settings folder at the one the scenario names, creates the routine as the
 * host would and ticks it. Out of combat it runs the pre-combat and pull behaviours (a pull that acts
 * starts the fight); in combat heal, combat, then the combat buffs that weave behind the
 * weaponskill. Each tick moves the clock on by one global cooldown.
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
using HolyWing;
using Newtonsoft.Json;
using TreeSharp;

namespace HolyWing.Example
{
    public static class Program
    {
        /// <summary>
        /// Each tick moves Core.Now on by this much. Aura expiration times are fixed against
        /// Core.Now when the world is laid out, so an aura given 5 seconds reaches its expiration
        /// time after two ticks.
        /// </summary>
        private static readonly TimeSpan Gcd = TimeSpan.FromSeconds(2.5);

        /// <summary>
        /// The player's object id. Auras marked Mine get it as their caster id, so checks that
        /// compare against Core.Player.ObjectId match them. The other units count up from here:
        /// with two enemies and one party member, the enemies get 2 and 3 and the party member gets
        /// 4.
        /// </summary>
        private const uint PlayerId = 1;

        public static int Main(string[] args)
        {
            // Any argument count other than one prints the usage and exits with code 2.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: HolyWing.Example.exe <scenario.json>");
                return 2;
            }

            // Newtonsoft sets only the members present in the JSON, so any field left out keeps
            // the default from its initializer, for example 10 ticks.
            var scenario = JsonConvert.DeserializeObject<Scenario>(File.ReadAllText(args[0]));
            // The settings folder is resolved against the scenario file's own folder, not the
            // working directory: with the default "settings", scen/a.json uses the full path of
            // scen joined with settings. It is set before any settings model builds its path from
            // it.
            JsonSettings.CharacterSettingsDirectory =
                Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])), scenario.Settings);
            // The world is laid out before the routine is created, because the routine picks its
            // rotation from Core.Player.CurrentJob.
            var player = Lay(scenario);

            var routine = new Holy();
            routine.Initialize();
            Console.WriteLine($"{routine.Name}: {player.Name}, {player.CurrentJob} level {player.ClassLevel}");
            for (var tick = 1; tick <= scenario.Ticks; tick++)
            {
                Console.WriteLine($"tick {tick} ({(player.InCombat ? "in combat" : "out of combat")})");
                // Pulse runs first, so with AllOpenerReset an out-of-combat tick resets the opener
                // before the pull can act.
                routine.Pulse();
                if (!player.InCombat)
                {
                    Run(routine.PreCombatBuffBehavior);
                    // The pull runs only when the player has a target, and the pre-combat result
                    // is ignored. Nothing in this loop sets InCombat back to false, so once a pull
                    // succeeds every later tick takes the combat branch.
                    if (player.CurrentTarget != null && Run(routine.PullBehavior))
                    {
                        player.InCombat = true;
                    }
                }
                else
                {
                    // All three behaviours run every combat tick, whatever the earlier ones
                    // return.
                    Run(routine.HealBehavior);
                    Run(routine.CombatBehavior);
                    Run(routine.CombatBuffBehavior);
                }

                Core.Now += Gcd;
            }

            return 0;
        }

        private static bool Run(Composite behavior)
        {
            // The tree is ticked with no context. Only Success counts as acted; Failure and
            // Running both give false.
            return behavior.Tick(null) == RunStatus.Success;
        }

        /// <summary>
        /// Lays the scenario out as the stand-in's world and returns the player.
        /// </summary>
        private static LocalPlayer Lay(Scenario s)
        {
            var nextId = PlayerId;
            var player = s.Player.Make(new LocalPlayer(), nextId++);
            Core.Player = player;
            // Only enemies get CanAttack, so the party never counts as enemies.
            var enemies = s.Enemies.Select(e => e.Make(new BattleCharacter { CanAttack = true }, nextId++)).ToList();
            var party = s.Party.Select(p => p.Make(new BattleCharacter(), nextId++)).ToList();
            var everyone = new List<Character> { player };
            everyone.AddRange(enemies);
            everyone.AddRange(party);
            // This second pass runs after every character exists, so a Target or Casting.At name
            // can refer to any unit, whatever its order. Names are matched with First, so when two
            // units share a name, both entries write to the first character with that name.
            foreach (var unit in s.Enemies.Concat(s.Party).Prepend(s.Player))
            {
                var character = everyone.First(c => c.Name == unit.Name);
                // A missing or unknown Target name leaves the character with no target.
                character.CurrentTarget = everyone.FirstOrDefault(c => c.Name == unit.Target);
                if (unit.Casting != null)
                {
                    // A cast with no known At name goes at the caster itself, which
                    // Helpers.IsAoeDamage reads as an area attack.
                    var target = everyone.FirstOrDefault(c => c.Name == unit.Casting.At) ?? character;
                    character.SpellCastInfo = new SpellCastInfo { SpellId = unit.Casting.Spell, TargetId = target.ObjectId };
                }
            }

            GameObjectManager.GameObjects = everyone.Cast<GameObject>().ToList();
            // With no party members the member list stays empty; otherwise the player comes first.
            PartyManager.Members = party.Count == 0
                ? new List<PartyMember>()
                : party.Prepend(player).Select(p => new PartyMember(p)).ToList();
            // Only the player's Moving flag is used.
            MovementManager.IsMoving = s.Player.Moving;
            // ToDictionary throws on two spells with the same id. Recast and CastTime are in
            // seconds.
            DataManager.SpellCache = s.Spells.ToDictionary(sp => sp.Id, sp => new SpellData
            {
                Id = sp.Id, Name = sp.Name, IsGcd = sp.Gcd, CanTargetHostile = sp.Hostile, Range = sp.Range,
                Radius = sp.Radius, AdjustedCooldown = TimeSpan.FromSeconds(sp.Recast),
                AdjustedCastTime = TimeSpan.FromSeconds(sp.CastTime), MaxCharges = sp.Charges
            });
            // Each item entry becomes one bag slot holding Count items.
            InventoryManager.Slots = s.Items.Select(i => new BagSlot
            {
                Count = i.Count,
                Item = new Item
                {
                    Id = i.Id, EnglishName = i.Name, CurrentLocaleName = i.Name, EquipmentCatagory = i.Category,
                    Cooldown = TimeSpan.FromSeconds(i.Cooldown)
                }
            }).ToList();
            ChocoboManager.CanSummon = s.Chocobo.CanSummon;
            ChocoboManager.Summoned = s.Chocobo.Summoned;
            ChocoboManager.Stance = s.Chocobo.Stance;
            // All gauge values are copied in, whatever the player's job.
            var g = s.Gauge;
            ActionResourceManager.Bard.SoulVoice = g.SoulVoice;
            ActionResourceManager.Bard.Repertoire = g.Repertoire;
            ActionResourceManager.Bard.ActiveSong = g.Song;
            ActionResourceManager.Bard.Timer = TimeSpan.FromSeconds(g.SongSeconds);
            ActionResourceManager.DarkKnight.BlackBlood = g.BlackBlood;
            ActionResourceManager.DarkKnight.DarksideRemaining = TimeSpan.FromSeconds(g.DarksideSeconds);
            ActionResourceManager.DarkKnight.DarkArts = g.DarkArts;
            ActionResourceManager.Paladin.Oath = g.Oath;
            return player;
        }

        private class Scenario
        {
            public string Settings = "settings";
            public int Ticks = 10;
            public Unit Player = new Unit();
            public List<Unit> Enemies = new List<Unit>();
            public List<Unit> Party = new List<Unit>();
            public List<SpellEntry> Spells = new List<SpellEntry>();
            public List<ItemEntry> Items = new List<ItemEntry>();
            public GaugeEntry Gauge = new GaugeEntry();
            public ChocoboEntry Chocobo = new ChocoboEntry();
        }

        private class Unit
        {
            public string Name = "Unit";
            public ClassJobType Job;
            public uint Level = 80;
            public uint Hp = 100000, MaxHp = 100000, Mp = 10000, MaxMp = 10000;
            /// <summary>
            /// X and Z become Location with Y at 0. Heading is in radians and is compared with
            /// Atan2 of the X and Z offsets when facing is checked.
            /// </summary>
            public float X, Z, Heading, Reach = 0.5f;
            public bool InCombat, Moving;
            public string Target;
            public CastEntry Casting;
            public List<AuraEntry> Auras = new List<AuraEntry>();

            public T Make<T>(T c, uint id) where T : Character
            {
                c.ObjectId = id;
                c.Name = Name;
                c.CurrentJob = Job;
                c.ClassLevel = Level;
                c.CurrentHealth = Hp;
                c.MaxHealth = MaxHp;
                c.CurrentMana = Mp;
                c.MaxMana = MaxMp;
                c.Location = new Vector3(X, 0, Z);
                c.Heading = Heading;
                c.CombatReach = Reach;
                c.InCombat = InCombat;
                // Seconds above zero set the expiration to Core.Now plus that many seconds at
                // lay-out time; zero or less leaves no expiration. Auras not marked Mine get
                // caster id 0.
                c.Auras = Auras.Select(a => new Aura
                {
                    Id = a.Id, Name = a.Name, CasterId = a.Mine ? PlayerId : 0,
                    ExpirationTime = a.Seconds > 0 ? Core.Now.AddSeconds(a.Seconds) : (DateTime?)null
                }).ToList();
                return c;
            }
        }

        private class CastEntry
        {
            public uint Spell;
            public string At;
        }

        private class AuraEntry
        {
            public uint Id;
            public string Name;
            public double Seconds;
            public bool Mine;
        }

        private class SpellEntry
        {
            public uint Id;
            public string Name;
            public bool Gcd, Hostile;
            public float Range, Radius;
            public double Recast, CastTime;
            /// <summary>
            /// Charges defaults to 1 when the JSON leaves it out.
            /// </summary>
            public int Charges = 1;
        }

        private class ItemEntry
        {
            public uint Id;
            public string Name;
            public ItemUiCategory Category;
            public int Count = 1;
            public double Cooldown;
        }

        private class GaugeEntry
        {
            public int SoulVoice, Repertoire, BlackBlood, Oath;
            public double SongSeconds, DarksideSeconds;
            public ActionResourceManager.Bard.BardSong Song;
            public bool DarkArts;
        }

        private class ChocoboEntry
        {
            public bool CanSummon, Summoned;
            public CompanionStance Stance;
        }
    }
}
