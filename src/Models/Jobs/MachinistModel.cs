/*
 * Holds the Machinist routine's saved options in one shared object, created by the static
 * initializer through the private constructor, which hands the ranged settings base a
 * per-character MachinistModel.json path. Each setter stores the new value and calls
 * OnTriggerPropertyChanged only when it differs from the field. Wildfire is the one ability switch
 * that defaults to off, and AutomatonQueen and CdbKill each have an integer threshold beside their
 * switch.
 */
using System.ComponentModel;
using System.Configuration;
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    /// <summary>
    /// The private constructor makes the object in Instance the only one this class creates, so
    /// callers read MachinistModel.Instance.
    /// </summary>
    public class MachinistModel : RangedSettings, IRoutineSettings
    {
        public static MachinistModel Instance { get; set; } = new MachinistModel();
        /// <summary>
        /// The constructor body is empty; all it needs is the path handed to RangedSettings.
        /// </summary>
        private MachinistModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/MachinistModel.json")
        {

        }
        /// <summary>
        /// Defaults to false, while OverheatSyncWildfire below defaults to true. The two are
        /// separate fields, so that flag can stay on even while this one is off.
        /// </summary>
        private bool _Wildfire;
        [Setting]
        [DefaultValue(false)]
        public bool Wildfire
        {
            get => _Wildfire;
            set
            {
                if (_Wildfire == value)
                {
                    return;
                }

                _Wildfire = value;
                OnTriggerPropertyChanged(nameof(Wildfire));
            }
        }

        private bool _AutomatonQueen;
        [Setting]
        [DefaultValue(true)]
        public bool AutomatonQueen
        {
            get => _AutomatonQueen;
            set
            {
                if (_AutomatonQueen == value)
                {
                    return;
                }

                _AutomatonQueen = value;
                OnTriggerPropertyChanged(nameof(AutomatonQueen));
            }
        }

        /// <summary>
        /// AutomatonQueenPct defaults to 50 and is an unclamped int, so 0, 100 and out-of-range
        /// values are all stored as given.
        /// </summary>
        private int _AutomatonQueenPct;
        [Setting]
        [DefaultValue(50)]
        public int AutomatonQueenPct
        {
            get => _AutomatonQueenPct;
            set
            {
                if (_AutomatonQueenPct == value)
                {
                    return;
                }

                _AutomatonQueenPct = value;
                OnTriggerPropertyChanged(nameof(AutomatonQueenPct));
            }
        }

        /// <summary>
        /// GaussRound, Ricochet and GaussRoundAndRicochetSyncDansuke are three independent flags,
        /// so turning GaussRound off does not change the combined flag.
        /// </summary>
        private bool _GaussRound;
        [Setting]
        [DefaultValue(true)]
        public bool GaussRound
        {
            get => _GaussRound;
            set
            {
                if (_GaussRound == value)
                {
                    return;
                }

                _GaussRound = value;
                OnTriggerPropertyChanged(nameof(GaussRound));
            }
        }

        private bool _Ricochet;
        [Setting]
        [DefaultValue(true)]
        public bool Ricochet
        {
            get => _Ricochet;
            set
            {
                if (_Ricochet == value)
                {
                    return;
                }

                _Ricochet = value;
                OnTriggerPropertyChanged(nameof(Ricochet));
            }
        }

        private bool _Reassemble;
        [Setting]
        [DefaultValue(true)]
        public bool Reassemble
        {
            get => _Reassemble;
            set
            {
                if (_Reassemble == value)
                {
                    return;
                }

                _Reassemble = value;
                OnTriggerPropertyChanged(nameof(Reassemble));
            }
        }

        /// <summary>
        /// Hypercharge and BarrelStabilizer default to true, like the other ability switches after
        /// Wildfire.
        /// </summary>
        private bool _Hypercharge;
        [Setting]
        [DefaultValue(true)]
        public bool Hypercharge
        {
            get => _Hypercharge;
            set
            {
                if (_Hypercharge == value)
                {
                    return;
                }

                _Hypercharge = value;
                OnTriggerPropertyChanged(nameof(Hypercharge));
            }
        }

        private bool _BarrelStabilizer;
        [Setting]
        [DefaultValue(true)]
        public bool BarrelStabilizer
        {
            get => _BarrelStabilizer;
            set
            {
                if (_BarrelStabilizer == value)
                {
                    return;
                }

                _BarrelStabilizer = value;
                OnTriggerPropertyChanged(nameof(BarrelStabilizer));
            }
        }

        private bool _OverheatSyncWildfire;
        [Setting]
        [DefaultValue(true)]
        public bool OverheatSyncWildfire
        {
            get => _OverheatSyncWildfire;
            set
            {
                if (_OverheatSyncWildfire == value)
                {
                    return;
                }

                _OverheatSyncWildfire = value;
                OnTriggerPropertyChanged(nameof(OverheatSyncWildfire));
            }
        }

        /// <summary>
        /// Stays true even when GaussRound or Ricochet is set false, since no setter here keeps
        /// them consistent.
        /// </summary>
        private bool _GaussRoundAndRicochetSyncDansuke;
        [Setting]
        [DefaultValue(true)]
        public bool GaussRoundAndRicochetSyncDansuke
        {
            get => _GaussRoundAndRicochetSyncDansuke;
            set
            {
                if (_GaussRoundAndRicochetSyncDansuke == value)
                {
                    return;
                }

                _GaussRoundAndRicochetSyncDansuke = value;
                OnTriggerPropertyChanged(nameof(GaussRoundAndRicochetSyncDansuke));
            }
        }

        /// <summary>
        /// CdbKill and CdbKillPct are saved apart, so turning CdbKill off keeps the last
        /// percentage.
        /// </summary>
        private bool _CdbKill;
        [Setting]
        [DefaultValue(true)]
        public bool CdbKill
        {
            get => _CdbKill;
            set
            {
                if (_CdbKill == value)
                {
                    return;
                }

                _CdbKill = value;
                OnTriggerPropertyChanged(nameof(CdbKill));
            }
        }

        /// <summary>
        /// CdbKillPct defaults to 10 and changes only on exact inequality, so setting 10 again
        /// returns without a notification, while 11 notifies.
        /// </summary>
        private int _CdbKillPct;
        [Setting]
        [DefaultValue(10)]
        public int CdbKillPct
        {
            get => _CdbKillPct;
            set
            {
                if (_CdbKillPct == value)
                {
                    return;
                }

                _CdbKillPct = value;
                OnTriggerPropertyChanged(nameof(CdbKillPct));
            }
        }
    }
}
