/*
 * Holds the bard options as one shared object whose file sits under the per-character settings
 * directory, so each character keeps its own copy. Every property follows one pattern: [Setting]
 * marks it for persistence, DefaultValue names its starting value, and the setter stores into a
 * private field and raises a change notification only when the value really differs. All readers
 * go through Instance, so they all see the same state, and a change made anywhere reaches every
 * bound control through that one notification path.
 */
using ff14bot.Helpers;

using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Windows.Input;

using HolyWing.Models.Roles;

namespace HolyWing.Models.Jobs
{
    public class BardModel : RangedSettings, IRoutineSettings
    {
        /// <summary>
        /// Created eagerly by the static initializer, so the constructor and its file path run the
        /// first time the type is touched. The public setter lets the shared object be replaced,
        /// after which every reader of Instance sees the new one.
        /// </summary>
        public static BardModel Instance { get; set; } = new BardModel();

        /// <summary>
        /// Private, so Instance is the only way to get an object. The path is built from
        /// CharacterSettingsDirectory as it stands when the static initializer runs and is handed
        /// to the base constructor once.
        /// </summary>
        private BardModel() : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/BardModel.json")
        { }

        /// <summary>
        /// The setter returns early on an equal value, so assigning the current mode again raises
        /// no event and bound controls do not refresh in a loop. The notified name comes from
        /// HWPropertyNameData, not from the property itself, so renaming the property leaves the
        /// notification name unchanged.
        /// </summary>
        [Setting, DefaultValue(BardRotationModes.诗人80秒循环)]
        public BardRotationModes RotationMode { get => _rotationMode; set { if (_rotationMode == value) return; _rotationMode = value; RaisePropertyChangedEvent(HWPropertyNameData.RotationMode); } }
        /// <summary>
        /// Backing fields start at the value DefaultValue names (false, 0 or an enum member).
        /// The base applies each DefaultValue through its property when the object is built, so
        /// each field holds that value until something else sets the property.
        /// </summary>
        private BardRotationModes _rotationMode;

        /// <summary>
        /// Paired with RotationMKey below: a Windows Forms key plus a WPF modifier set make up one
        /// hotkey. With both at None, no key combination is chosen.
        /// </summary>
        [Setting, DefaultValue(Keys.None)]
        public Keys RotationKey { get => _rotationKey; set { if (_rotationKey == value) return; _rotationKey = value; RaisePropertyChangedEvent(HWPropertyNameData.RotationKey); } }
        private Keys _rotationKey;

        [Setting, DefaultValue(ModifierKeys.None)]
        public ModifierKeys RotationMKey { get => _rotationMKey; set { if (_rotationMKey == value) return; _rotationMKey = value; RaisePropertyChangedEvent(HWPropertyNameData.RotationMKey); } }
        private ModifierKeys _rotationMKey;

        [Setting, DefaultValue(true)]
        public bool ApexArrow { get => _apexArrow; set { if (_apexArrow == value) return; _apexArrow = value; RaisePropertyChangedEvent(HWPropertyNameData.ApexArrow); } }
        private bool _apexArrow;

        /// <summary>
        /// No range check is made, so any int is stored as given, including negatives or values
        /// above the default of 100.
        /// </summary>
        [Setting, DefaultValue(100)]
        public int ApexArrowCount { get => _apexArrowCount; set { if (_apexArrowCount == value) return; _apexArrowCount = value; RaisePropertyChangedEvent(HWPropertyNameData.ApexArrowCount); } }
        private int _apexArrowCount;

        [Setting, DefaultValue(true)]
        public bool UseDots { get => _useDots; set { if (_useDots == value) return; _useDots = value; RaisePropertyChangedEvent(HWPropertyNameData.UseDots); } }
        private bool _useDots;

        [Setting, DefaultValue(false)]
        public bool UseDotsAoe { get => _useDotsAoe; set { if (_useDotsAoe == value) return; _useDotsAoe = value; RaisePropertyChangedEvent(HWPropertyNameData.UseDotsAoe); } }
        private bool _useDotsAoe;

        [Setting, DefaultValue(true)]
        public bool DotSnapshot { get => _dotSnapshot; set { if (_dotSnapshot == value) return; _dotSnapshot = value; RaisePropertyChangedEvent(HWPropertyNameData.DotSnapshot); } }
        private bool _dotSnapshot;

        /// <summary>
        /// Defaults to 15 and is stored as a plain int. No unit conversion or bound is applied
        /// here.
        /// </summary>
        [Setting, DefaultValue(15)]
        public int DotSnapshotSec { get => _dotSnapshotSec; set { if (_dotSnapshotSec == value) return; _dotSnapshotSec = value; RaisePropertyChangedEvent(HWPropertyNameData.DotSnapshotSec); } }
        private int _dotSnapshotSec;

        // ----------------------------------
        // Repertoire & Pitch Perfect
        // ----------------------------------

        [Setting, DefaultValue(true)]
        public bool PitchPerfect { get => _pitchPerfect; set { if (_pitchPerfect == value) return; _pitchPerfect = value; RaisePropertyChangedEvent(HWPropertyNameData.PitchPerfect); } }
        private bool _pitchPerfect;

        /// <summary>
        /// Defaults to 3. As with the other counts, the setter accepts any int without clamping.
        /// </summary>
        [Setting, DefaultValue(3)]
        public int RepertoireCount { get => _repertoireCount; set { if (_repertoireCount == value) return; _repertoireCount = value; RaisePropertyChangedEvent(HWPropertyNameData.RepertoireCount); } }
        private int _repertoireCount;

        [Setting, DefaultValue(true)]
        public bool RainOfDeath { get => _rainOfDeath; set { if (_rainOfDeath == value) return; _rainOfDeath = value; RaisePropertyChangedEvent(HWPropertyNameData.RainOfDeath); } }
        private bool _rainOfDeath;

        [Setting, DefaultValue(true)]
        public bool Songs { get => _songs; set { if (_songs == value) return; _songs = value; RaisePropertyChangedEvent(HWPropertyNameData.Songs); } }
        private bool _songs;

        [Setting, DefaultValue(true)]
        public bool EmpyrealArrow { get => _empyrealArrow; set { if (_empyrealArrow == value) return; _empyrealArrow = value; RaisePropertyChangedEvent(HWPropertyNameData.EmpyrealArrow); } }
        private bool _empyrealArrow;

        [Setting, DefaultValue(true)]
        public bool Sidewinder { get => _sidewinder; set { if (_sidewinder == value) return; _sidewinder = value; RaisePropertyChangedEvent(HWPropertyNameData.Sidewinder); } }
        private bool _sidewinder;

        [Setting, DefaultValue(true)]
        public bool Shadowbite { get => _shadowbite; set { if (_shadowbite == value) return; _shadowbite = value; RaisePropertyChangedEvent(HWPropertyNameData.Shadowbite); } }
        private bool _shadowbite;

        [Setting, DefaultValue(true)]
        public bool RagingStrikes { get => _ragingStrikes; set { if (_ragingStrikes == value) return; _ragingStrikes = value; RaisePropertyChangedEvent(HWPropertyNameData.RagingStrikes); } }
        private bool _ragingStrikes;

        [Setting, DefaultValue(true)]
        public bool Barrage { get => _barrage; set { if (_barrage == value) return; _barrage = value; RaisePropertyChangedEvent(HWPropertyNameData.Barrage); } }
        private bool _barrage;

        [Setting, DefaultValue(true)]
        public bool BattleVoice { get => _battleVoice; set { if (_battleVoice == value) return; _battleVoice = value; RaisePropertyChangedEvent(HWPropertyNameData.BattleVoice); } }
        private bool _battleVoice;

        [Setting, DefaultValue(true)]
        public bool NaturesMinne { get => _naturesMinne; set { if (_naturesMinne == value) return; _naturesMinne = value; RaisePropertyChangedEvent(HWPropertyNameData.NaturesMinne); } }
        private bool _naturesMinne;

        /// <summary>
        /// Stored as a plain int with no clamp to 0–100, so a value such as 150 is kept as is.
        /// </summary>
        [Setting, DefaultValue(60)]
        public int NaturesMinnePct { get => _naturesMinnePct; set { if (_naturesMinnePct == value) return; _naturesMinnePct = value; RaisePropertyChangedEvent(HWPropertyNameData.NaturesMinnePct); } }
        private int _naturesMinnePct;

        [Setting, DefaultValue(true)]
        public bool TheWardensPaean { get => _theWardensPaean; set { if (_theWardensPaean == value) return; _theWardensPaean = value; RaisePropertyChangedEvent(HWPropertyNameData.TheWardensPaean); } }
        private bool _theWardensPaean;

        [Setting, DefaultValue(true)]
        public bool DelayEmpyrealArrow { get => _delayEmpyrealArrow; set { if (_delayEmpyrealArrow == value) return; _delayEmpyrealArrow = value; RaisePropertyChangedEvent(HWPropertyNameData.DelayEmpyrealArrow); } }
        private bool _delayEmpyrealArrow;

        [Setting, DefaultValue(false)]
        public bool Circulate { get => _circulate; set { if (_circulate == value) return; _circulate = value; RaisePropertyChangedEvent(HWPropertyNameData.Circulate); } }
        private bool _circulate;

        /// <summary>
        /// Opener and Potion pass the same HWPropertyNameData entries as the properties of the same
        /// name on BlackMageModel, so both classes raise identical names for them.
        /// </summary>
        [Setting, DefaultValue(false)]
        public bool Opener { get => _opener; set { if (_opener == value) return; _opener = value; RaisePropertyChangedEvent(HWPropertyNameData.Opener); } }
        private bool _opener;

        [Setting, DefaultValue(false)]
        public bool Potion { get => _potion; set { if (_potion == value) return; _potion = value; RaisePropertyChangedEvent(HWPropertyNameData.Potion); } }
        private bool _potion;

        /// <summary>
        /// Defaults to 0, which is also the field's CLR default, so it reads 0 whether or not a
        /// stored value has been applied.
        /// </summary>
        [Setting, DefaultValue(0)]
        public int PotionStep { get => _potionStep; set { if (_potionStep == value) return; _potionStep = value; RaisePropertyChangedEvent(HWPropertyNameData.PotionStep); } }
        private int _potionStep;

        [Setting, DefaultValue(false)]
        public bool DSTwoPP { get => _dsTwoPP; set { if (_dsTwoPP == value) return; _dsTwoPP = value; RaisePropertyChangedEvent(HWPropertyNameData.DSTwoPP); } }
        private bool _dsTwoPP;

        // ----------------------------------
        // NaturesMinne & TheWardensPaean Options
        // ----------------------------------

        [Setting, DefaultValue(BardNaturesMinneOpts.自己或是T)]
        public BardNaturesMinneOpts NaturesMinneOpt { get => _naturesMinneOpt; set { if (_naturesMinneOpt == value) return; _naturesMinneOpt = value; RaisePropertyChangedEvent(HWPropertyNameData.NaturesMinneOpt); } }
        /// <summary>
        /// The option enums below follow the same rule: the field starts at the member
        /// DefaultValue names, applied by the base when the object is built.
        /// </summary>
        private BardNaturesMinneOpts _naturesMinneOpt;

        [Setting, DefaultValue(BardTheWardensPaeanOpts.全体)]
        public BardTheWardensPaeanOpts TheWardensPaeanOpt { get => _theWardensPaeanOpt; set { if (_theWardensPaeanOpt == value) return; _theWardensPaeanOpt = value; RaisePropertyChangedEvent(HWPropertyNameData.TheWardensPaeanOpt); } }
        private BardTheWardensPaeanOpts _theWardensPaeanOpt;

        /// <summary>
        /// Only a change to a different member raises the notification. Enums compare by value, so
        /// an equal member is ignored like any repeated assignment.
        /// </summary>
        [Setting, DefaultValue(BardBuffOpts.同步小步舞曲)]
        public BardBuffOpts BuffOpt { get => _buffOpt; set { if (_buffOpt == value) return; _buffOpt = value; RaisePropertyChangedEvent(HWPropertyNameData.BuffOpt); } }
        private BardBuffOpts _buffOpt;
    }
}
