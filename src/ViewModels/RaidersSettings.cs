/*
 * Gathers every job's settings model plus the general, hotkey and auxiliary settings behind one
 * class, so views can bind to all of them through a single object. Each property simply returns
 * that model's shared Instance, looked up on every access, so all panels read and write the same
 * stored settings. The class holds no state of its own.
 */
using System.ComponentModel;
using HolyWing.Models;
using HolyWing.Models.Jobs;
using HolyWing.Models.Hotkeys;

namespace HolyWing.ViewModels
{
    public class RaidersSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Tank job settings.
        /// </summary>
        public static PaladinModel        PaladinSettings      => PaladinModel.Instance;
        public static WarriorModel        WarriorSettings      => WarriorModel.Instance;
        public static DarkKnightModel     DarkKnightSettings   => DarkKnightModel.Instance;
        public static GunbreakerModel     GunbreakerSettings   => GunbreakerModel.Instance;
        
        
        /// <summary>
        /// Healer settings first, then melee, ranged and caster jobs, each the same shared model a
        /// job panel edits.
        /// </summary>
        public static WhiteMageModel      WhiteMageSettings    => WhiteMageModel.Instance;
        public static ScholarModel        ScholarSettings      => ScholarModel.Instance;
        public static AstrologianModel    AstrologianSettings  => AstrologianModel.Instance;
        public static MonkModel           MonkSettings         => MonkModel.Instance;
        public static DragoonModel        DragoonSettings      => DragoonModel.Instance;
        public static NinjaModel          NinjaSettings        => NinjaModel.Instance;
        public static SamuraiModel        SamuraiSettings      => SamuraiModel.Instance;
        public static BardModel           BardSettings         => BardModel.Instance;
        public static MachinistModel      MachinistSettings    => MachinistModel.Instance;
        public static DancerModel         DancerSettings       => DancerModel.Instance;
        public static BlackMageModel      BlackMageSettings    => BlackMageModel.Instance;
        public static SummonerModel       SummonerSettings     => SummonerModel.Instance;
        public static RedMageModel        RedMageSettings      => RedMageModel.Instance;
        public static BlueMageModel       BlueMageSettings     => BlueMageModel.Instance;
        /// <summary>
        /// General options, such as the chosen potion and meal that ListItemsViewModel writes back.
        /// </summary>
        public static BasisSettingsModel  BasisSettings        => BasisSettingsModel.Instance;
        /// <summary>
        /// Global hotkey and auxiliary settings, exposed the same way as the job models.
        /// </summary>
        public static GlobalHotkeysModel  GlobalHotkey         => GlobalHotkeysModel.Instance;
        public static AuxiliaryModel      AuxiliarySettings    => AuxiliaryModel.Instance;
        
        /// <summary>
        /// The event belongs to this wrapper; changes inside the models are announced by the models
        /// themselves, if at all.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

    }
}
