/*
 * The bard rotation, ticked through the routine.
 */
using System;
using ff14bot.Enums;
using ff14bot.Managers;
using HolyWing.Models.Jobs;
using HolyWing.Spells.Main;
using Xunit;

namespace HolyWing.Tests
{
    public class BardTests
    {
        private static readonly BardSpells Spells = new BardSpells();

        /// <summary>
        /// Each test begins with a new bard world in which Burst Shot, Apex Arrow and Quick Nock
        /// are learned. Burst Shot is the weaponskill the assertions expect when nothing else
        /// qualifies.
        /// </summary>
        private static Holy Start()
        {
            var routine = World.Start(ClassJobType.Bard);
            World.Learn(Spells.BurstShot, true);
            World.Learn(Spells.ApexArrow, true);
            World.Learn(Spells.QuickNock, true, 12);
            return routine;
        }

        [Fact]
        public void ApexArrowWaitsForTheSoulVoiceThreshold()
        {
            var routine = Start();
            // Worked threshold: with the Apex Arrow setting at 80, Soul Voice 75 gives Burst Shot
            // and Soul Voice 80 gives Apex Arrow, so a gauge equal to the setting is enough.
            BardModel.Instance.ApexArrowCount = 80;
            ActionResourceManager.Bard.SoulVoice = 75;
            Assert.Equal(new[] { "Burst Shot -> Target" }, World.Run(routine.CombatBehavior));
            World.Pass();
            ActionResourceManager.Bard.SoulVoice = 80;
            Assert.Equal(new[] { "Apex Arrow -> Target" }, World.Run(routine.CombatBehavior));
        }

        [Fact]
        public void QuickNockNeedsEnoughEnemiesInFrontAndTheAoeMode()
        {
            var routine = Start();
            // With the AoE mode on, placement alone decides. While the second enemy sits at z -4,
            // Burst Shot is chosen; moving it to (2, 0, 5), beside Left at z 5, brings Quick Nock.
            Holy.GlobalHotkey.RotationMode = Modes.群攻;
            World.Enemy("Left", -2, 5);
            var behind = World.Enemy("Behind", 0, -4);
            Assert.Equal(new[] { "Burst Shot -> Target" }, World.Run(routine.CombatBehavior));

            World.Pass();
            behind.Location = new Clio.Utilities.Vector3(2, 0, 5);
            Assert.Equal(new[] { "Quick Nock -> Target" }, World.Run(routine.CombatBehavior));

            World.Pass();
            // The same enemies in the single-target mode give Burst Shot again, so the mode alone
            // gates Quick Nock.
            Holy.GlobalHotkey.RotationMode = Modes.单体;
            Assert.Equal(new[] { "Burst Shot -> Target" }, World.Run(routine.CombatBehavior));
        }

        [Fact]
        public void MinuetGoesFirstInBurstModeThenPaeon()
        {
            var routine = Start();
            World.Learn(Spells.WanderersMinuet, recast: 80);
            World.Learn(Spells.ArmysPaeon, recast: 80);
            // Each buff run follows a combat run. That run casts a weaponskill and so starts the
            // global cooldown, which Spell.Cast's weave check reads for off-global abilities.
            World.Run(routine.CombatBehavior);
            Assert.Equal(new[] { "the Wanderer's Minuet -> Target" }, World.Run(routine.CombatBuffBehavior));

            // Within the recent-spell window no second song is tried.
            World.Pass();
            World.Run(routine.CombatBehavior);
            Assert.Empty(World.Run(routine.CombatBuffBehavior));

            // By the second pass the Minuet cast has left RecentSpell, and with Minuet on its 80 s
            // recast the song chosen next is Army's Paeon.
            World.Pass();
            World.Run(routine.CombatBehavior);
            Assert.Equal(new[] { "Army's Paeon -> Target" }, World.Run(routine.CombatBuffBehavior));
        }

        [Fact]
        public void NaturesMinneGoesToTheMemberItsOptionPicks()
        {
            var routine = Start();
            World.Learn(Spells.NaturesMinne, recast: 90);
            var tank = World.Member("Tank", ClassJobType.Paladin, 30000);
            World.Member("Healer", ClassJobType.WhiteMage, 20000);
            World.Target.CurrentTarget = tank;
            World.Player.CurrentHealth = 50000;

            // Each option is paired with the member it must pick, while the enemy targets Tank and
            // the player has 50000 health.
            var picks = new (BardNaturesMinneOpts, string)[]
            {
                (BardNaturesMinneOpts.全体, "Healer"), (BardNaturesMinneOpts.自己或是T, "Tank"),
                (BardNaturesMinneOpts.T, "Tank"), (BardNaturesMinneOpts.自己, "Me")
            };
            foreach (var (option, member) in picks)
            {
                // Reset clears the 90 s Nature's Minne recast and the global cooldown, so each
                // option gets a fresh cast. The combat run then starts a global cooldown again.
                ActionManager.Reset();
                World.Run(routine.CombatBehavior);
                BardModel.Instance.NaturesMinneOpt = option;
                Assert.Equal(new[] { "Nature's Minne -> " + member }, World.Run(routine.CombatBuffBehavior));
            }

            ActionManager.Reset();
            World.Run(routine.CombatBehavior);
            // Once the enemy targets the player instead of the tank, option T casts nothing,
            // though it picked Tank above.
            World.Target.CurrentTarget = World.Player;
            BardModel.Instance.NaturesMinneOpt = BardNaturesMinneOpts.T;
            Assert.Empty(World.Run(routine.CombatBuffBehavior));
        }
    }
}
