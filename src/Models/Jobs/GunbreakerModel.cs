/*
 * Holds the Gunbreaker routine's saved options in one shared object, made by the static
 * initializer through the private constructor, which gives the tank settings base a per-character
 * GunbreakerModel.json path. Each property wraps a private field with [Setting] and
 * [DefaultValue], and its setter stores the value and calls OnTriggerPropertyChanged only when the
 * value differs. Ability switches default to on. Six defensive switches each have a companion
 * integer property with a Pct suffix that holds a percentage threshold, while Opener and Potion
 * default to off.
 */
using System.ComponentModel;
using System.Configuration;
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    /// <summary>
    /// This class derives from TankSettings, and because its constructor is private, the object in
    /// Instance is the only one it makes.
    /// </summary>
    public class GunbreakerModel : TankSettings, IRoutineSettings
    {
        /// <summary>
        /// Built before the type's static members are first used. Assigning a new object through
        /// the public setter redirects only the readers of Instance that come after.
        /// </summary>
        public static GunbreakerModel Instance { get; set; } = new GunbreakerModel();
        /// <summary>
        /// The path is the character settings directory followed by HolyWing/GunbreakerModel.json,
        /// which keeps these options in a file apart from the other job models' files.
        /// </summary>
        private GunbreakerModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/GunbreakerModel.json")
        {
        }
        /// <summary>
        /// LightningShot through NoMercy are plain on/off switches, each true by default in its
        /// attribute and not tied to any other property.
        /// </summary>
        private bool _LightningShot;
        [Setting]
        [DefaultValue(true)]
        public bool LightningShot
        {
            get => _LightningShot;
            set
            {
                // Writing the current value back returns here, so a checkbox refresh that
                // reassigns the same state raises no notification.
                if (_LightningShot == value)
                {
                    return;
                }

                _LightningShot = value;
                OnTriggerPropertyChanged(nameof(LightningShot));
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
        private bool _BowShock;
        [Setting]
        [DefaultValue(true)]
        public bool BowShock
        {
            get => _BowShock;
            set
            {
                if (_BowShock == value)
                {
                    return;
                }

                _BowShock = value;
                OnTriggerPropertyChanged(nameof(BowShock));
            }
        }
        private bool _FatedCircle;
        [Setting]
        [DefaultValue(true)]
        public bool FatedCircle
        {
            get => _FatedCircle;
            set
            {
                if (_FatedCircle == value)
                {
                    return;
                }

                _FatedCircle = value;
                OnTriggerPropertyChanged(nameof(FatedCircle));
            }
        }
        private bool _RoughDivide;
        [Setting]
        [DefaultValue(true)]
        public bool RoughDivide
        {
            get => _RoughDivide;
            set
            {
                if (_RoughDivide == value)
                {
                    return;
                }

                _RoughDivide = value;
                OnTriggerPropertyChanged(nameof(RoughDivide));
            }
        }
        /// <summary>
        /// RoughDividePull is a separate field from RoughDivide, so either can be on while the
        /// other is off, and neither setter changes the other.
        /// </summary>
        private bool _RoughDividePull;
        [Setting]
        [DefaultValue(true)]
        public bool RoughDividePull
        {
            get => _RoughDividePull;
            set
            {
                if (_RoughDividePull == value)
                {
                    return;
                }

                _RoughDividePull = value;
                OnTriggerPropertyChanged(nameof(RoughDividePull));
            }
        }
        private bool _BlastingZone;
        [Setting]
        [DefaultValue(true)]
        public bool BlastingZone
        {
            get => _BlastingZone;
            set
            {
                if (_BlastingZone == value)
                {
                    return;
                }

                _BlastingZone = value;
                OnTriggerPropertyChanged(nameof(BlastingZone));
            }
        }
        private bool _NoMercy;
        [Setting]
        [DefaultValue(true)]
        public bool NoMercy
        {
            get => _NoMercy;
            set
            {
                if (_NoMercy == value)
                {
                    return;
                }

                _NoMercy = value;
                OnTriggerPropertyChanged(nameof(NoMercy));
            }
        }
        /// <summary>
        /// HeartofStone and HeartofStonePct are saved apart. Switching the flag off does not reset
        /// the percentage, so a threshold of 70 is still stored when the flag is turned back on.
        /// </summary>
        private bool _HeartofStone;
        [Setting]
        [DefaultValue(true)]
        public bool HeartofStone
        {
            get => _HeartofStone;
            set
            {
                if (_HeartofStone == value)
                {
                    return;
                }

                _HeartofStone = value;
                OnTriggerPropertyChanged(nameof(HeartofStone));
            }
        }
        /// <summary>
        /// The threshold is a plain int with no clamp. The default is 70, and values such as 150 or
        /// -5 are stored as given, so keeping it within 0 to 100 is up to whatever edits it.
        /// </summary>
        private int _HeartofStonePct;
        [Setting]
        [DefaultValue(70)]
        public int HeartofStonePct
        {
            get => _HeartofStonePct;
            set
            {
                // Exact integer equality decides whether a change happened, so moving from 70 to
                // 71 notifies, while writing 70 again returns here.
                if (_HeartofStonePct == value)
                {
                    return;
                }

                _HeartofStonePct = value;
                OnTriggerPropertyChanged(nameof(HeartofStonePct));
            }
        }
        private bool _HeartofLight;
        [Setting]
        [DefaultValue(true)]
        public bool HeartofLight
        {
            get => _HeartofLight;
            set
            {
                if (_HeartofLight == value)
                {
                    return;
                }

                _HeartofLight = value;
                OnTriggerPropertyChanged(nameof(HeartofLight));
            }
        }
        /// <summary>
        /// Same default of 70 as HeartofStonePct but a separate field, so changing one threshold
        /// leaves the other untouched.
        /// </summary>
        private int _HeartofLightPct;
        [Setting]
        [DefaultValue(70)]
        public int HeartofLightPct
        {
            get => _HeartofLightPct;
            set
            {
                if (_HeartofLightPct == value)
                {
                    return;
                }

                _HeartofLightPct = value;
                OnTriggerPropertyChanged(nameof(HeartofLightPct));
            }
        }
        private bool _Camouflage;
        [Setting]
        [DefaultValue(true)]
        public bool Camouflage
        {
            get => _Camouflage;
            set
            {
                if (_Camouflage == value)
                {
                    return;
                }

                _Camouflage = value;
                OnTriggerPropertyChanged(nameof(Camouflage));
            }
        }
        /// <summary>
        /// The Camouflage and Nebula thresholds both default to 60, below the 70 of the two Heart
        /// settings.
        /// </summary>
        private int _CamouflagePct;
        [Setting]
        [DefaultValue(60)]
        public int CamouflagePct
        {
            get => _CamouflagePct;
            set
            {
                if (_CamouflagePct == value)
                {
                    return;
                }

                _CamouflagePct = value;
                OnTriggerPropertyChanged(nameof(CamouflagePct));
            }
        }
        private bool _Nebula;
        [Setting]
        [DefaultValue(true)]
        public bool Nebula
        {
            get => _Nebula;
            set
            {
                if (_Nebula == value)
                {
                    return;
                }

                _Nebula = value;
                OnTriggerPropertyChanged(nameof(Nebula));
            }
        }
        private int _NebulaPct;
        [Setting]
        [DefaultValue(60)]
        public int NebulaPct
        {
            get => _NebulaPct;
            set
            {
                if (_NebulaPct == value)
                {
                    return;
                }

                _NebulaPct = value;
                OnTriggerPropertyChanged(nameof(NebulaPct));
            }
        }
        /// <summary>
        /// Superbolide pairs with SuperbolidePct, whose default of 10 is the lowest threshold in
        /// this class.
        /// </summary>
        private bool _Superbolide;
        [Setting]
        [DefaultValue(true)]
        public bool Superbolide
        {
            get => _Superbolide;
            set
            {
                if (_Superbolide == value)
                {
                    return;
                }

                _Superbolide = value;
                OnTriggerPropertyChanged(nameof(Superbolide));
            }
        }
        private int _SuperbolidePct;
        [Setting]
        [DefaultValue(10)]
        public int SuperbolidePct
        {
            get => _SuperbolidePct;
            set
            {
                if (_SuperbolidePct == value)
                {
                    return;
                }

                _SuperbolidePct = value;
                OnTriggerPropertyChanged(nameof(SuperbolidePct));
            }
        }
        private bool _Aurora;
        [Setting]
        [DefaultValue(true)]
        public bool Aurora
        {
            get => _Aurora;
            set
            {
                if (_Aurora == value)
                {
                    return;
                }

                _Aurora = value;
                OnTriggerPropertyChanged(nameof(Aurora));
            }
        }
        /// <summary>
        /// AuroraPct defaults to 50, between the Superbolide threshold of 10 and the Camouflage and
        /// Nebula thresholds of 60.
        /// </summary>
        private int _AuroraPct;
        [Setting]
        [DefaultValue(50)]
        public int AuroraPct
        {
            get => _AuroraPct;
            set
            {
                if (_AuroraPct == value)
                {
                    return;
                }

                _AuroraPct = value;
                OnTriggerPropertyChanged(nameof(AuroraPct));
            }
        }
        /// <summary>
        /// Opener and Potion default to false, the only switches in this class that start off, so
        /// both must be enabled explicitly.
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
        /// <summary>
        /// Potion is independent of Opener, so either can be enabled alone.
        /// </summary>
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
    }
}
