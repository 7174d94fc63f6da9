/*
 * The paladin rotation, ticked through the routine.
 */
using ff14bot.Enums;
using ff14bot.Managers;
using HolyWing.Spells.Main;
using TreeSharp;
using Xunit;

namespace HolyWing.Tests
{
    public class PaladinTests
    {
        private static readonly PaladinSpells Spells = new PaladinSpells();

        /// <summary>
        /// Learns only the first two combo weaponskills, each a GCD spell with a 2.5 s recast;
        /// tests add whatever else they need.
        /// </summary>
        private static Holy Start()
        {
            var routine = World.Start(ClassJobType.Paladin);
            World.Learn(Spells.FastBlade, true);
            World.Learn(Spells.RiotBlade, true);
            return routine;
        }

        [Fact]
        public void TheComboChainsAndTheAoeModeGoesAreaFirst()
        {
            var routine = Start();
            // A 5-unit radius covers all three enemies: Left and Right sit about 2.24 from the
            // origin and Target sits at 3. hostile: false makes the cast print against the player.
            World.Learn(Spells.TotalEclipse, true, 5, hostile: false);
            World.Enemy("Left", -1, 2);
            World.Enemy("Right", 1, 2);
            Assert.Equal(new[] { "Fast Blade -> Target" }, World.Run(routine.CombatBehavior));
            World.Pass();
            Assert.Equal(new[] { "Riot Blade -> Target" }, World.Run(routine.CombatBehavior));

            World.Pass();
            Holy.GlobalHotkey.RotationMode = Modes.群攻;
            // After Riot Blade and a GCD pass, switching to 群攻 makes the next GCD Total Eclipse
            // instead of the next combo step.
            Assert.Equal(new[] { "Total Eclipse -> Me" }, World.Run(routine.CombatBehavior));
        }

        [Fact]
        public void ConfiteorGoesWhenRequiescatRunsOutOrManaRunsLow()
        {
            var routine = Start();
            World.Learn(Spells.Confiteor, true);
            // Requiescat (1368) has 10 s left. At 6000 of 10000 mana the rotation stays on Fast
            // Blade, and at 3500 it turns to Confiteor.
            World.Aura(World.Player, "Requiescat", 1368, seconds: 10);
            World.Player.CurrentMana = 6000;
            Assert.Equal(new[] { "Fast Blade -> Target" }, World.Run(routine.CombatBehavior));

            World.Pass();
            World.Player.CurrentMana = 3500;
            Assert.Equal(new[] { "Confiteor -> Target" }, World.Run(routine.CombatBehavior));

            // By now 7.5 s have passed, leaving 2.5 s of Requiescat, and Confiteor goes even at
            // 6000 mana.
            World.Pass(5);
            World.Player.CurrentMana = 6000;
            Assert.Equal(new[] { "Confiteor -> Target" }, World.Run(routine.CombatBehavior));
        }

        [Fact]
        public void RequiescatWaitsForTheEndOfTheGlobalCooldown()
        {
            var routine = Start();
            World.Learn(Spells.Confiteor, true);
            World.Learn(Spells.Requiescat);
            // Requiescat with 3 s left, Goring Blade with 30 s left on the target, and Requiescat
            // itself learned as a 60 s off-GCD ability.
            World.Aura(World.Player, "Requiescat", 1368, seconds: 3);
            World.Aura(World.Target, "Goring Blade", seconds: 30);
            Assert.Equal(new[] { "Confiteor -> Target" }, World.Run(routine.CombatBehavior));
            // Straight after Confiteor, with the full 2.5 s GCD still to run, the buff behaviour
            // casts nothing.
            Assert.Empty(World.Run(routine.CombatBuffBehavior));

            // Two seconds later only 0.5 s of the GCD is left, and Requiescat is now woven in.
            World.Pass(2);
            Assert.Equal(new[] { "Requiescat -> Target" }, World.Run(routine.CombatBuffBehavior));
        }

        [Fact]
        public void ClemencyHealsTheTargetedMemberThenALoneLowOneThenItself()
        {
            var routine = Start();
            // Clemency is a GCD heal printed against its target. The healer is at 40% and the bard
            // at 45%, and the enemy targets the healer, so the healer gets it first.
            World.Learn(Spells.Clemency, true, hostile: false);
            var healer = World.Member("Healer", ClassJobType.WhiteMage, 40000);
            var bard = World.Member("Bard", ClassJobType.Bard, 45000);
            World.Target.CurrentTarget = healer;
            Assert.Equal(new[] { "Clemency -> Healer" }, World.Run(routine.CombatBuffBehavior));

            World.Pass();
            // With the enemy back on the player, the bard drops to 30% and is the only low member,
            // so the bard is healed.
            World.Target.CurrentTarget = World.Player;
            bard.CurrentHealth = 30000;
            Assert.Equal(new[] { "Clemency -> Bard" }, World.Run(routine.CombatBuffBehavior));

            World.Pass();
            // With both members at 30%, no single low member stands out and nothing is cast.
            healer.CurrentHealth = 30000;
            Assert.Empty(World.Run(routine.CombatBuffBehavior));
            // Once the player carries Divine Veil, Clemency goes on the player.
            World.Aura(World.Player, "Divine Veil");
            Assert.Equal(new[] { "Clemency -> Me" }, World.Run(routine.CombatBuffBehavior));
        }

        [Fact]
        public void InterventionCoversALowMemberTheEnemyTargetsWhoLacksIt()
        {
            var routine = Start();
            World.Learn(Spells.Intervention, hostile: false);
            var healer = World.Member("Healer", ClassJobType.WhiteMage, 40000);
            World.Target.CurrentTarget = healer;
            // Oath is set to 100, and the healer at 40% is the enemy's target but already carries
            // Intervention.
            ActionResourceManager.Paladin.Oath = 100;
            World.Aura(healer, "Intervention");
            // Combat is ticked first so that a GCD opens the weave window; the healer's existing
            // aura is the only thing holding Intervention back.
            Assert.Equal(new[] { "Fast Blade -> Target" }, World.Run(routine.CombatBehavior));
            Assert.Empty(World.Run(routine.CombatBuffBehavior));

            healer.Auras.Clear();
            // Clearing the healer's auras is enough for Intervention to go to the healer.
            Assert.Equal(new[] { "Intervention -> Healer" }, World.Run(routine.CombatBuffBehavior));
        }

        [Fact]
        public void PassageOfArmsMakesTheHealBehaviourSucceed()
        {
            var routine = Start();
            // The behaviour is ticked directly to read its RunStatus. It fails on its own, and the
            // Passage of Arms aura alone turns it into Success.
            Assert.Equal(RunStatus.Failure, routine.HealBehavior.Tick(null));
            World.Aura(World.Player, "Passage of Arms");
            Assert.Equal(RunStatus.Success, routine.HealBehavior.Tick(null));
        }

        [Fact]
        public void IronWillFollowsTheTankMode()
        {
            var routine = Start();
            // A 1 s recast keeps the cooldown out of the way after each Pass.
            World.Learn(Spells.IronWill, recast: 1, hostile: false);
            // Under the default tank mode, without the aura, Iron Will is cast; once the aura is
            // present, nothing is cast.
            Assert.Equal(new[] { "Iron Will -> Me" }, World.Run(routine.PreCombatBuffBehavior));

            World.Aura(World.Player, "Iron Will");
            World.Pass();
            Assert.Empty(World.Run(routine.PreCombatBuffBehavior));
            // Switching to 副T模式 with the aura present casts Iron Will again.
            Holy.GlobalHotkey.TankMode = TankModes.副T模式;
            Assert.Equal(new[] { "Iron Will -> Me" }, World.Run(routine.PreCombatBuffBehavior));

            World.Pass();
            // In 手动 mode no Iron Will is cast at all.
            Holy.GlobalHotkey.TankManualMode = TankManualModes.手动;
            Assert.Empty(World.Run(routine.PreCombatBuffBehavior));
        }
    }
}
