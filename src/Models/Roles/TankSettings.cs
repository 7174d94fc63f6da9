/*
 * Base of the tank job settings models. It holds the role actions every tank rotation reads:
 * Rampart and Arm's Length, each with the health percentage below which it is used, and the
 * Provoke, Shirk and Reprisal switches. Setters follow the job models' pattern: an equal value
 * returns early, otherwise the field is stored and OnTriggerPropertyChanged announces it.
 */
using System.ComponentModel;
using System.Configuration;

namespace HolyWing.Models.Roles
{
    /// <summary>
    /// Abstract, so it exists only as the base of a tank model. DarkKnightModel, PaladinModel and
    /// WarriorModel each inherit these role options and save them in their own job file.
    /// </summary>
    public abstract class TankSettings : BaseModel
    {
        /// <summary>
        /// Protected, so only a subclass can construct it. The subclass chooses the file path and
        /// hands it on to BaseModel unchanged.
        /// </summary>
        protected TankSettings(string path) : base(path)
        {
        }

        /// <summary>
        /// Paired with RampartPct. The switch and the threshold are separate settings and notify
        /// separately.
        /// </summary>
        private bool _Rampart;
        [Setting]
        [DefaultValue(true)]
        public bool Rampart
        {
            get => _Rampart;
            set
            {
                if (_Rampart == value)
                {
                    return;
                }

                _Rampart = value;
                OnTriggerPropertyChanged(nameof(Rampart));
            }
        }
        /// <summary>
        /// An int stored without range checks. The default of 70 is the highest threshold among the
        /// role actions.
        /// </summary>
        private int _RampartPct;
        [Setting]
        [DefaultValue(70)]
        public int RampartPct
        {
            get => _RampartPct;
            set
            {
                if (_RampartPct == value)
                {
                    return;
                }

                _RampartPct = value;
                OnTriggerPropertyChanged(nameof(RampartPct));
            }
        }
        /// <summary>
        /// Paired with ArmsLengthPct below.
        /// </summary>
        private bool _ArmsLength;
        [Setting]
        [DefaultValue(true)]
        public bool ArmsLength
        {
            get => _ArmsLength;
            set
            {
                if (_ArmsLength == value)
                {
                    return;
                }

                _ArmsLength = value;
                OnTriggerPropertyChanged(nameof(ArmsLength));
            }
        }
        /// <summary>
        /// The default is 60, below RampartPct's 70. Nothing here enforces any order between the
        /// two thresholds.
        /// </summary>
        private int _ArmsLengthPct;
        [Setting]
        [DefaultValue(60)]
        public int ArmsLengthPct
        {
            get => _ArmsLengthPct;
            set
            {
                if (_ArmsLengthPct == value)
                {
                    return;
                }

                _ArmsLengthPct = value;
                OnTriggerPropertyChanged(nameof(ArmsLengthPct));
            }
        }
        private bool _Provoke;
        [Setting]
        [DefaultValue(true)]
        public bool Provoke
        {
            get => _Provoke;
            set
            {
                if (_Provoke == value)
                {
                    return;
                }

                _Provoke = value;
                OnTriggerPropertyChanged(nameof(Provoke));
            }
        }
        /// <summary>
        /// Shirk is a plain switch with no threshold.
        /// </summary>
        private bool _Shirk;
        [Setting]
        [DefaultValue(true)]
        public bool Shirk
        {
            get => _Shirk;
            set
            {
                if (_Shirk == value)
                {
                    return;
                }

                _Shirk = value;
                OnTriggerPropertyChanged(nameof(Shirk));
            }
        }
        private bool _Reprisal;
        /// <summary>
        /// The only role switch that defaults to false.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool Reprisal
        {
            get => _Reprisal;
            // Writing the value already held returns early; any other value is stored and
            // announced by name, as in every setter in this class.
            set
            {
                if (_Reprisal == value)
                {
                    return;
                }

                _Reprisal = value;
                OnTriggerPropertyChanged(nameof(Reprisal));
            }
        }
    }
}
