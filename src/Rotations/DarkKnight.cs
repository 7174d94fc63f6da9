/*
 * Drives a tank combat routine by building the behaviour trees the bot framework ticks in each
 * phase: pre-combat, pull, off-global-cooldown buffs and the main weaponskill rotation. Each tree
 * is a PrioritySelector of coroutines. Each coroutine checks its own conditions and returns true
 * only when it acted, so the first success ends that tick and later entries run only when earlier
 * ones decline. Combo steps are chained by comparing ActionManager.LastSpell with the name of the
 * step before. Two static flags, UsedProvoke and UsedShirk, limit provoke and shirk to one use
 * each until the tank mode flips. Settings come from the DarkKnightModel singleton and from the
 * global hotkey modes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Buddy.Coroutines;
using ff14bot;
using ff14bot.Managers;
using ff14bot.Objects;
using HolyWing.Models.Hotkeys;
using HolyWing.Models.Jobs;
using HolyWing.Spells;
using HolyWing.Spells.Main;
using TreeSharp;

namespace HolyWing.Rotations;

public sealed partial class DarkKnight : Rotation, INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    #region Combat

    /// <summary>
    /// The AoE finisher and AoE combo come first, then the gauge spender, then the single-target
    /// combo listed from its last step back to its first. The furthest step whose predecessor was
    /// just used wins, and HardSlash catches everything else. Unmend comes last as a fallback. When
    /// the Opener setting is on, the opener coroutine is tried before all of these.
    /// </summary>
    public override Composite Combat()
    {
        return new PrioritySelector(
            new Decorator(r => DarkKnightSettings.Opener, new ActionRunCoroutine(async r => await Helpers.ExecuteOpener())),
            new Decorator(new PrioritySelector(
                    new ActionRunCoroutine(async r => await Quietus()),
                    new ActionRunCoroutine(async r => await StalwartSoul()),
                    new ActionRunCoroutine(async r => await Unleash()),
                    new ActionRunCoroutine(async r => await Bloodspiller()),
                    new ActionRunCoroutine(async r => await Souleater()),
                    new ActionRunCoroutine(async r => await SyphonStrike()),
                    new ActionRunCoroutine(async r => await HardSlash()),
                    new ActionRunCoroutine(async r => await Unmend())
                )
            )
        );
    }

    #endregion


    #region CombatBuff

    /// <summary>
    /// Order is the companion, the opener, potions, the stance, enmity handling, and mitigation
    /// from Living Dead downward. Damage abilities come last, so mitigation that qualifies always
    /// takes the tick first.
    /// </summary>
    public override Composite CombatBuff()
    {
        return new PrioritySelector(
            new Decorator(new PrioritySelector(
                new ActionRunCoroutine(async r => await Holy.SummonChocobo()),
                new ActionRunCoroutine(async r => await Holy.ChocoboStance())
            )),
            new Decorator(r => DarkKnightSettings.Opener, new ActionRunCoroutine(async r => await Helpers.ExecuteOpener())),
            new Decorator(
                new PrioritySelector(
                    new ActionRunCoroutine(async r => await Helpers.EatDpsPotion()),
                    new ActionRunCoroutine(async r => await Helpers.HpPotion()),
                    new ActionRunCoroutine(async r => await Grit()),
                    new ActionRunCoroutine(async r => await Provoke()),
                    new ActionRunCoroutine(async r => await Shirk()),
                    new ActionRunCoroutine(async r => await LivingDead()),
                    new ActionRunCoroutine(async r => await DarkMissionary()),
                    new ActionRunCoroutine(async r => await BlackestNight()),
                    new ActionRunCoroutine(async r => await ArmsLength()),
                    new ActionRunCoroutine(async r => await Rampart()),
                    new ActionRunCoroutine(async r => await ShadowWall()),
                    new ActionRunCoroutine(async r => await Reprisal()),
                    new ActionRunCoroutine(async r => await FloodOfDarkness()),
                    new ActionRunCoroutine(async r => await EdgeOfDarkness()),
                    new ActionRunCoroutine(async r => await CarveAndSpit()),
                    new ActionRunCoroutine(async r => await LivingShadow()),
                    new ActionRunCoroutine(async r => await AbyssalDrain()),
                    new ActionRunCoroutine(async r => await Plunge()),
                    new ActionRunCoroutine(async r => await SaltedEarth()),
                    new ActionRunCoroutine(async r => await Delirium()),
                    new ActionRunCoroutine(async r => await BloodWeapon())
                )
            )
        );
    }

    #endregion


    #region Heal

    public override Composite Heal()
    {
        // The heal phase never acts, because this coroutine always completes with false.
        return new ActionRunCoroutine(async r => await Task.FromResult(false));
    }

    #endregion


    #region PreCombatBuff

    public override Composite PreCombatBuff()
    {
        // Before combat, the companion is summoned, a meal is eaten, then the stance is set to
        // match the tank mode.
        return new PrioritySelector(
            new ActionRunCoroutine(async r => await Holy.SummonChocobo()),
            new ActionRunCoroutine(async r => await Helpers.UseMeal()),
            new ActionRunCoroutine(async r => await GritPre())
        );
    }

    #endregion


    #region Pull

    public override Composite Pull()
    {
        // Unmend is tried first on pull. If it declines, the full Combat tree runs, so a pull that
        // Unmend skips still starts the normal rotation.
        return new PrioritySelector(
            new Decorator(new ActionRunCoroutine(async r => await Unmend())),
            new Decorator(Combat())
        );
    }

    #endregion


    #region Properties

    public static DarkKnightModel DarkKnightSettings => DarkKnightModel.Instance;

    private DarkKnightSpells MySpells { get; } = new();
    #endregion

    private async Task<bool> HardSlash()
    {
        return await MySpells.HardSlash.Cast();
    }

    private async Task<bool> SyphonStrike()
    {
        // Fires only right after HardSlash. Example: LastSpell is HardSlash, so Souleater declines
        // because LastSpell is not SyphonStrike, and this step casts.
        return ActionManager.LastSpell.Name == MySpells.HardSlash.Name && await MySpells.SyphonStrike.Cast();
    }

    private async Task<bool> Souleater()
    {
        return ActionManager.LastSpell.Name == MySpells.SyphonStrike.Name && await MySpells.Souleater.Cast();
    }

    private async Task<bool> Bloodspiller()
    {
        // Spends when aura 1972 is present or Black Blood is at least 50, using the same test as
        // Quietus.
        return (Core.Me.HasMyAura(1972) || ActionResourceManager.DarkKnight.BlackBlood >= 50) &&
               await MySpells.Bloodspiller.Cast();
    }

    private async Task<bool> FloodOfDarkness()
    {
        // At level 74 and above the higher-level version replaces the lower one. The same switch
        // is used in EdgeOfDarkness.
        var spell = Core.Player.ClassLevel >= 74
            ? MySpells.FloodOfShadow
            : MySpells.FloodOfDarkness;
        // Needs at least AoECount enemies in front of the player. Below that, EdgeOfDarkness
        // further down the selector gets the tick instead.
        if (Helpers.EnemiesNearPlayerFacing(spell.ID, AoECount))
            if (ActionResourceManager.DarkKnight.DarksideRemaining.TotalSeconds < 10 ||
                Core.Me.CurrentManaPercent >= 90 || ActionResourceManager.DarkKnight.DarkArts)
                if (await spell.Cast())
                    return await Coroutine.Wait(3000,
                        () => ActionResourceManager.DarkKnight.DarksideRemaining.TotalSeconds > 20);

        return false;
    }

    private async Task<bool> EdgeOfDarkness()
    {
        var spell = Core.Player.ClassLevel >= 74
            ? MySpells.EdgeOfShadow
            : MySpells.EdgeOfDarkness;
        // Casts when Darkside has under 10 seconds left, MP is at least 90%, or Dark Arts is
        // active, so MP is spent before it caps.
        if (ActionResourceManager.DarkKnight.DarksideRemaining.TotalSeconds < 10 ||
            Core.Me.CurrentManaPercent >= 90 || ActionResourceManager.DarkKnight.DarkArts)
            if (await spell.Cast())
                return await Coroutine.Wait(3000,
                    () => ActionResourceManager.DarkKnight.DarksideRemaining.TotalSeconds > 20);

        return false;
    }

    private async Task<bool> Unmend()
    {
        // Runs only when TargetDistance with 7 holds and the ranged-skill hotkey is set to 开.
        return Helpers.TargetDistance(Core.Player, 7) &&
               Holy.GlobalHotkey.MeleeRangedAttackSkillsMode == MeleeRangedAttackSkillsModes.开 &&
               await MySpells.Unmend.Cast();
    }

    private async Task<bool> Unleash()
    {
        // In Modes.单体 the AoE combo is skipped entirely, and the single-target entries below it
        // take over.
        if (Holy.GlobalHotkey.RotationMode == Modes.单体) return false;
        return await MySpells.Unleash.Cast();
    }

    private async Task<bool> StalwartSoul()
    {
        if (Holy.GlobalHotkey.RotationMode == Modes.单体) return false;
        // Second AoE step. It only follows Unleash, because StalwartSoul sits above Unleash in the
        // selector.
        return ActionManager.LastSpell.Name == MySpells.Unleash.Name && await MySpells.StalwartSoul.Cast();
    }

    private async Task<bool> AbyssalDrain()
    {
        return DarkKnightSettings.AbyssalDrain && await MySpells.AbyssalDrain.Cast();
    }

    private async Task<bool> Quietus()
    {
        // Placed at the top of Combat, so outside Modes.单体 it spends gauge before Bloodspiller
        // can.
        if (!DarkKnightSettings.Quietus || Holy.GlobalHotkey.RotationMode == Modes.单体) return false;
        return (BloodValue >= 50 || Core.Me.HasMyAura(1972)) && await MySpells.Quietus.Cast();
    }

    private async Task<bool> SaltedEarth()
    {
        // Held while moving. The ground effect is then only cast when standing still.
        return DarkKnightSettings.SaltedEarth && !MovementManager.IsMoving && await MySpells.SaltedEarth.Cast();
    }

    private async Task<bool> Plunge()
    {
        return UseDarkKnightPlunge && await MySpells.Plunge.Cast();
    }

    private async Task<bool> CarveAndSpit()
    {
        // Only cast while MP is below 95%.
        return DarkKnightSettings.CarveAndSpit && Core.Player.CurrentManaPercent < 95 &&
               await MySpells.CarveAndSpit.Cast();
    }

    private async Task<bool> LivingShadow()
    {
        // Needs the same 50 Black Blood that Bloodspiller and Quietus spend.
        return DarkKnightSettings.LivingShadow && BloodValue >= 50 && await MySpells.LivingShadow.Cast();
    }

    private async Task<bool> ShadowWall()
    {
        // Any aura named in DefenseBuff blocks this, so mitigations are not stacked. && binds
        // tighter than ||. Example: HP 40% with a threshold of 50 but only 2 enemies against an
        // AoECount of 3 gives false, unless IsBigDamage holds.
        if (!DarkKnightSettings.ShadowWall || HasDefenseBuff) return false;
        return (Core.Player.CurrentHealthPercent < DarkKnightSettings.ShadowWallPct &&
                Core.Player.EnemiesNearPlayer(MySpells.ShadowWall.ID, AoECount) || Helpers.IsBigDamage) &&
               await MySpells.ShadowWall.Cast();
    }

    private async Task<bool> LivingDead()
    {
        // Unlike the other mitigations, this ignores HasDefenseBuff, so it can fire on top of an
        // active Rampart or Shadow Wall.
        return DarkKnightSettings.LivingDead &&
               Core.Player.CurrentHealthPercent < DarkKnightSettings.LivingDeadPct && await MySpells.LivingDead.Cast(null, 0);
    }

    private async Task<bool> BlackestNight()
    {
        if (!DarkKnightSettings.BlackestNight) return false;
        // Picks the first teammate below the threshold who is also the current target's target.
        // That teammate gets the shield only during IsBigDamage. Otherwise the check falls back to
        // the player.
        var otherTank = Helpers.TeamMateManager.FirstOrDefault(hm =>
            hm.CurrentHealthPercent < DarkKnightSettings.BlackestNightPct && Helpers.IsCurrentTargetTarget(hm));
        if (otherTank != null && Helpers.IsBigDamage) return await MySpells.BlackestNight.Cast(otherTank);
        return (Core.Player.CurrentHealthPercent < DarkKnightSettings.BlackestNightPct &&
                Core.Player.EnemiesNearPlayer(MySpells.BlackestNight.ID, AoECount) || Helpers.IsBigDamage) &&
               await MySpells.BlackestNight.Cast(Core.Player);
    }

    private async Task<bool> DarkMissionary()
    {
        if (!DarkKnightSettings.DarkMissionary) return false;
        // An AoE-damage cue fires this regardless of HP. The fallback uses <=, unlike the strict <
        // of the other thresholds.
        if (Helpers.IsAoeDamage) return await MySpells.DarkMissionary.Cast();

        return Core.Player.EnemiesNearPlayer(MySpells.DarkMissionary.ID, AoECount, 0f) &&
               Core.Player.CurrentHealthPercent <= DarkKnightSettings.DarkMissionaryPct &&
               await MySpells.DarkMissionary.Cast();
    }

    private async Task<bool> Grit()
    {
        // Does nothing while TankManualMode is 手动. In 主T模式 it casts when the stance aura is
        // missing. In 副T模式 it casts only while the aura is present.
        if (Holy.GlobalHotkey.TankManualMode != TankManualModes.手动)
        {
            if (Holy.GlobalHotkey.TankMode == TankModes.主T模式)
            {
                if (!Core.Player.HasAura(MySpells.Grit.Name))
                    return await MySpells.Grit.Cast();
            }
            else if (Holy.GlobalHotkey.TankMode == TankModes.副T模式)
            {
                if (Core.Player.HasAura(MySpells.Grit.Name))
                    return await MySpells.Grit.Cast();
            }
        }

        return false;
    }
    private async Task<bool> GritPre()
    {
        // Same logic as Grit, but with Cast(null, 0), for use before combat.
        if (Holy.GlobalHotkey.TankManualMode != TankManualModes.手动)
        {
            if (Holy.GlobalHotkey.TankMode == TankModes.主T模式)
            {
                if (!Core.Player.HasAura(MySpells.Grit.Name))
                    return await MySpells.Grit.Cast(null, 0);
            }
            else if (Holy.GlobalHotkey.TankMode == TankModes.副T模式)
            {
                if (Core.Player.HasAura(MySpells.Grit.Name))
                    return await MySpells.Grit.Cast(null, 0);
            }
        }

        return false;
    }

    private async Task<bool> Rampart()
    {
        // Listed before ShadowWall in CombatBuff. Once Rampart's aura is up, HasDefenseBuff makes
        // ShadowWall decline.
        if (!DarkKnightSettings.Rampart || HasDefenseBuff) return false;
        return (Core.Player.CurrentHealthPercent < DarkKnightSettings.RampartPct &&
                Core.Player.EnemiesNearPlayer(MySpells.Role.Rampart.ID, AoECount) || Helpers.IsBigDamage) &&
               await MySpells.Role.Rampart.Cast();
    }

    private async Task<bool> ArmsLength()
    {
        if (!DarkKnightSettings.ArmsLength || HasDefenseBuff) return false;
        // There is no IsBigDamage path here. Both the HP threshold and the enemy count must hold.
        return Core.Player.CurrentHealthPercent < DarkKnightSettings.ArmsLengthPct &&
               Core.Player.EnemiesNearPlayer(MySpells.Role.ArmsLength.ID, AoECount) &&
               await MySpells.Role.ArmsLength.Cast();
    }

    private async Task<bool> Provoke()
    {
        // Acts only in 主T模式 without manual mode. It clears UsedShirk so that a later switch to
        // 副T模式 can shirk again. If the enemy already targets the player, the flag is set without
        // casting.
        if (DarkKnightSettings.Provoke && Holy.GlobalHotkey.TankManualMode != TankManualModes.手动 &&
            Holy.GlobalHotkey.TankMode == TankModes.主T模式)
        {
            if (UsedShirk) UsedShirk = false;
            if (UsedProvoke) return false;
            if (Helpers.IsCurrentTargetTarget(Core.Me))
            {
                UsedProvoke = true;
                return false;
            }

            if (await MySpells.Role.Provoke.Cast())
            {
                UsedProvoke = true;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Static, so it is shared by every instance. It resets only when Shirk runs in 副T模式.
    /// </summary>
    private static bool UsedProvoke = false;

    private async Task<bool> Shirk()
    {
        if (DarkKnightSettings.Shirk && Holy.GlobalHotkey.TankManualMode != TankManualModes.手动 &&
            ActionManager.HasSpell(MySpells.Role.Shirk.ID) && Holy.GlobalHotkey.TankMode == TankModes.副T模式)
        {
            // Hands enmity to the first tank in HealManager other than the player. It declines
            // when no such tank exists. Clearing UsedProvoke lets the next switch to 主T模式 provoke
            // again.
            var otherTank = Helpers.HealManager.FirstOrDefault(hm =>
                Helpers.IsTank(hm) && hm != Core.Me);
            if (UsedProvoke) UsedProvoke = false;
            if (UsedShirk || otherTank == null) return false;
            if (await MySpells.Role.Shirk.Cast(otherTank))
            {
                UsedShirk = true;
                return true;
            }
        }

        return false;
    }

    private static bool UsedShirk = false;

    private async Task<bool> Reprisal()
    {
        // Casts whenever the setting is on, with no HP or enemy-count condition.
        return DarkKnightSettings.Reprisal && await MySpells.Role.Reprisal.Cast();
    }

    /// <summary>
    /// Requires the setting on, TargetDistance false, no enemy within the range check of 10, the
    /// player standing still, and spell data reporting more than one charge.
    /// </summary>
    private bool UseDarkKnightPlunge =>
        DarkKnightSettings.Plunge && !Helpers.TargetDistance(Core.Player) &&
        !Core.Player.EnemiesNearPlayer(MySpells.Plunge.ID, 1, 10) && !MovementManager.IsMoving &&
        DataManager.GetSpellData(MySpells.Plunge.ID).Charges > 1;

    /// <summary>
    /// A custom AoE count overrides the default threshold of 3 used by every enemy-count check.
    /// </summary>
    private static int AoECount => Holy.Settings.CustomAoE ? Holy.Settings.CustomAoECount : 3;

    private static int BloodValue => ActionResourceManager.DarkKnight.BlackBlood;

    private bool UseBloodspillerArts =>
        BloodValue >= 70 || (BloodValue >= 50 && MySpells.Delirium.Cooldown(false) > 4000);

    /// <summary>
    /// Matched exactly against aura names. HasDefenseBuff is true when any one of them is present.
    /// </summary>
    private static readonly HashSet<string> DefenseBuff = new()
    {
        "Rampart",
        "The Blackest Night",
        "Shadow Wall",
        "Living Dead"
    };

    private static bool HasDefenseBuff => Core.Player.CharacterAuras.Any(a => DefenseBuff.Contains(a.Name));

    private bool CanUseBuff => !Core.Player.HasAura(MySpells.Role.Rampart.Name) &&
                               !Core.Player.HasAura(MySpells.ShadowWall.Name) &&
                               Holy.LastSpell.Name != MySpells.Role.Rampart.Name &&
                               Holy.LastSpell.Name != MySpells.ShadowWall.Name;

    private static double Gcd => DataManager.GetSpellData(3617).Cooldown.TotalMilliseconds;
}
