/*
 * The combat routine the bot host loads. It creates the rotation of the player's current job and
 * hands the host's behaviours to it; a job without a rotation gets behaviours that do nothing. The
 * rotations reach the shared settings, the last spell cast and the companion through its static
 * members. Only the settings button touches WPF.
 */
using System.Threading.Tasks;
using ff14bot;
using ff14bot.AClasses;
using ff14bot.Enums;
using ff14bot.Managers;
using HolyWing.Models;
using HolyWing.Models.Hotkeys;
using HolyWing.Rotations;
using HolyWing.Spells;
using TreeSharp;

namespace HolyWing
{
    public class Holy : CombatRoutine
    {
        private Rotation _rotation;
        private ClassJobType _rotationJob;

        public static GlobalHotkeysModel GlobalHotkey => GlobalHotkeysModel.Instance;

        public static BasisSettingsModel Settings => BasisSettingsModel.Instance;

        /// <summary>
        /// The last spell the routine cast; empty before the first.
        /// </summary>
        public static Spell LastSpell { get; set; } = new Spell(0, "");

        public override string Name => "HolyWing";

        public override bool WantButton => true;

        public override Composite PreCombatBuffBehavior => Rotation?.PreCombatBuff() ?? new PrioritySelector();

        public override Composite PullBehavior => Rotation?.Pull() ?? new PrioritySelector();

        public override Composite HealBehavior => Rotation?.Heal() ?? new PrioritySelector();

        public override Composite CombatBuffBehavior => Rotation?.CombatBuff() ?? new PrioritySelector();

        public override Composite CombatBehavior => Rotation?.Combat() ?? new PrioritySelector();

        /// <summary>
        /// The rotation of the player's current job, made anew when the job changes; null for a job
        /// without one.
        /// </summary>
        private Rotation Rotation
        {
            get
            {
                var job = Core.Player.CurrentJob;
                if (_rotation == null || job != _rotationJob)
                {
                    _rotationJob = job;
                    _rotation = job switch
                    {
                        ClassJobType.Bard => new Bard(),
                        ClassJobType.DarkKnight => new DarkKnight(),
                        ClassJobType.Paladin => new Paladin(),
                        _ => null
                    };
                }

                return _rotation;
            }
        }

        public override void OnButtonPress()
        {
            new Views.SettingsWindow().Show();
        }

        /// <summary>
        /// Out of combat, AllOpenerReset makes the next fight start with the opener again.
        /// </summary>
        public override void Pulse()
        {
            if (Settings.AllOpenerReset && !Core.Player.InCombat)
            {
                Helpers.ResetOpener();
            }
        }

        /// <summary>
        /// Summons the companion when the setting asks for it and it is not out yet.
        /// </summary>
        public static Task<bool> SummonChocobo()
        {
            return Task.FromResult(Settings.SummonChocobo && !ChocoboManager.Summoned && ChocoboManager.CanSummon &&
                                   ChocoboManager.Summon());
        }

        /// <summary>
        /// Keeps the companion in the chosen stance; with ChocoboStanceDance, in the healer stance
        /// while the player's health is under ChocoboStanceDancePct. Stances lists the host's four
        /// companion stances in the host's order.
        /// </summary>
        public static Task<bool> ChocoboStance()
        {
            var stance = Settings.ChocoboStanceDance && Core.Player.CurrentHealthPercent < Settings.ChocoboStanceDancePct
                ? CompanionStance.Healer
                : (CompanionStance)Settings.ChocoboStance;
            if (!ChocoboManager.Summoned || ChocoboManager.Stance == stance)
            {
                return Task.FromResult(false);
            }

            ChocoboManager.SetStance(stance);
            return Task.FromResult(true);
        }
    }
}
