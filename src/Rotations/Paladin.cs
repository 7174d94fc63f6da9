/*
 * Drives a paladin tank by answering each behaviour-tree tick from a fixed priority list, where
 * the first action whose checks pass and whose cast succeeds ends the tick. Combat, CombatBuff,
 * Heal, PreCombatBuff and Pull each build a TreeSharp PrioritySelector of ActionRunCoroutine
 * nodes, and each node wraps one private async check that returns true only when it cast
 * something. The checks read the shared PaladinSettings, the Holy.GlobalHotkey modes and the last
 * action used to follow combos. The static UsedProvoke and UsedShirk flags carry enmity-swap state
 * between ticks and between the Provoke and Shirk checks.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TreeSharp;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using Buddy.Coroutines;
using static HolyWing.Helpers;
using HolyWing.Models.Hotkeys;
using HolyWing.Models.Jobs;
using HolyWing.Spells.Main;
using static ff14bot.Managers.ActionResourceManager.Paladin;
using System;
namespace HolyWing.Rotations
{
    /// <summary>
    /// Exposes the Combat, CombatBuff, Heal, PreCombatBuff and Pull trees, which are built from the
    /// private per-action checks below; every check returns false rather than throwing when its
    /// conditions fail.
    /// </summary>
    public sealed class Paladin : Rotation, INotifyPropertyChanged
    {
        public override Composite Combat()
        {
            // In Modes.群攻 the four area actions are tried first. If none of them casts, control
            // falls through to the second branch, which runs the opener when enabled and then the
            // full list: area actions ahead of single-target ones, combo finishers ahead of
            // starters, and ranged fillers last.
            return new PrioritySelector(
                new Decorator(r => Holy.GlobalHotkey.RotationMode == Modes.群攻,
                    new PrioritySelector(
                        new ActionRunCoroutine( async r => await Confiteor()),
                        new ActionRunCoroutine( async r => await HolyCircle()),
                        new ActionRunCoroutine( async r => await Prominence()),
                        new ActionRunCoroutine( async r => await TotalEclipse())
                    )
                ),
                new Decorator(
                    new PrioritySelector(
                        new Decorator( r => PaladinSettings.Opener,
                            new ActionRunCoroutine(async  r => await ExecuteOpener())
                        ),
                        new Decorator(new PrioritySelector(
                            new ActionRunCoroutine( async r => await Confiteor()),
                            new ActionRunCoroutine( async r => await HolyCircle()),
                            new ActionRunCoroutine( async r => await Prominence()),
                            new ActionRunCoroutine( async r => await TotalEclipse()),
                            new ActionRunCoroutine( async r => await HolySpirit()),
                            new ActionRunCoroutine( async r => await GoringBlade()),  
                            new ActionRunCoroutine( async r => await Atonement()),
                            new ActionRunCoroutine( async r => await RoyalAuthority()),
                            new ActionRunCoroutine( async r => await RiotBlade()),
                            new ActionRunCoroutine( async r => await RageOfHalone()),
                            new ActionRunCoroutine( async r => await FastBlade()),
                            new ActionRunCoroutine( async r => await HolySpiritPull()),
                            new ActionRunCoroutine( async r => await ShieldLob())
                        ))
                    )
                )
            );

        }

        public override Composite CombatBuff()
        {
            // Chocobo, food, potions, stance and defensive cooldowns come first, so survival
            // outranks damage. Then comes the opener, then off-global attacks, party support and
            // enmity swaps.
            return new PrioritySelector(
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine( async r => await Holy.SummonChocobo()),
                        new ActionRunCoroutine( async r => await Holy.ChocoboStance()),
                        new ActionRunCoroutine( async r => await EatDpsPotion()),
                        new ActionRunCoroutine( async r => await HpPotion()),
                        new ActionRunCoroutine( async r => await IronWill()),
                        new ActionRunCoroutine( async r => await FightOrFlight()),
                        new ActionRunCoroutine( async r => await HallowedGround()),
                        new ActionRunCoroutine( async r => await Sheltron()),
                        new ActionRunCoroutine( async r => await ArmsLength()),
                        new ActionRunCoroutine( async r => await Rampart()),
                        new ActionRunCoroutine( async r => await Sentinel()),
                        new ActionRunCoroutine( async r => await Reprisal())
                    )
                ),
                new Decorator(r => PaladinSettings.Opener,
                    new ActionRunCoroutine(async  r => await ExecuteOpener())
                ),
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine( async r => await Requiescat()),
                        new ActionRunCoroutine( async r => await CircleOfScorn()),
                        new ActionRunCoroutine( async r => await SpiritsWithin()),
                        new ActionRunCoroutine( async r => await Intervention()),
                        new ActionRunCoroutine( async r => await DivineVeil()),
                        new ActionRunCoroutine( async r => await Clemency()),
                        new ActionRunCoroutine( async r => await Provoke()),
                        new ActionRunCoroutine( async r => await Shirk())
                    )
                )
            );
        }

        public override Composite Heal()
        {
            // PassageOfArms returns true while its aura is up, so Heal succeeds in that case. The
            // trailing node always yields false, so Heal fails otherwise.
            return new PrioritySelector(
                new ActionRunCoroutine( async r => await PassageOfArms()),
                new ActionRunCoroutine( async r => await Task.FromResult(false))
            );
        }

        public override Composite PreCombatBuff()
        {
            // Runs out of combat: the chocobo, then the meal, then the stance check that casts
            // Iron Will with the 0 argument.
            return new PrioritySelector(
                new ActionRunCoroutine( async r => await Holy.SummonChocobo()),
                new ActionRunCoroutine( async r => await UseMeal()),
                new ActionRunCoroutine( async r => await IronWillPre())
            );
        }

        public override Composite Pull()
        {
            // Tries the short-range ShieldLobPull first. If that does not cast, the pull falls
            // back to the whole Combat tree.
            return new PrioritySelector(
                new Decorator(
                    new ActionRunCoroutine( async r => await ShieldLobPull())
                ),
                new Decorator(Combat())
            );
        }

        /// <summary>
        /// Points at the shared PaladinModel.Instance, so every check reads the same live settings
        /// object.
        /// </summary>
        public static PaladinModel PaladinSettings => PaladinModel.Instance;
        private async Task<bool> FastBlade()
        {
            return await MySpells.FastBlade.Cast();
        }

        private async Task<bool> RageOfHalone()
        {
            // Only continues the combo after RiotBlade. It is listed after RoyalAuthority, so it
            // is reached only when that cast fails.
            return ActionManager.LastSpell.Name == MySpells.RiotBlade.Name && await MySpells.RageOfHalone.Cast();
        }

        private async Task<bool> RiotBlade()
        {
            // Second combo step: it fires only when the last action was FastBlade.
            return ActionManager.LastSpell.Name == MySpells.FastBlade.Name && await MySpells.RiotBlade.Cast();
        }

        private async Task<bool> GoringBlade()
        {
            // Needs a RiotBlade just before, the target able to take the aura, and the
            // HasAura(..., true, 4000) check on the target's Goring Blade aura to be false.
            if (PaladinSettings.GoringBlade && ActionManager.LastSpell.Name == MySpells.RiotBlade.Name &&
                Player.CurrentTarget.HasAuraCanUse(MySpells.GoringBlade.Name) &&
                !Player.CurrentTarget.HasAura(MySpells.GoringBlade.Name, true, 4000))
            {
                // Fires Fight or Flight just before the finisher unless Requiescat's aura is up.
                // The result of that cast is ignored, so Goring Blade is tried either way.
                if (PaladinSettings.FightOrFlight && !Player.HasAura(MySpells.Requiescat.Name))
                {
                    await MySpells.FightOrFlight.Cast(null, 0);
                }
                return await MySpells.GoringBlade.Cast();
            }

            return false;
        }

        private async Task<bool> RoyalAuthority()
        {
            return ActionManager.LastSpell.Name == MySpells.RiotBlade.Name && await MySpells.RoyalAuthority.Cast();
        }

        private async Task<bool> Atonement()
        {
            // Gated only on the player holding aura 1902 from themselves, and independent of the
            // last action.
            return Player.HasMyAura(1902) && await MySpells.Atonement.Cast();
        }

        private async Task<bool> Confiteor()
        {
            if (Player.HasMyAura(1368))
            {
                // The absolute value of the time left on aura 1368 is taken. Example: 3000 ms left
                // gives a cast whatever the mana; 10000 ms left with 6000 mana gives no cast;
                // 10000 ms left with 3500 mana gives a cast, because mana is under 4000.
                if (Math.Abs(Core.Me.GetAuraById(1368).TimespanLeft.TotalMilliseconds) < 3500 ||
                    Player.CurrentMana < 4000)
                {
                    return await MySpells.Confiteor.Cast();
                }
            }
            return false;
        }

        private async Task<bool> HolySpirit()
        {
            if (!PaladinSettings.HolySpirit)
            {
                return false;
            }            
            // Only used while Requiescat's aura is on the player.
            return Player.HasAura(MySpells.Requiescat.Name) && await MySpells.HolySpirit.Cast();
        }

        private async Task<bool> HolySpiritPull()
        {
            // A ranged Holy Spirit, used only when the ranged-skills hotkey is 开, the player is
            // standing still, and TargetDistance(5, true) holds.
            return PaladinSettings.HolySpirit && 
                   Player.TargetDistance(5, true) && 
                   Holy.GlobalHotkey.MeleeRangedAttackSkillsMode == MeleeRangedAttackSkillsModes.开 && 
                   !MovementManager.IsMoving &&
                   await MySpells.HolySpirit.Cast();
        }

        private async Task<bool> ShieldLob()
        {                        
            // The last filler in Combat, used when TargetDistance(7, true) holds and the
            // ranged-skills hotkey is 开.
            return Player.TargetDistance(7, true) && Holy.GlobalHotkey.MeleeRangedAttackSkillsMode == MeleeRangedAttackSkillsModes.开 && await MySpells.ShieldLob.Cast();
        }

        private async Task<bool> ShieldLobPull()
        {
            return Player.TargetDistance(3, true) && Holy.GlobalHotkey.MeleeRangedAttackSkillsMode == MeleeRangedAttackSkillsModes.开 && await MySpells.ShieldLob.Cast();
        }

        private async Task<bool> TotalEclipse()
        {
            // Never used in Modes.单体 or when turned off in settings. The enemy count must meet
            // AoECount.
            if (!PaladinSettings.TotalEclipse || Holy.GlobalHotkey.RotationMode == Modes.单体)
            {
                return false;
            }
            return Player.EnemiesNearPlayer(MySpells.TotalEclipse.ID, AoECount, 0) &&
                   await MySpells.TotalEclipse.Cast();
        }

        private async Task<bool> Prominence()
        {            
            // Continues the area combo only directly after TotalEclipse.
            return ActionManager.LastSpell.Name == MySpells.TotalEclipse.Name && await MySpells.Prominence.Cast();
        }

        private async Task<bool> HolyCircle()
        {
            if (Holy.GlobalHotkey.RotationMode == Modes.单体)
            {
                return false;
            }
            // Cast only while its adjusted cast time is exactly zero, so a version with a cast
            // time is never started here. It also needs AoECount enemies and a rotation mode other
            // than Modes.单体.
            return DataManager.GetSpellData(MySpells.HolyCircle.ID).AdjustedCastTime == TimeSpan.Zero
                   && Player.EnemiesNearPlayer(MySpells.HolyCircle.ID, AoECount, 0) &&
                   await MySpells.HolyCircle.Cast();
        }

        private async Task<bool> SpiritsWithin()
        {
            // Used while Fight or Flight's aura is up or while its cooldown is over 5000 ms.
            // Example: 3000 ms left on Fight or Flight holds Spirits Within back, and 9000 ms left
            // lets it go.
            if (PaladinSettings.SpiritsWithin &&
                (Player.HasAura(MySpells.FightOrFlight.Name) || MySpells.FightOrFlight.Cooldown(false) > 5000))
            {
                return await MySpells.SpiritsWithin.Cast();
            }            
            return false;
        }

        private async Task<bool> CircleOfScorn()
        {
            // Skipped while moving. Otherwise it needs TargetDistance(5, false) to hold.
            return PaladinSettings.CircleOfScorn && !MovementManager.IsMoving && 
                   Player.TargetDistance(5, false) &&
                   await MySpells.CircleOfScorn.Cast();
        }

        private async Task<bool> Requiescat()
        {
            // Declines when turned off, when FlareModes.爆发关闭 is set, when mana is under 45%, when
            // the Fight or Flight HasAura(..., true, 4000) check holds, when aura 1902 is present,
            // or right after FastBlade, RiotBlade or TotalEclipse, so a combo in progress is not
            // interrupted.
            if (!PaladinSettings.Requiescat || Holy.GlobalHotkey.FlareMode == FlareModes.爆发关闭 ||
                Player.CurrentManaPercent < 45 ||
                Player.HasAura(MySpells.FightOrFlight.Name, true, 4000) ||
                Player.HasMyAura(1902) ||
                ActionManager.LastSpell.Name == MySpells.FastBlade.Name ||
                ActionManager.LastSpell.Name == MySpells.RiotBlade.Name ||
                ActionManager.LastSpell.Name == MySpells.TotalEclipse.Name)
            {
                return false;
            }
            // Also needs either the target's Goring Blade HasAura(..., true, 12000) check to hold,
            // or enough enemies near the player for the area case.
            if (!Player.CurrentTarget.HasAura(MySpells.GoringBlade.Name, true, 12000) &&
                !Player.EnemiesNearPlayer(MySpells.Requiescat.ID, AoECount, 6))
            {
                return false;
            }
            // Fast Blade's cooldown must be at most 800 ms, which ties the cast to that window.
            if (DataManager.GetSpellData(MySpells.FastBlade.ID).Cooldown.TotalMilliseconds > 800)
            {
                return false;
            }
            // After a successful cast it waits up to 1000 ms for the aura to appear. The tick
            // reports success only if the aura shows up in time.
            if ( await MySpells.Requiescat.Cast(null,0))
            {
                return await Coroutine.Wait(1000, () => Player.HasMyAura(MySpells.Requiescat.Name));
            }
            return false;
        }

        private async Task<bool> FightOrFlight()
        {
            // Declines while Requiescat's aura is up or while TargetDistance(5, true) holds.
            if (!PaladinSettings.FightOrFlight || Player.HasAura(MySpells.Requiescat.Name) || Player.TargetDistance(5, true))
            {
                return false;
            }
            // Used when CanUseGoringBlade holds or enough enemies are near. It shares Requiescat's
            // 800 ms limit on Fast Blade and its 1000 ms wait for the aura.
            if (CanUseGoringBlade || Player.EnemiesNearPlayer(MySpells.FightOrFlight.ID, AoECount, 6))
            {
                if (DataManager.GetSpellData(MySpells.FastBlade.ID).Cooldown.TotalMilliseconds > 800)
                {
                    return false;
                }
                if (await MySpells.FightOrFlight.Cast(null, 0))
                {
                    return await Coroutine.Wait(1000, () => Player.HasMyAura(MySpells.FightOrFlight.Name));
                }
            }
            return false;
        }

        private async Task<bool> Sentinel()
        {
            // Skipped when any name in DefenseBuff is already on the player, so it does not stack
            // with Rampart or Hallowed Ground.
            if (HasDefenseBuff || !PaladinSettings.Sentinel)
            {
                return false;
            }            
            // Casts when health is under SentinelPct with AoECount enemies within the 5 argument,
            // or on IsBigDamage alone. Example: with SentinelPct 40, health at 35% with the
            // enemies present casts it, and health at 80% casts only on IsBigDamage.
            return (Player.CurrentHealthPercent < PaladinSettings.SentinelPct && Player.EnemiesNearPlayer(MySpells.Sentinel.ID, AoECount,5)||Helpers.IsBigDamage) && await MySpells.Sentinel.Cast();
        }

        private async Task<bool> HallowedGround()
        {
            if (!PaladinSettings.HallowedGround)
            {
                return false;
            }
            // Ignores HasDefenseBuff, so it can still fire while another defensive aura is up,
            // whenever health is under HallowedGroundPct.
            return Player.CurrentHealthPercent < PaladinSettings.HallowedGroundPct && await MySpells.HallowedGround.Cast(null, 0);
        }

        private async Task<bool> Sheltron()
        {
            if (PaladinSettings.Sheltron)
            {
                // Needs no Sheltron aura, plus one of three cases: enough enemies and at least 50
                // Oath, IsBigDamage, or the target targeting the player with at least 95 Oath. The
                // last case groups as shown because && binds tighter than ||.
                if (!Player.HasAura(MySpells.Sheltron.Name) &&
                    ((Player.EnemiesNearPlayer(MySpells.Sheltron.ID, AoECount, 5) && OathValue >= 50) || Helpers.IsBigDamage || Player.IsCurrentTargetTarget() && OathValue >= 95))
                {
                    return await MySpells.Sheltron.Cast();
                }
            }
            return false;
        }

        private async Task<bool> Intervention()
        {
            if (PaladinSettings.Sheltron)
            {
                // Gated by the Sheltron setting. It picks the first teammate who does not yet
                // carry the player's Intervention aura, is under InterventionPct health and passes
                // IsCurrentTargetTarget().
                var teammate = Helpers.TeamMateManager.FirstOrDefault(hm =>
                    !hm.HasMyAura(MySpells.Intervention.Name) &&
                    hm.CurrentHealthPercent < PaladinSettings.InterventionPct && hm.IsCurrentTargetTarget());
                if (teammate != null)
                {
                    // Spends Oath only at exactly 100, or at 50 or more when IsBigDamage holds.
                    if ((OathValue == 100) ||((OathValue >= 50) && Helpers.IsBigDamage))
                    {
                        return await MySpells.Intervention.Cast(teammate);
                    }
                }
            }
            return false;
        }

        private async Task<bool> PassageOfArms()
        {
            // Casts nothing. It only reports whether the Passage of Arms aura is on the player.
            if (Player.HasAura(MySpells.PassageOfArms.Name))
            {
                return await Task.FromResult(true);
            }
            return await Task.FromResult(false);
        }

        private async Task<bool> Clemency()
        {
            if (PaladinSettings.Clemency)
            {
                // Counts visible members under ClemencyPct minus 15 percent, using raw health.
                // Example: with ClemencyPct 60 the threshold is 45% of max health, so 4000 out of
                // 10000 counts.
                int count = PartyManager.VisibleMembers.Count(hm => hm.CurrentHealth < (PaladinSettings.ClemencyPct - 15) * hm.MaxHealth / 100);
                if (Player.CurrentMana >= 2000)
                {
                    // The first HealManager member below ClemencyPct who passes
                    // IsCurrentTargetTarget() is chosen. Failing that, the first member below the
                    // lower threshold is chosen, but only when exactly one member is that low.
                    // This part needs at least 2000 mana.
                    var member = Helpers.HealManager.FirstOrDefault(hm => (hm.CurrentHealthPercent < PaladinSettings.ClemencyPct && hm.IsCurrentTargetTarget()) ||
                                                                                  (hm.CurrentHealthPercent <  (PaladinSettings.ClemencyPct - 15) && count == 1));
                    if (member != null)
                    {
                        return await MySpells.Clemency.Cast(member);
                    }
                }
                // When no target was chosen, or mana is short, it heals the player itself while
                // Divine Veil's aura is up.
                if (Player.HasAura(MySpells.DivineVeil.Name))
                {
                    return await MySpells.Clemency.Cast(Core.Me);
                }
            }
            return false;
        }

        private async Task<bool> DivineVeil()
        {
            // Driven only by the setting and Helpers.IsAoeDamage.
            return PaladinSettings.DivineVeil && Helpers.IsAoeDamage &&
                   await MySpells.DivineVeil.Cast();
        }

        private async Task<bool> IronWill()
        {
            // Hands-off when TankManualModes.手动 is set. In TankModes.主T模式 it casts when the aura is
            // missing, and in TankModes.副T模式 it casts only while the aura is present, the reverse
            // condition.
            if (Holy.GlobalHotkey.TankManualMode != TankManualModes.手动)
            {
                if (Holy.GlobalHotkey.TankMode == TankModes.主T模式)
                {
                    if (!Player.HasAura(MySpells.IronWill.Name))
                    {
                        return await MySpells.IronWill.Cast();
                    }
                }
                else if (Holy.GlobalHotkey.TankMode == TankModes.副T模式 && Player.HasAura(MySpells.IronWill.Name))
                {
                    return await MySpells.IronWill.Cast();
                }
            }
            return false;
        }

        private async Task<bool> IronWillPre()
        {
            // Same checks as IronWill, but each cast passes the 0 argument for use before combat.
            if (Holy.GlobalHotkey.TankManualMode != TankManualModes.手动)
            {
                if (Holy.GlobalHotkey.TankMode == TankModes.主T模式)
                {
                    if (!Player.HasAura(MySpells.IronWill.Name))
                    {
                        return await MySpells.IronWill.Cast(null, 0);
                    }
                }
                else if (Holy.GlobalHotkey.TankMode == TankModes.副T模式 && Player.HasAura(MySpells.IronWill.Name))
                {
                    return await MySpells.IronWill.Cast(null, 0);
                }
            }
            return false;
        }

        private async Task<bool> Rampart()
        {
            // Follows the same rule as Sentinel and shares the HasDefenseBuff check, using
            // RampartPct.
            if (HasDefenseBuff || !PaladinSettings.Rampart)
            {
                return false;
            }
            return (Player.CurrentHealthPercent < PaladinSettings.RampartPct && Player.EnemiesNearPlayer(MySpells.Role.Rampart.ID, AoECount,5) || Helpers.IsBigDamage) && await MySpells.Role.Rampart.Cast();
        }

        private async Task<bool> ArmsLength()
        {
            if (HasDefenseBuff || !PaladinSettings.ArmsLength)
            {
                return false;
            }
            // Unlike Rampart and Sentinel, there is no IsBigDamage case here: both the health
            // limit and the enemy count must hold.
            return Player.CurrentHealthPercent < PaladinSettings.ArmsLengthPct &&
                   Player.EnemiesNearPlayer(MySpells.Role.ArmsLength.ID, AoECount,5) && await MySpells.Role.ArmsLength.Cast();
        }

        private async Task<bool> Provoke()
        {
            // Only runs in TankModes.主T模式 outside manual mode. Entering this branch clears
            // UsedShirk so that Shirk can fire again after a later swap.
            if (PaladinSettings.Provoke && Holy.GlobalHotkey.TankManualMode != TankManualModes.手动 && Holy.GlobalHotkey.TankMode == TankModes.主T模式)
            {
                if (UsedShirk)
                {
                    UsedShirk = false;
                }                

                // When the target already targets the player, it marks Provoke as used without
                // casting, so enmity that is already held suppresses later Provokes.
                if (Core.Me.IsCurrentTargetTarget())
                {
                    UsedProvoke = true;
                    return false;
                }
                // At most one Provoke per swap: the flag stays set until Shirk clears it in
                // TankModes.副T模式.
                if (UsedProvoke)
                {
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

        private async Task<bool> Shirk()
        {
            // Runs only in TankModes.副T模式, outside manual mode, with Shirk learned. Entering
            // clears UsedProvoke for the next swap back.
            if (PaladinSettings.Shirk && Holy.GlobalHotkey.TankManualMode != TankManualModes.手动 && ActionManager.HasSpell(MySpells.Role.Shirk.ID) && Holy.GlobalHotkey.TankMode == TankModes.副T模式)
            {
                // The first HealManager member that IsTank reports and that is not the player
                // receives the enmity. With no such member, nothing is cast.
                var otherTank = Helpers.HealManager.FirstOrDefault(hm => Helpers.IsTank(hm) && hm != Core.Me);

                if (UsedProvoke)
                {
                    UsedProvoke = false;
                }
                if (UsedShirk || otherTank==null)
                {
                    return false;
                }                
                // The flag is set only on a successful cast, so a failed cast is retried on the
                // next tick.
                if (await MySpells.Role.Shirk.Cast(otherTank))
                {
                    UsedShirk = true;
                    return true;
                }
            }
            return false;
        }

        private async Task<bool> Reprisal()
        {
            return PaladinSettings.Reprisal && await MySpells.Role.Reprisal.Cast();
        }

        private async Task<bool> RageOfHalonePVP()
        {
            // PvP variant: needs the target to fail the Rage of Halone HasAura(..., false, 8000)
            // check and the current PvP combo action for RoyalAuthority.Combo to differ from
            // RoyalAuthority's ID.
            return !Player.CurrentTarget.HasAura(MySpells.RageOfHalone.Name, false, 8000) &&
                   ActionManager.GetPvPComboCurrentActionId(MySpells.PVP.RoyalAuthority.Combo) != MySpells.PVP.RoyalAuthority.ID && await MySpells.PVP.RageOfHalone.Cast();
        }

        private async Task<bool> RoyalAuthorityPVP()
        {
            return await MySpells.PVP.RoyalAuthority.Cast();
        }

        private async Task<bool> HolySpiritPVP()
        {
            // Needs the player standing still with the Requiescat aura.
            return !MovementManager.IsMoving && Player.HasAura(MySpells.Requiescat.Name) && await MySpells.PVP.HolySpirit.Cast();
        }

        private async Task<bool> RequiescatPVP()
        {
            return !MovementManager.IsMoving && await MySpells.PVP.Requiescat.Cast();
        }
        /// <summary>
        /// Static, so both flags are shared by every instance and persist across pulls until a mode
        /// change flips them.
        /// </summary>
        private static bool UsedProvoke = false;
        private static bool UsedShirk = false;
        /// <summary>
        /// Matched against aura names exactly, so only auras with these exact names count.
        /// </summary>
        private static readonly HashSet<string> DefenseBuff = new HashSet<string>
        {
            "Rampart", "Hallowed Ground", "Sentinel"
        };
        private PaladinSpells MySpells { get; } = new PaladinSpells();
        /// <summary>
        /// The enemy threshold used by every area and defensive count: CustomAoECount when
        /// CustomAoE is on, otherwise 3.
        /// </summary>
        private static int AoECount => Holy.Settings.CustomAoE ? Holy.Settings.CustomAoECount : 3;
        private static int OathValue => Oath;
        /// <summary>
        /// Checked before Sentinel, Rampart and ArmsLength, so only one of those mitigations is
        /// started at a time.
        /// </summary>
        private static bool HasDefenseBuff =>
            Player.CharacterAuras.Any(a => DefenseBuff.Contains(a.Name));
        /// <summary>
        /// Reads Holy.LastSpell rather than ActionManager.LastSpell. It holds after RiotBlade when
        /// the target fails the Goring Blade HasAura(..., true, 4000) check, or when Goring Blade
        /// is not learned, letting Fight or Flight go without waiting on it.
        /// </summary>
        private bool CanUseGoringBlade =>Holy.LastSpell.Name == MySpells.RiotBlade.Name && 
            (!Player.CurrentTarget.HasAura(MySpells.GoringBlade.Name, true, 4000) ||
                      !ActionManager.HasSpell(MySpells.GoringBlade.ID));

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
