/*
 * Base of the settings models: a JsonSettings file bound to the path a subclass gives, plus the
 * change notification every setter raises. The three notification methods are one and the same;
 * the two extra names exist because the job models call it by them.
 */
using ff14bot.Helpers;
using System;
using System.ComponentModel;

namespace HolyWing.Models
{
    public abstract class BaseModel : JsonSettings, INotifyPropertyChanged
    {
        /// <summary>
        /// Protected, so only derived settings classes choose where their file is stored.
        /// </summary>
        protected BaseModel(string path) : base(path)
        {
        }

        /// <summary>
        /// The attribute targets the event's hidden delegate field, keeping subscribers out of
        /// binary serialization of the settings object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected void OnTriggerPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
