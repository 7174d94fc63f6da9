/*
 * Holds the Dragoon routine's saved options as one shared object. The static initializer builds it
 * through the private constructor, which passes the base settings class a JSON path under
 * JsonSettings.CharacterSettingsDirectory, so each character keeps its own DragoonModel.json.
 * Every option is a property marked [Setting] and [DefaultValue] over a private field. Every
 * setter works in the same order: compare with the field, return if equal, store the value, then
 * call the inherited OnTriggerPropertyChanged with the property's name. The options cover the
 * rotation mode and hotkey, per-ability on/off flags, opener and potion flags, and a
 * chosen-teammate switch with its name.
 */
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Windows.Input;
using HolyWing.Models.Roles;
using HolyWing.Resource;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    /// <summary>
    /// The constructor is private, so this class only ever creates the object held in Instance, and
    /// other code reaches these options through DragoonModel.Instance.
    /// </summary>
    public class DragoonModel : MeleeSettings, IRoutineSettings
    {
        /// <summary>
        /// The initializer runs before Instance is first read. The setter is public, so assigning
        /// another object here changes what later readers of Instance get, while references taken
        /// earlier keep the old one.
        /// </summary>
        public static DragoonModel Instance { get; set; } = new DragoonModel();
        /// <summary>
        /// Starts at the [DefaultValue] on RotationMode, because the base applies it through the
        /// property when the object is built.
        /// </summary>
        private DragoonRotationModes _RotationMode;
        /// <summary>
        /// The path is the character settings directory followed by HolyWing/DragoonModel.json,
        /// joined with '/' separators.
        /// </summary>
        private DragoonModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/DragoonModel.json")
        {
        }
        /// <summary>
        /// [Setting] marks RotationMode as a saved option, and [DefaultValue] records
        /// DragoonRotationModes.开启 as its starting mode.
        /// </summary>
        [Setting]
        [DefaultValue(DragoonRotationModes.开启)]
        public DragoonRotationModes RotationMode
        {
            get => _RotationMode;
            set
            {
                // Returning on an equal value means a control that writes back the current
                // selection causes no OnTriggerPropertyChanged call.
                if (_RotationMode == value)
                {
                    return;
                }

                _RotationMode = value;
                // The field is stored before this call, so a handler that reads RotationMode
                // during the notification sees the new mode.
                OnTriggerPropertyChanged(nameof(RotationMode));
            }
        }
        /// <summary>
        /// RotationKey and RotationMKey together make up the rotation hotkey. The key uses the
        /// Windows Forms Keys type and the modifier uses the WPF ModifierKeys type, so a
        /// combination such as F1 with Ctrl is kept as Keys.F1 here and ModifierKeys.Control below.
        /// </summary>
        private Keys _RotationKey;
        [Setting]
        [DefaultValue(Keys.None)]
        public Keys RotationKey
        {
            get => _RotationKey;
            set
            {
                if (_RotationKey == value)
                {
                    return;
                }

                _RotationKey = value;
                OnTriggerPropertyChanged(nameof(RotationKey));
            }
        }
        /// <summary>
        /// ModifierKeys is a flags enum, so Ctrl plus Shift is one combined value, and moving from
        /// Control to Control | Shift passes the equality check and notifies.
        /// </summary>
        private ModifierKeys _RotationMKey;
        [Setting]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys RotationMKey
        {
            get => _RotationMKey;
            set
            {
                if (_RotationMKey == value)
                {
                    return;
                }

                _RotationMKey = value;
                OnTriggerPropertyChanged(nameof(RotationMKey));
            }
        }
        /// <summary>
        /// From here to DragonSight, every ability flag defaults to true in its attribute and is
        /// independent. No setter touches another property, so any mix of enabled and disabled
        /// abilities can be stored.
        /// </summary>
        private bool _PiercingTalon;
        [Setting]
        [DefaultValue(true)]
        public bool PiercingTalon
        {
            // _PiercingTalon itself holds true from the start, since the base applies the
            // attribute through the property when the object is built.
            get => _PiercingTalon;
            set
            {
                if (_PiercingTalon == value)
                {
                    return;
                }

                _PiercingTalon = value;
                OnTriggerPropertyChanged(nameof(PiercingTalon));
            }
        }
        private bool _Jump;
        [Setting]
        [DefaultValue(true)]
        public bool Jump
        {
            get => _Jump;
            set
            {
                if (_Jump == value)
                {
                    return;
                }

                _Jump = value;
                OnTriggerPropertyChanged(nameof(Jump));
            }
        }
        private bool _SpineshatterDive;
        [Setting]
        [DefaultValue(true)]
        public bool SpineshatterDive
        {
            get => _SpineshatterDive;
            set
            {
                if (_SpineshatterDive == value)
                {
                    return;
                }

                _SpineshatterDive = value;
                OnTriggerPropertyChanged(nameof(SpineshatterDive));
            }
        }
        private bool _DragonfireDive;
        [Setting]
        [DefaultValue(true)]
        public bool DragonfireDive
        {
            get => _DragonfireDive;
            set
            {
                if (_DragonfireDive == value)
                {
                    return;
                }

                _DragonfireDive = value;
                OnTriggerPropertyChanged(nameof(DragonfireDive));
            }
        }
        private bool _Stardiver;
        [Setting]
        [DefaultValue(true)]
        public bool Stardiver
        {
            get => _Stardiver;
            set
            {
                if (_Stardiver == value)
                {
                    return;
                }

                _Stardiver = value;
                OnTriggerPropertyChanged(nameof(Stardiver));
            }
        }
        private bool _MirageDive;
        [Setting]
        [DefaultValue(true)]
        public bool MirageDive
        {
            get => _MirageDive;
            set
            {
                if (_MirageDive == value)
                {
                    return;
                }

                _MirageDive = value;
                OnTriggerPropertyChanged(nameof(MirageDive));
            }
        }
        /// <summary>
        /// Geirskogul and Nastrond are separate flags, so turning Geirskogul off leaves Nastrond
        /// enabled unless it is switched off too.
        /// </summary>
        private bool _Geirskogul;
        [Setting]
        [DefaultValue(true)]
        public bool Geirskogul
        {
            get => _Geirskogul;
            set
            {
                if (_Geirskogul == value)
                {
                    return;
                }

                _Geirskogul = value;
                OnTriggerPropertyChanged(nameof(Geirskogul));
            }
        }
        private bool _Nastrond;
        [Setting]
        [DefaultValue(true)]
        public bool Nastrond
        {
            get => _Nastrond;
            set
            {
                if (_Nastrond == value)
                {
                    return;
                }

                _Nastrond = value;
                OnTriggerPropertyChanged(nameof(Nastrond));
            }
        }
        private bool _LifeSurge;
        [Setting]
        [DefaultValue(true)]
        public bool LifeSurge
        {
            get => _LifeSurge;
            set
            {
                if (_LifeSurge == value)
                {
                    return;
                }

                _LifeSurge = value;
                OnTriggerPropertyChanged(nameof(LifeSurge));
            }
        }
        /// <summary>
        /// No rule links LanceCharge, BattleLitany and DragonSight; all three may be off at once,
        /// and the model stores that as given.
        /// </summary>
        private bool _LanceCharge;
        [Setting]
        [DefaultValue(true)]
        public bool LanceCharge
        {
            get => _LanceCharge;
            set
            {
                if (_LanceCharge == value)
                {
                    return;
                }

                _LanceCharge = value;
                OnTriggerPropertyChanged(nameof(LanceCharge));
            }
        }
        private bool _BattleLitany;
        [Setting]
        [DefaultValue(true)]
        public bool BattleLitany
        {
            get => _BattleLitany;
            set
            {
                if (_BattleLitany == value)
                {
                    return;
                }

                _BattleLitany = value;
                OnTriggerPropertyChanged(nameof(BattleLitany));
            }
        }
        private bool _BloodOfTheDragon;
        [Setting]
        [DefaultValue(true)]
        public bool BloodOfTheDragon
        {
            get => _BloodOfTheDragon;
            set
            {
                if (_BloodOfTheDragon == value)
                {
                    return;
                }

                _BloodOfTheDragon = value;
                OnTriggerPropertyChanged(nameof(BloodOfTheDragon));
            }
        }
        private bool _DragonSight;
        [Setting]
        [DefaultValue(true)]
        public bool DragonSight
        {
            get => _DragonSight;
            set
            {
                if (_DragonSight == value)
                {
                    return;
                }

                _DragonSight = value;
                OnTriggerPropertyChanged(nameof(DragonSight));
            }
        }

        /// <summary>
        /// Opener and Potion default to false, unlike the ability flags above, so both stay off
        /// until the user enables them.
        /// </summary>
        private bool _Opener;
        [Setting]
        [DefaultValue(false)]
        public bool Opener
        {
            get => _Opener;
            set
            {
                if (_Opener == value)
                {
                    return;
                }

                _Opener = value;
                OnTriggerPropertyChanged(nameof(Opener));
            }
        }

        private bool _Potion;
        [Setting]
        [DefaultValue(false)]
        public bool Potion
        {
            get => _Potion;
            set
            {
                if (_Potion == value)
                {
                    return;
                }

                _Potion = value;
                OnTriggerPropertyChanged(nameof(Potion));
            }
        }

        /// <summary>
        /// UseChooseTeammates is the switch and ChooseTeammate is the stored name. Turning the
        /// switch off does not clear the name, so the last choice is still there when the switch is
        /// turned back on.
        /// </summary>
        private bool _useChooseTeammates;

        [Setting]
        [DefaultValue(false)]
        public bool UseChooseTeammates
        {
            get => _useChooseTeammates;
            set
            {
                if (_useChooseTeammates == value)
                {
                    return;
                }

                _useChooseTeammates = value;
                OnTriggerPropertyChanged(nameof(UseChooseTeammates));
            }
        }

        /// <summary>
        /// Defaults to null, so no teammate name is stored until one is set.
        /// </summary>
        private string _chooseTeammate;

        [Setting]
        [DefaultValue(null)]
        public string ChooseTeammate
        {
            get => _chooseTeammate;
            set
            {
                // The static string.Equals treats two nulls as equal and compares ordinally with
                // case. So null to null returns early, while null to an empty string, or "abc" to
                // "ABC", stores the value and notifies.
                if (string.Equals(_chooseTeammate, value))
                {
                    return;
                }

                _chooseTeammate = value;
                OnTriggerPropertyChanged(nameof(ChooseTeammate));
            }
        }
    }
}
