/*
 * Gives caster job settings a shared set of role skill toggles and a mana threshold, where each
 * setter stores only a changed value and raises PropertyChanged for it. Unlike BasisSettingsModel,
 * it derives from JsonSettings directly and carries its own notification logic, and subclasses
 * must supply the file path.
 */
using ff14bot.Helpers;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Configuration;

namespace HolyWing.Models.Roles
{
    public abstract class CasterSettings : JsonSettings,INotifyPropertyChanged
    {
        /// <summary>
        /// Protected, so only derived settings classes choose where their file is stored.
        /// </summary>
        protected CasterSettings(string path) : base(path)
        {
        }

        /// <summary>
        ///     锐疾
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Addle
        {
            get => _addle;
            set
            {
                if (_addle == value)
                {
                    return;
                }

                _addle = value;
                OnPropertyChanged(nameof(Addle));
            }
        }


        /// <summary>
        ///     即刻
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool Swiftcast
        {
            get => _swiftcast;
            set
            {
                if (_swiftcast == value)
                {
                    return;
                }

                _swiftcast = value;
                OnPropertyChanged(nameof(Swiftcast));
            }
        }


        /// <summary>
        ///     魔间隙
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool LucidDreaming
        {
            get => _lucidDreaming;
            set
            {
                if (_lucidDreaming == value)
                {
                    return;
                }

                _lucidDreaming = value;
                OnPropertyChanged(nameof(LucidDreaming));
            }
        }

        /// <summary>
        ///     魔间隙 百分比
        /// </summary>
        [Setting]
        [DefaultValue(60)]
        public int LucidDreamingPct
        {
            get => _lucidDreamingPct;
            set
            {
                // Defaults to 60 and stores any int without a range check.
                if (_lucidDreamingPct == value)
                {
                    return;
                }

                _lucidDreamingPct = value;
                OnPropertyChanged(nameof(LucidDreamingPct));
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool Surecast
        {
            get => _surecast;
            set
            {
                if (_surecast == value)
                {
                    return;
                }

                _surecast = value;
                OnPropertyChanged(nameof(Surecast));
            }
        }

        /// <summary>
        /// The attribute targets the event's hidden delegate field, keeping subscribers out of
        /// binary serialization of the settings object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call reads the handler once, so a change with no subscribers
            // does nothing instead of throwing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        private bool _addle;
        private bool _swiftcast;
        private bool _lucidDreaming;
        private int _lucidDreamingPct;
        private bool _surecast;



    }
}
