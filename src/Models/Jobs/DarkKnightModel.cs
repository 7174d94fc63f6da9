/*
 * Holds the Dark Knight routine's saved options in one shared object tied to a per-character
 * DarkKnightModel.json, on top of the tank role switches of TankSettings. Ability switches default
 * to on and Opener to off; Shadow Wall, Living Dead, The Blackest Night and Dark Missionary each
 * have a percentage threshold.
 */
using System.ComponentModel;
using System.Configuration;
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    /// <summary>
    /// Adds the dark knight's own switches and thresholds to the role switches inherited from
    /// TankSettings. Both sets live in one object and are written to the same file.
    /// </summary>
    public class DarkKnightModel : TankSettings, IRoutineSettings
    {
        /// <summary>
        /// Created once when the class is first used; the private constructor keeps other code from
        /// making another. The setter on Instance is public, so replacing it redirects later
        /// readers only.
        /// </summary>
        public static DarkKnightModel Instance { get; set; } = new DarkKnightModel();

        /// <summary>
        /// The path is joined onto the per-character directory, so two characters never share dark
        /// knight options.
        /// </summary>
        private DarkKnightModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/DarkKnightModel.json")
        {
        }
        /// <summary>
        /// Each option is a private field followed by its property. The property returns the field
        /// and writes it only when the new value differs.
        /// </summary>
        private bool _Opener;
        /// <summary>
        /// Opener is the only dark knight switch that defaults to false; every other switch in this
        /// class defaults to true.
        /// </summary>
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
                // nameof keeps the announced name tied to the property, so a rename cannot leave a
                // stale string behind. Every setter in this class follows this pattern.
                OnTriggerPropertyChanged(nameof(Opener));
            }
        }
        private bool _AbyssalDrain;
        [Setting]
        [DefaultValue(true)]
        public bool AbyssalDrain
        {
            get => _AbyssalDrain;
            set
            {
                if (_AbyssalDrain == value)
                {
                    return;
                }

                _AbyssalDrain = value;
                OnTriggerPropertyChanged(nameof(AbyssalDrain));
            }
        }
        private bool _Quietus;
        [Setting]
        [DefaultValue(true)]
        public bool Quietus
        {
            get => _Quietus;
            set
            {
                if (_Quietus == value)
                {
                    return;
                }

                _Quietus = value;
                OnTriggerPropertyChanged(nameof(Quietus));
            }
        }
        private bool _SaltedEarth;
        [Setting]
        [DefaultValue(true)]
        public bool SaltedEarth
        {
            get => _SaltedEarth;
            set
            {
                if (_SaltedEarth == value)
                {
                    return;
                }

                _SaltedEarth = value;
                OnTriggerPropertyChanged(nameof(SaltedEarth));
            }
        }
        private bool _CarveAndSpit;
        [Setting]
        [DefaultValue(true)]
        public bool CarveAndSpit
        {
            get => _CarveAndSpit;
            set
            {
                if (_CarveAndSpit == value)
                {
                    return;
                }

                _CarveAndSpit = value;
                OnTriggerPropertyChanged(nameof(CarveAndSpit));
            }
        }
        private bool _LivingShadow;
        [Setting]
        [DefaultValue(true)]
        public bool LivingShadow
        {
            get => _LivingShadow;
            set
            {
                if (_LivingShadow == value)
                {
                    return;
                }

                _LivingShadow = value;
                OnTriggerPropertyChanged(nameof(LivingShadow));
            }
        }
        /// <summary>
        /// Shadow Wall is controlled by a pair of properties: this switch and ShadowWallPct.
        /// Changing one raises only its own notification and leaves the other as it was.
        /// </summary>
        private bool _ShadowWall;
        [Setting]
        [DefaultValue(true)]
        public bool ShadowWall
        {
            get => _ShadowWall;
            set
            {
                if (_ShadowWall == value)
                {
                    return;
                }

                _ShadowWall = value;
                OnTriggerPropertyChanged(nameof(ShadowWall));
            }
        }
        /// <summary>
        /// An int with no range check, so any value is stored as given, including negatives or
        /// values above 100. The default is 50.
        /// </summary>
        private int _ShadowWallPct;
        [Setting]
        [DefaultValue(50)]
        public int ShadowWallPct
        {
            get => _ShadowWallPct;
            set
            {
                if (_ShadowWallPct == value)
                {
                    return;
                }

                _ShadowWallPct = value;
                OnTriggerPropertyChanged(nameof(ShadowWallPct));
            }
        }
        /// <summary>
        /// Paired with LivingDeadPct, which defaults to 15, the lowest threshold in this class.
        /// </summary>
        private bool _LivingDead;
        [Setting]
        [DefaultValue(true)]
        public bool LivingDead
        {
            get => _LivingDead;
            set
            {
                if (_LivingDead == value)
                {
                    return;
                }

                _LivingDead = value;
                OnTriggerPropertyChanged(nameof(LivingDead));
            }
        }
        /// <summary>
        /// The setter only rejects a value equal to the current one. For example, setting 15 while
        /// it is already 15 returns early and raises no notification.
        /// </summary>
        private int _LivingDeadPct;
        [Setting]
        [DefaultValue(15)]
        public int LivingDeadPct
        {
            get => _LivingDeadPct;
            set
            {
                if (_LivingDeadPct == value)
                {
                    return;
                }

                _LivingDeadPct = value;
                OnTriggerPropertyChanged(nameof(LivingDeadPct));
            }
        }
        /// <summary>
        /// Paired with BlackestNightPct, which defaults to 80, the same default as
        /// DarkMissionaryPct.
        /// </summary>
        private bool _BlackestNight;
        [Setting]
        [DefaultValue(true)]
        public bool BlackestNight
        {
            get => _BlackestNight;
            set
            {
                if (_BlackestNight == value)
                {
                    return;
                }

                _BlackestNight = value;
                OnTriggerPropertyChanged(nameof(BlackestNight));
            }
        }
        /// <summary>
        /// An int percentage stored without clamping. The default of 80 is above the Shadow Wall
        /// default of 50 and the Living Dead default of 15.
        /// </summary>
        private int _BlackestNightPct;
        [Setting]
        [DefaultValue(80)]
        public int BlackestNightPct
        {
            get => _BlackestNightPct;
            set
            {
                if (_BlackestNightPct == value)
                {
                    return;
                }

                _BlackestNightPct = value;
                OnTriggerPropertyChanged(nameof(BlackestNightPct));
            }
        }
        /// <summary>
        /// Paired with DarkMissionaryPct below. The two change independently of each other.
        /// </summary>
        private bool _DarkMissionary;
        [Setting]
        [DefaultValue(true)]
        public bool DarkMissionary
        {
            get => _DarkMissionary;
            set
            {
                if (_DarkMissionary == value)
                {
                    return;
                }

                _DarkMissionary = value;
                OnTriggerPropertyChanged(nameof(DarkMissionary));
            }
        }
        /// <summary>
        /// Stored without any bounds check. The default is 80.
        /// </summary>
        private int _DarkMissionaryPct;
        [Setting]
        [DefaultValue(80)]
        public int DarkMissionaryPct
        {
            get => _DarkMissionaryPct;
            set
            {
                if (_DarkMissionaryPct == value)
                {
                    return;
                }

                _DarkMissionaryPct = value;
                OnTriggerPropertyChanged(nameof(DarkMissionaryPct));
            }
        }
        /// <summary>
        /// A plain on/off switch; Plunge has no threshold in this class.
        /// </summary>
        private bool _Plunge;
        [Setting]
        [DefaultValue(true)]
        public bool Plunge
        {
            get => _Plunge;
            set
            {
                if (_Plunge == value)
                {
                    return;
                }

                _Plunge = value;
                OnTriggerPropertyChanged(nameof(Plunge));
            }
        }
        /// <summary>
        /// The Delirium method in the dark knight buffs tests this switch first. Because &amp;&amp;
        /// short-circuits, when it is false neither the burst mode check nor the cast runs.
        /// </summary>
        private bool _Delirium;
        [Setting]
        [DefaultValue(true)]
        public bool Delirium
        {
            get => _Delirium;
            set
            {
                if (_Delirium == value)
                {
                    return;
                }

                _Delirium = value;
                OnTriggerPropertyChanged(nameof(Delirium));
            }
        }
        /// <summary>
        /// Read by the BloodWeapon buff method in the same way as Delirium: the switch first, then
        /// burst mode, and only then the cast.
        /// </summary>
        private bool _BloodWeapon;
        [Setting]
        [DefaultValue(true)]
        public bool BloodWeapon
        {
            get => _BloodWeapon;
            set
            {
                if (_BloodWeapon == value)
                {
                    return;
                }

                _BloodWeapon = value;
                OnTriggerPropertyChanged(nameof(BloodWeapon));
            }
        }
    }
}
