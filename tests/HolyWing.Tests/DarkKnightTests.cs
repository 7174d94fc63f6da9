/*
 * The dark knight rotation, ticked through the routine.
 */
using ff14bot.Enums;
using HolyWing.Models.Jobs;
using HolyWing.Spells.Main;
using Xunit;

namespace HolyWing.Tests
{
    public class DarkKnightTests
    {
        /// <summary>
        /// One shared spell set for every test here; the tests use its Spell objects only to learn
        /// them by ID and to match the names the routine prints.
        /// </summary>
        private static readonly DarkKnightSpells Spells = new DarkKnightSpells();

        /// <summary>
        /// Builds a fresh world and learns the five weaponskills as GCD spells, so each gets a 2.5
        /// s recast; tests that need other actions learn them on top.
        /// </summary>
        private static Holy Start()
        {
            var routine = World.Start(ClassJobType.DarkKnight);
            foreach (var spell in new[] { Spells.HardSlash, Spells.SyphonStrike, Spells.Souleater, Spells.Unleash, Spells.StalwartSoul })
            {
                World.Learn(spell, true);
            }

            return routine;
        }

        [Fact]
        public void TheComboChainsAcrossTicksAndTheAoeComboWaitsForTheAoeMode()
        {
            var routine = Start();
            var casts = new System.Collections.Generic.List<string>();
            // Each tick casts once and then passes one 2.5 s GCD: the first three ticks walk the
            // single-target chain, and the fourth is back at Hard Slash, so the chain wraps after
            // Souleater.
            for (var tick = 0; tick < 4; tick++)
            {
                casts.AddRange(World.Run(routine.CombatBehavior));
                World.Pass();
            }

            Assert.Equal(new[] { "Hard Slash -> Target", "Syphon Strike -> Target", "Souleater -> Target", "Hard Slash -> Target" }, casts);

            // The mode flips with Hard Slash as the last cast, and the next tick opens with
            // Unleash rather than Syphon Strike; after one more GCD, Stalwart Soul follows.
            Holy.GlobalHotkey.RotationMode = Modes.群攻;
            Assert.Equal(new[] { "Unleash -> Target" }, World.Run(routine.CombatBehavior));
            World.Pass();
            Assert.Equal(new[] { "Stalwart Soul -> Target" }, World.Run(routine.CombatBehavior));
        }

        [Fact]
        public void ProvokeAndShirkGoOncePerTankModeSwap()
        {
            var routine = Start();
            // A 1 s recast means Provoke and Shirk are ready again after every Pass, so the empty
            // results below come from the once-per-swap rule and not from a cooldown.
            World.Learn(Spells.Role.Provoke, recast: 1);
            World.Learn(Spells.Role.Shirk, recast: 1);
            var otherTank = World.Member("Other", ClassJobType.Warrior, 100000);
            // The enemy's target is the other tank, and that member is the one Shirk is printed
            // against.
            World.Target.CurrentTarget = otherTank;
            // Passes a GCD and ticks combat so that a GCD lands and a weave window opens, then
            // returns only what the buff behaviour cast in that window.
            string[] Weave()
            {
                World.Pass();
                World.Run(routine.CombatBehavior);
                return World.Run(routine.CombatBuffBehavior);
            }

            Assert.Equal(new[] { "Provoke -> Target" }, Weave());
            Assert.Empty(Weave());
            Holy.GlobalHotkey.TankMode = TankModes.副T模式;
            Assert.Equal(new[] { "Shirk -> Other" }, Weave());
            Assert.Empty(Weave());
            Holy.GlobalHotkey.TankMode = TankModes.主T模式;
            Assert.Equal(new[] { "Provoke -> Target" }, Weave());

            // Swapping to 副T模式 with TankManualMode set to 手动 produces no Shirk.
            Holy.GlobalHotkey.TankMode = TankModes.副T模式;
            Holy.GlobalHotkey.TankManualMode = TankManualModes.手动;
            Assert.Empty(Weave());
        }

        [Fact]
        public void AMitigationFiresUnderItsThresholdWithEnoughEnemiesAndNotOnTopOfAnother()
        {
            var routine = Start();
            // hostile: false makes the routine print these against the player ("-> Me").
            World.Learn(Spells.Role.Rampart, recast: 90, hostile: false);
            World.Learn(Spells.ShadowWall, recast: 120, hostile: false);
            World.Enemy("Left", -2, 1);
            // A GCD is cast first so that the buff behaviour has a weave window to work in.
            World.Run(routine.CombatBehavior);
            // At 60% health, with only Target and Left nearby, no mitigation goes; adding Right at
            // the same health makes Rampart go, so the enemy count decides it here.
            World.Player.CurrentHealth = 60000;
            Assert.Empty(World.Run(routine.CombatBuffBehavior));

            World.Enemy("Right", 2, 1);
            Assert.Equal(new[] { "Rampart -> Me" }, World.Run(routine.CombatBuffBehavior));

            // A Rampart aura with 20 s left keeps Shadow Wall back even at 40% health.
            World.Aura(World.Player, "Rampart", mine: true, seconds: 20);
            World.Player.CurrentHealth = 40000;
            Assert.Empty(World.Run(routine.CombatBuffBehavior));
        }

        [Fact]
        public void UnmendPullsFromRangeOnlyWithRangedSkillsOn()
        {
            var routine = Start();
            World.Learn(Spells.Unmend, true);
            // Moves the target 15 units ahead of the player at the origin, well beyond the melee
            // distance Start gives it at (0, 3).
            World.Target.Location = new Clio.Utilities.Vector3(0, 0, 15);
            Holy.GlobalHotkey.MeleeRangedAttackSkillsMode = MeleeRangedAttackSkillsModes.关;
            // With ranged skills set to 关, the pull still opens with Hard Slash despite the
            // distance.
            Assert.Equal(new[] { "Hard Slash -> Target" }, World.Run(routine.PullBehavior));

            // Lets Hard Slash's 2.5 s GCD run out so that the result below depends only on the
            // mode.
            World.Pass();
            Holy.GlobalHotkey.MeleeRangedAttackSkillsMode = MeleeRangedAttackSkillsModes.开;
            Assert.Equal(new[] { "Unmend -> Target" }, World.Run(routine.PullBehavior));
        }
    }
}
