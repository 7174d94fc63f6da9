/*
 * The shared rules the rotations rest on: the weave window of a cast, aura tests, the boss and
 * enemy-health judgement, and the damage cues.
 */
using System.Threading.Tasks;
using ff14bot.Enums;
using ff14bot.Objects;
using HolyWing.Spells.Main;
using Xunit;

namespace HolyWing.Tests
{
    public class HelpersTests
    {
        private static readonly PaladinSpells Spells = new PaladinSpells();

        [Fact]
        public async Task AnAbilityWaitsForAWeaveWindowUnlessTheCallerPassesZero()
        {
            World.Start(ClassJobType.Paladin);
            World.Learn(Spells.FastBlade, true);
            // Circle of Scorn is an off-GCD ability with a 1 s recast; the first Cast returns
            // false because no GCD has been cast yet, so there is no weave window.
            World.Learn(Spells.CircleOfScorn, recast: 1);
            Assert.False(await Spells.CircleOfScorn.Cast());
            // Landing Fast Blade opens a window, so the same ability now goes and becomes
            // Holy.LastSpell.
            Assert.True(await Spells.FastBlade.Cast());
            Assert.True(await Spells.CircleOfScorn.Cast());
            Assert.Equal("Circle of Scorn", Holy.LastSpell.Name);

            // Two seconds on, the 1 s recast is over but the default call still refuses; passing 0
            // as the second argument casts it anyway.
            World.Pass(2);
            Assert.False(await Spells.CircleOfScorn.Cast());
            Assert.True(await Spells.CircleOfScorn.Cast(null, 0));
            // Riot Blade was never learned, so it has no SpellCache entry and Cast returns false.
            Assert.False(await Spells.RiotBlade.Cast());
        }

        [Fact]
        public void AuraTestsWeighTheCasterAndTheTimeLeft()
        {
            World.Start(ClassJobType.Bard);
            // Stormbite (1201) is the player's own with 5 s left; Caustic Bite (1200) carries
            // caster ID 0, so it is not the player's.
            World.Aura(World.Target, "Stormbite", 1201, seconds: 5);
            World.Aura(World.Target, "Caustic Bite", 1200, mine: false);
            Assert.True(World.Target.HasAura("Stormbite"));
            // The third argument is in milliseconds: 4000 ms fits inside the 5 s left and 6000 ms
            // does not.
            Assert.True(World.Target.HasAura("Stormbite", true, 4000));
            Assert.False(World.Target.HasAura("Stormbite", true, 6000));
            Assert.True(World.Target.HasAura("Caustic Bite"));
            // Passing true keeps only the player's own auras, so Caustic Bite fails that check.
            Assert.False(World.Target.HasAura("Caustic Bite", true));
            Assert.True(World.Target.HasMyAura(1201));
            Assert.False(World.Target.HasMyAura(1200));

            // Six seconds outlast Stormbite's five, and HasAura no longer sees the expired aura.
            World.Pass(6);
            Assert.False(World.Target.HasAura("Stormbite"));
        }

        [Fact]
        public void BossAndEnemyHealthFollowTheBasisSettings()
        {
            World.Start(ClassJobType.Bard);
            var settings = Holy.Settings;
            // Small has 2,000,000 health against the target's 20,000,000; with default settings
            // only the target is a boss, and Small's health keeps both IsHpCanAttack and the DoT
            // check from passing.
            var small = World.Enemy("Small", 0, 5);
            small.MaxHealth = small.CurrentHealth = 2000000;
            World.Target.MaxHealth = World.Target.CurrentHealth = 20000000;
            Assert.True(Helpers.IsBoss(World.Target));
            Assert.False(Helpers.IsBoss(small));
            Assert.False(Helpers.IsHpCanAttack(small));
            Assert.False(small.HasAuraCanUse("Stormbite"));
            Assert.True(World.Target.HasAuraCanUse("Stormbite"));

            // A combat reach of 12 makes Small a boss despite its health, until DisableBossID
            // turns that judgement off.
            small.CombatReach = 12;
            Assert.True(Helpers.IsBoss(small));
            settings.DisableBossID = true;
            Assert.False(Helpers.IsBoss(small));
            // With EnemyHealthOpt off, the health floor no longer applies, yet a unit at zero
            // health still fails HasAuraCanUse.
            settings.EnemyHealthOpt = false;
            Assert.True(Helpers.IsHpCanAttack(small));
            small.CurrentHealth = 0;
            Assert.False(small.HasAuraCanUse("Stormbite"));
        }

        [Fact]
        public void ACastAtSomeoneIsBigDamageAndACastOnItselfIsAreaDamage()
        {
            World.Start(ClassJobType.Paladin);
            Assert.False(Helpers.IsBigDamage);
            // A cast aimed at the player counts as big damage but not as area damage.
            World.Target.SpellCastInfo = new SpellCastInfo { SpellId = 1, TargetId = World.Player.ObjectId };
            Assert.True(Helpers.IsBigDamage);
            Assert.False(Helpers.IsAoeDamage);

            var caster = World.Enemy("Caster", 5, 5);
            // A cast aimed at its own caster counts as area damage; once the target turns its cast
            // on itself, the big-damage cue drops.
            caster.SpellCastInfo = new SpellCastInfo { SpellId = 2, TargetId = caster.ObjectId };
            Assert.True(Helpers.IsAoeDamage);
            World.Target.SpellCastInfo = new SpellCastInfo { SpellId = 1, TargetId = World.Target.ObjectId };
            Assert.False(Helpers.IsBigDamage);
        }
    }
}
