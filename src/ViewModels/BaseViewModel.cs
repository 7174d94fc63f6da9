/*
 * Abstract base that gives view models a PropertyChanged event and a helper to raise it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace HolyWing.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no argument, the compiler fills in the calling property's name, so a setter needs
        /// no string literal.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
