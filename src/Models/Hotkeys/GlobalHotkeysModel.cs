/*
 * Holds the modes the hotkeys switch at run time (single target or AoE, burst, main or off tank,
 * automatic or manual tank actions, ranged attacks for melee jobs) in one shared object tied to a
 * per-character GlobalHotkeysModel.json. Setters follow BasisSettingsModel: an equal value returns
 * early, otherwise the field is stored and the change announced.
 */
using ff14bot.Helpers;
using System.ComponentModel;
using System.Configuration;

namespace HolyWing.Models.Hotkeys
{
    /// <summary>
    /// Only this class can construct itself, because the constructor below is private. Instance is
    /// still publicly settable, so other code can swap in a different object.
    /// </summary>
    public class GlobalHotkeysModel : BaseModel
    {
        /// <summary>
        /// Created eagerly the first time the class is touched. Assigning a new object changes what
        /// every later read of Instance returns, while code already holding the old reference keeps
        /// using it.
        /// </summary>
        public static GlobalHotkeysModel Instance { get; set; } = new GlobalHotkeysModel();

        /// <summary>
        /// The file path is joined onto the per-character settings directory, so each character
        /// keeps its own set of hotkey modes.
        /// </summary>
        private GlobalHotkeysModel() : base(JsonSettings.CharacterSettingsDirectory + "/HolyWing/GlobalHotkeysModel.json")
        {
        }

        /// <summary>
        /// DefaultValue does not by itself assign _rotationMode. Until a value is set, the field
        /// holds the enum's zero value, and the same holds for the four properties below.
        /// </summary>
        [Setting]
        [DefaultValue(Modes.单体)]
        public Modes RotationMode
        {
            get => _rotationMode;
            set
            {
                // Pressing a hotkey that sets the mode already in effect ends here, so no change
                // notification is raised.
                if (_rotationMode == value)
                {
                    return;
                }

                _rotationMode = value;
                // The hotkey setters call OnPropertyChanged, whereas the job and role models call
                // OnTriggerPropertyChanged.
                OnPropertyChanged(nameof(RotationMode));
            }
        }

        /// <summary>
        /// The dark knight's Delirium and Blood Weapon methods compare Holy.GlobalHotkey.FlareMode
        /// with FlareModes.爆发开启. Any other value stops both buffs before they are cast.
        /// </summary>
        [Setting]
        [DefaultValue(FlareModes.爆发开启)]
        public FlareModes FlareMode
        {
            get => _flareMode;
            set
            {
                if (_flareMode == value)
                {
                    return;
                }

                _flareMode = value;
                OnPropertyChanged(nameof(FlareMode));
            }
        }

        [Setting]
        [DefaultValue(TankModes.主T模式)]
        public TankModes TankMode
        {
            get => _tankMode;
            set
            {
                if (_tankMode == value)
                {
                    return;
                }

                _tankMode = value;
                OnPropertyChanged(nameof(TankMode));
            }
        }

        [Setting]
        [DefaultValue(TankManualModes.自动)]
        public TankManualModes TankManualMode
        {
            get => _tankManualMode;
            set
            {
                if (_tankManualMode == value)
                {
                    return;
                }

                _tankManualMode = value;
                OnPropertyChanged(nameof(TankManualMode));
            }
        }

        [Setting]
        [DefaultValue(MeleeRangedAttackSkillsModes.开)]
        public MeleeRangedAttackSkillsModes MeleeRangedAttackSkillsMode
        {
            get => _meleeRangedAttackSkillsMode;
            set
            {
                if (_meleeRangedAttackSkillsMode == value)
                {
                    return;
                }

                _meleeRangedAttackSkillsMode = value;
                OnPropertyChanged(nameof(MeleeRangedAttackSkillsMode));
            }
        }

        /// <summary>
        /// These backing fields are declared after the properties. Only the setters above write
        /// them.
        /// </summary>
        private Modes _rotationMode;
        private FlareModes _flareMode;
        private TankModes _tankMode;
        private TankManualModes _tankManualMode;
        private MeleeRangedAttackSkillsModes _meleeRangedAttackSkillsMode;
    }
}
