/*
 * The routine as the host loads it: the rotation by job, the openers, the companion and the
 * consumables.
 */
using ff14bot.Enums;
using ff14bot.Managers;
using HolyWing.Spells.Main;
using Xunit;

namespace HolyWing.Tests
{
    public class RoutineTests
    {
        /// <summary>
        /// Spell sets for three jobs, used here only for the IDs and names to learn and to match.
        /// </summary>
        private static readonly BardSpells Bard = new BardSpells();
        private static readonly DarkKnightSpells DarkKnight = new DarkKnightSpells();
        private static readonly PaladinSpells Paladin = new PaladinSpells();

        [Fact]
        public void EachBehaviourGoesToTheRotationOfTheCurrentJob()
        {
            var routine = World.Start(ClassJobType.Paladin);
            World.Learn(Paladin.FastBlade, true);
            // Both jobs' openers are learned up front, so each tick's cast depends only on
            // Player.CurrentJob; the Pass between ticks clears the GCD.
            World.Learn(Bard.BurstShot, true);
            Assert.Equal(new[] { "Fast Blade -> Target" }, World.Run(routine.CombatBehavior));

            World.Player.CurrentJob = ClassJobType.Bard;
            World.Pass();
            Assert.Equal(new[] { "Burst Shot -> Target" }, World.Run(routine.CombatBehavior));

            // White Mage gets nothing from either behaviour.
            World.Player.CurrentJob = ClassJobType.WhiteMage;
            World.Pass();
            Assert.Empty(World.Run(routine.PreCombatBuffBehavior));
            Assert.Empty(World.Run(routine.CombatBehavior));
        }

        [Fact]
        public void TheOpenerStepsInOrderThenTheRotationAndRestartsAfterCombat()
        {
            var routine = World.Start(ClassJobType.DarkKnight);
            // The companion is kept out of the way, so only spell casts land in the collected
            // steps.
            Holy.Settings.SummonChocobo = false;
            // Start has just replaced DarkKnightModel.Instance, so the flag is set on the fresh
            // model the routine reads.
            DarkKnightModel().Opener = true;
            foreach (var spell in new[] { DarkKnight.HardSlash, DarkKnight.SyphonStrike, DarkKnight.Souleater })
            {
                World.Learn(spell, true);
            }

            // Blood Weapon is learned as a 60 s off-GCD ability.
            World.Learn(DarkKnight.BloodWeapon);
            var steps = new System.Collections.Generic.List<string>();
            // Each tick runs the GCD behaviour, then the buff behaviour, then passes a GCD. Blood
            // Weapon weaves after the opening Hard Slash, and once Souleater ends the opener, the
            // fourth tick is back in the plain rotation.
            for (var tick = 0; tick < 4; tick++)
            {
                steps.AddRange(World.Run(routine.CombatBehavior));
                steps.AddRange(World.Run(routine.CombatBuffBehavior));
                World.Pass();
            }

            // Delirium and Bloodspiller are not learned, so the opener passes over them.
            Assert.Equal(new[]
            {
                "Hard Slash -> Target", "Blood Weapon -> Target", "Syphon Strike -> Target", "Souleater -> Target",
                "Hard Slash -> Target"
            }, steps);

            // A Pulse while in combat keeps the chain, so Syphon Strike follows.
            routine.Pulse();
            Assert.Equal(new[] { "Syphon Strike -> Target" }, World.Run(routine.CombatBehavior));
            World.Pass();
            // A Pulse out of combat makes the next combat tick start again at Hard Slash.
            World.Player.InCombat = false;
            routine.Pulse();
            World.Player.InCombat = true;
            Assert.Equal(new[] { "Hard Slash -> Target" }, World.Run(routine.CombatBehavior));
        }

        [Fact]
        public void TheCompanionIsSummonedByItsSettingAndKeepsItsStance()
        {
            // With SummonChocobo at its default, the pre-combat behaviour does nothing.
            var routine = World.Start(ClassJobType.Bard);
            Assert.Empty(World.Run(routine.PreCombatBuffBehavior));

            Holy.Settings.SummonChocobo = true;
            Assert.Equal(new[] { "summon chocobo" }, World.Run(routine.PreCombatBuffBehavior));
            Assert.True(ChocoboManager.Summoned);

            // Stance 防护战术 is printed as Defender. With the dance threshold at 50, the player at
            // 40% health switches the stance to Healer, and at 90% it switches back.
            Holy.Settings.ChocoboStance = Stances.防护战术;
            Holy.Settings.ChocoboStanceDancePct = 50;
            Assert.Equal(new[] { "chocobo stance Defender" }, World.Run(routine.CombatBuffBehavior));
            World.Player.CurrentHealth = 40000;
            Assert.Equal(new[] { "chocobo stance Healer" }, World.Run(routine.CombatBuffBehavior));
            World.Player.CurrentHealth = 90000;
            Assert.Equal(new[] { "chocobo stance Defender" }, World.Run(routine.CombatBuffBehavior));

            // With the dance off, the player at 40% health causes no change from Defender.
            Holy.Settings.ChocoboStanceDance = false;
            World.Player.CurrentHealth = 40000;
            Assert.Empty(World.Run(routine.CombatBuffBehavior));
        }

        [Fact]
        public void TheMealIsEatenBeforeCombatOnlyWhenNotFed()
        {
            var routine = World.Start(ClassJobType.Paladin);
            // Two boiled eggs are held and selected, but with EatMeal off nothing is eaten.
            World.Item(4650, "Boiled Egg", ItemUiCategory.Meal, 2);
            Holy.Settings.SelectedMeal = "Boiled Egg";
            Assert.Empty(World.Run(routine.PreCombatBuffBehavior));

            Holy.Settings.EatMeal = true;
            // The first run eats one egg and the second eats nothing.
            Assert.Equal(new[] { "use Boiled Egg" }, World.Run(routine.PreCombatBuffBehavior));
            Assert.Empty(World.Run(routine.PreCombatBuffBehavior));

            // The selection now names a meal not in the bag, and the player's auras are cleared,
            // but still nothing is eaten.
            Holy.Settings.SelectedMeal = "Baked Eggplant";
            World.Player.Auras.Clear();
            Assert.Empty(World.Run(routine.PreCombatBuffBehavior));
        }

        [Fact]
        public void PotionsFollowTheirSettings()
        {
            var routine = World.Start(ClassJobType.DarkKnight);
            // Two HP potions and one tincture are held, and the player is at 50% health; with
            // default settings no item is used.
            World.Item(4551, "Hi-Potion", ItemUiCategory.Medicine);
            World.Item(4554, "X-Potion", ItemUiCategory.Medicine);
            World.Item(27959, "Grade 2 Tincture of Strength", ItemUiCategory.Medicine);
            World.Player.CurrentHealth = 50000;
            Assert.Empty(World.Run(routine.CombatBuffBehavior));

            Holy.Settings.EatDpsPotion = true;
            // Turning the DPS potion on does nothing until a tincture is selected; once one is
            // selected, it is used.
            Assert.Empty(World.Run(routine.CombatBuffBehavior));
            Holy.Settings.SelectedDpsPotion = "Grade 2 Tincture of Strength";
            Assert.Equal(new[] { "use Grade 2 Tincture of Strength" }, World.Run(routine.CombatBuffBehavior));

            Holy.Settings.EatHPPotion = true;
            // At a 40% threshold the player's 50% health draws no potion; at 60% the X-Potion is
            // chosen, although a Hi-Potion is also held.
            Holy.Settings.EatHPPotionPct = 40;
            Assert.Empty(World.Run(routine.CombatBuffBehavior));
            Holy.Settings.EatHPPotionPct = 60;
            Assert.Equal(new[] { "use X-Potion" }, World.Run(routine.CombatBuffBehavior));
        }

        /// <summary>
        /// Reads the live singleton each time, so a test always reaches the instance that
        /// World.Start just created.
        /// </summary>
        private static Models.Jobs.DarkKnightModel DarkKnightModel()
        {
            return Models.Jobs.DarkKnightModel.Instance;
        }
    }
}
