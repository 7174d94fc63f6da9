/*
 * Applies the same pattern to the black mage: a single shared instance tied to BlackMageModel.json
 * in the character settings directory, with each persisted property guarded against no-op
 * assignments before it raises its change notification. Almost every option is an on/off toggle,
 * and only UmbralSoulPre, Opener and Potion start as false. It holds no numeric thresholds or
 * hotkeys of its own.
 */
using ff14bot.Helpers;

using System.ComponentModel;
using System.Configuration;

using HolyWing.Models.Roles;

namespace HolyWing.Models.Jobs
{
    public class BlackMageModel : CasterSettings, IRoutineSettings
    {
        /// <summary>
        /// Built eagerly by the static initializer. The public setter allows the shared object to
        /// be swapped, and every later reader of Instance then sees the replacement.
        /// </summary>
        public static BlackMageModel Instance { get; set; } = new BlackMageModel();

        /// <summary>
        /// Private, so only the static initializer creates an object. The file path is fixed from
        /// CharacterSettingsDirectory at that moment.
        /// </summary>
        private BlackMageModel() : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/BlackMageModel.json")
        { }

        // ----------------------------------
        // GCDs
        // ----------------------------------

        [Setting, DefaultValue(true)]
        public bool Scathe { get => _scathe; set { if (_scathe == value) return; _scathe = value; RaisePropertyChangedEvent(HWPropertyNameData.Scathe); } }
        /// <summary>
        /// Starts as true, as DefaultValue says, because the base applies the attribute when the
        /// object is built. The setter's equality check then means setting true again raises no
        /// event.
        /// </summary>
        private bool _scathe;

        [Setting, DefaultValue(true)]
        public bool Xenoglossy { get => _xenoglossy; set { if (_xenoglossy == value) return; _xenoglossy = value; RaisePropertyChangedEvent(HWPropertyNameData.Xenoglossy); } }
        private bool _xenoglossy;

        // ----------------------------------
        // Umbral Soul
        // ----------------------------------

        [Setting, DefaultValue(true)]
        public bool UmbralSoul { get => _umbralSoul; set { if (_umbralSoul == value) return; _umbralSoul = value; RaisePropertyChangedEvent(HWPropertyNameData.UmbralSoul); } }
        private bool _umbralSoul;

        /// <summary>
        /// Defaults to false while UmbralSoul defaults to true. The two setters are independent, so
        /// changing one never changes or notifies the other.
        /// </summary>
        [Setting, DefaultValue(false)]
        public bool UmbralSoulPre { get => _umbralSoulPre; set { if (_umbralSoulPre == value) return; _umbralSoulPre = value; RaisePropertyChangedEvent(HWPropertyNameData.UmbralSoulPre); } }
        private bool _umbralSoulPre;

        // ----------------------------------
        // Other
        // ----------------------------------

        [Setting, DefaultValue(true)]
        public bool Foul { get => _foul; set { if (_foul == value) return; _foul = value; RaisePropertyChangedEvent(HWPropertyNameData.Foul); } }
        private bool _foul;

        [Setting, DefaultValue(true)]
        public bool Thunder { get => _thunder; set { if (_thunder == value) return; _thunder = value; RaisePropertyChangedEvent(HWPropertyNameData.Thunder); } }
        private bool _thunder;

        [Setting, DefaultValue(true)]
        public bool Transpose { get => _transpose; set { if (_transpose == value) return; _transpose = value; RaisePropertyChangedEvent(HWPropertyNameData.Transpose); } }
        private bool _transpose;

        // ----------------------------------
        // Buffs
        // ----------------------------------

        [Setting, DefaultValue(true)]
        public bool Manaward { get => _manaward; set { if (_manaward == value) return; _manaward = value; RaisePropertyChangedEvent(HWPropertyNameData.Manaward); } }
        private bool _manaward;

        [Setting, DefaultValue(true)]
        public bool Manafont { get => _manafont; set { if (_manafont == value) return; _manafont = value; RaisePropertyChangedEvent(HWPropertyNameData.Manafont); } }
        private bool _manafont;

        [Setting, DefaultValue(true)]
        public bool LeyLines { get => _leyLines; set { if (_leyLines == value) return; _leyLines = value; RaisePropertyChangedEvent(HWPropertyNameData.LeyLines); } }
        private bool _leyLines;

        [Setting, DefaultValue(true)]
        public bool Sharpcast { get => _sharpcast; set { if (_sharpcast == value) return; _sharpcast = value; RaisePropertyChangedEvent(HWPropertyNameData.Sharpcast); } }
        private bool _sharpcast;

        [Setting, DefaultValue(true)]
        public bool Enochian { get => _enochian; set { if (_enochian == value) return; _enochian = value; RaisePropertyChangedEvent(HWPropertyNameData.Enochian); } }
        private bool _enochian;

        [Setting, DefaultValue(true)]
        public bool Triplecast { get => _triplecast; set { if (_triplecast == value) return; _triplecast = value; RaisePropertyChangedEvent(HWPropertyNameData.Triplecast); } }
        private bool _triplecast;

        /// <summary>
        /// Raises the same HWPropertyNameData name as BardModel.Opener, so a listener keyed only on
        /// the name cannot tell which job changed.
        /// </summary>
        [Setting, DefaultValue(false)]
        public bool Opener { get => _opener; set { if (_opener == value) return; _opener = value; RaisePropertyChangedEvent(HWPropertyNameData.Opener); } }
        private bool _opener;

        /// <summary>
        /// Unlike BardModel there is no step value beside this toggle; only the on/off choice is
        /// stored.
        /// </summary>
        [Setting, DefaultValue(false)]
        public bool Potion { get => _potion; set { if (_potion == value) return; _potion = value; RaisePropertyChangedEvent(HWPropertyNameData.Potion); } }
        private bool _potion;
    }
}
