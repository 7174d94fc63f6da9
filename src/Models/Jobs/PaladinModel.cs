/*
 * Holds the Paladin routine's saved options in one shared object tied to a per-character
 * PaladinModel.json, on top of the tank role switches of TankSettings. Ability switches default
 * to on and Opener to off; Sentinel, Hallowed Ground, Intervention and Clemency each have a
 * health percentage threshold.
 */
using System.ComponentModel;
using System.Configuration;
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    /// <summary>
    /// Adds the paladin's own switches and thresholds to the role switches inherited from
    /// TankSettings. All of them are saved to the same file.
    /// </summary>
    public class PaladinModel : TankSettings, IRoutineSettings
    {
        /// <summary>
        /// Created eagerly as the one shared instance. The public setter lets other code replace
        /// it, while earlier references keep the old object.
        /// </summary>
        public static PaladinModel Instance { get; set; } = new PaladinModel();

        /// <summary>
        /// Private, so the static initializer above is the only place a PaladinModel is created.
        /// The path sits under the per-character settings directory.
        /// </summary>
        private PaladinModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/PaladinModel.json")
        {
        }
        /// <summary>
        /// Each property here stores its private field only when the value changes, then announces
        /// the change through OnTriggerPropertyChanged using nameof.
        /// </summary>
        private bool _Opener;
        /// <summary>
        /// Defaults to false, unlike every other paladin switch, which defaults to true.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool Opener
        {
            get => _Opener;
            set
            {
                // Setting the value it already holds returns here, so repeated writes raise no
                // notification.
                if (_Opener == value)
                {
                    return;
                }

                _Opener = value;
                OnTriggerPropertyChanged(nameof(Opener));
            }
        }
        private bool _GoringBlade;
        [Setting]
        [DefaultValue(true)]
        public bool GoringBlade
        {
            get => _GoringBlade;
            set
            {
                if (_GoringBlade == value)
                {
                    return;
                }

                _GoringBlade = value;
                OnTriggerPropertyChanged(nameof(GoringBlade));
            }
        }
        private bool _FightOrFlight;
        [Setting]
        [DefaultValue(true)]
        public bool FightOrFlight
        {
            get => _FightOrFlight;
            set
            {
                if (_FightOrFlight == value)
                {
                    return;
                }

                _FightOrFlight = value;
                OnTriggerPropertyChanged(nameof(FightOrFlight));
            }
        }
        private bool _HolySpirit;
        [Setting]
        [DefaultValue(true)]
        public bool HolySpirit
        {
            get => _HolySpirit;
            set
            {
                if (_HolySpirit == value)
                {
                    return;
                }

                _HolySpirit = value;
                OnTriggerPropertyChanged(nameof(HolySpirit));
            }
        }
        private bool _TotalEclipse;
        [Setting]
        [DefaultValue(true)]
        public bool TotalEclipse
        {
            get => _TotalEclipse;
            set
            {
                if (_TotalEclipse == value)
                {
                    return;
                }

                _TotalEclipse = value;
                OnTriggerPropertyChanged(nameof(TotalEclipse));
            }
        }
        private bool _SpiritsWithin;
        [Setting]
        [DefaultValue(true)]
        public bool SpiritsWithin
        {
            get => _SpiritsWithin;
            set
            {
                if (_SpiritsWithin == value)
                {
                    return;
                }

                _SpiritsWithin = value;
                OnTriggerPropertyChanged(nameof(SpiritsWithin));
            }
        }
        private bool _CircleOfScorn;
        [Setting]
        [DefaultValue(true)]
        public bool CircleOfScorn
        {
            get => _CircleOfScorn;
            set
            {
                if (_CircleOfScorn == value)
                {
                    return;
                }

                _CircleOfScorn = value;
                OnTriggerPropertyChanged(nameof(CircleOfScorn));
            }
        }
        private bool _Requiescat;
        [Setting]
        [DefaultValue(true)]
        public bool Requiescat
        {
            get => _Requiescat;
            set
            {
                if (_Requiescat == value)
                {
                    return;
                }

                _Requiescat = value;
                OnTriggerPropertyChanged(nameof(Requiescat));
            }
        }
        /// <summary>
        /// Sentinel is controlled by this switch together with SentinelPct. Each raises its own
        /// notification and is stored on its own.
        /// </summary>
        private bool _Sentinel;
        [Setting]
        [DefaultValue(true)]
        public bool Sentinel
        {
            get => _Sentinel;
            set
            {
                if (_Sentinel == value)
                {
                    return;
                }

                _Sentinel = value;
                OnTriggerPropertyChanged(nameof(Sentinel));
            }
        }
        /// <summary>
        /// An int with no range check, so values below 0 or above 100 are stored as given. The
        /// default is 50.
        /// </summary>
        private int _SentinelPct;
        [Setting]
        [DefaultValue(50)]
        public int SentinelPct
        {
            get => _SentinelPct;
            set
            {
                if (_SentinelPct == value)
                {
                    return;
                }

                _SentinelPct = value;
                OnTriggerPropertyChanged(nameof(SentinelPct));
            }
        }
        /// <summary>
        /// Paired with HallowedGroundPct, which defaults to 15, the lowest threshold in this class.
        /// </summary>
        private bool _HallowedGround;
        [Setting]
        [DefaultValue(true)]
        public bool HallowedGround
        {
            get => _HallowedGround;
            set
            {
                if (_HallowedGround == value)
                {
                    return;
                }

                _HallowedGround = value;
                OnTriggerPropertyChanged(nameof(HallowedGround));
            }
        }
        /// <summary>
        /// The setter only compares against the current value. Setting 15 while it is already 15
        /// returns early and announces nothing.
        /// </summary>
        private int _HallowedGroundPct;
        [Setting]
        [DefaultValue(15)]
        public int HallowedGroundPct
        {
            get => _HallowedGroundPct;
            set
            {
                if (_HallowedGroundPct == value)
                {
                    return;
                }

                _HallowedGroundPct = value;
                OnTriggerPropertyChanged(nameof(HallowedGroundPct));
            }
        }
        /// <summary>
        /// A plain switch with no threshold of its own.
        /// </summary>
        private bool _Sheltron;
        [Setting]
        [DefaultValue(true)]
        public bool Sheltron
        {
            get => _Sheltron;
            set
            {
                if (_Sheltron == value)
                {
                    return;
                }

                _Sheltron = value;
                OnTriggerPropertyChanged(nameof(Sheltron));
            }
        }
        /// <summary>
        /// A threshold with no switch of its own in this class; it is not paired with Sheltron. The
        /// default is 50.
        /// </summary>
        private int _InterventionPct;
        [Setting]
        [DefaultValue(50)]
        public int InterventionPct
        {
            get => _InterventionPct;
            set
            {
                if (_InterventionPct == value)
                {
                    return;
                }

                _InterventionPct = value;
                OnTriggerPropertyChanged(nameof(InterventionPct));
            }
        }
        /// <summary>
        /// Paired with ClemencyPct below. Turning the switch off does not change the stored
        /// percentage.
        /// </summary>
        private bool _Clemency;
        [Setting]
        [DefaultValue(true)]
        public bool Clemency
        {
            get => _Clemency;
            set
            {
                if (_Clemency == value)
                {
                    return;
                }

                _Clemency = value;
                OnTriggerPropertyChanged(nameof(Clemency));
            }
        }
        /// <summary>
        /// Stored without clamping. The default of 50 matches SentinelPct and InterventionPct.
        /// </summary>
        private int _ClemencyPct;
        [Setting]
        [DefaultValue(50)]
        public int ClemencyPct
        {
            get => _ClemencyPct;
            set
            {
                if (_ClemencyPct == value)
                {
                    return;
                }

                _ClemencyPct = value;
                OnTriggerPropertyChanged(nameof(ClemencyPct));
            }
        }
        /// <summary>
        /// A plain switch with no threshold, and the last option the paladin adds.
        /// </summary>
        private bool _DivineVeil;
        [Setting]
        [DefaultValue(true)]
        public bool DivineVeil
        {
            get => _DivineVeil;
            set
            {
                if (_DivineVeil == value)
                {
                    return;
                }

                _DivineVeil = value;
                OnTriggerPropertyChanged(nameof(DivineVeil));
            }
        }
    }
}
