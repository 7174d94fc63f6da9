/*
 * Holds one shared set of per-character options for the combat helper, each exposed as a property
 * whose setter returns early on an unchanged value and otherwise stores the new value and raises a
 * change notification through the base model. Because of this, bound WPF controls and other
 * listeners hear only about real changes. The Setting and DefaultValue attributes mark which
 * properties take part in the saved settings and what they start as. The only logic beyond storage
 * is a command that steps the auto-target mode through a fixed cycle, taking a shorter cycle when
 * the current player is a tank. Callers reach everything through the static Instance.
 */
using ff14bot.Helpers;
using ff14bot.Objects;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Input;
using HolyWing.Commands;
using static ff14bot.Helpers.Logging;

namespace HolyWing.Models
{
    /// <summary>
    /// Derives from BaseModel, which supplies OnPropertyChanged and takes the settings file path in
    /// its constructor.
    /// </summary>
    public class BasisSettingsModel : BaseModel
    {
        /// <summary>
        ///     单例
        /// </summary>
        public static BasisSettingsModel Instance { get; set; } = new BasisSettingsModel();

        /// <summary>
        /// Read fresh on every access, so the tank checks in ChangeAutoTargetSelection use
        /// whichever player is current when the command runs, not one captured at construction.
        /// </summary>
        private static LocalPlayer Me => ff14bot.Core.Player;

        /// <summary>
        /// Private, so Instance is the only way to get an object from outside. The path joins the
        /// character settings directory with a HolyWing subfolder, so each character gets its own
        /// file.
        /// </summary>
        private BasisSettingsModel() : base(JsonSettings.CharacterSettingsDirectory + "/HolyWing/BasisSettingsModel.json")
        {
        }

        #region Settings

        /// <summary>
        ///     窗口左侧位置。
        /// </summary>
        [Setting]
        [DefaultValue(100)]
        public double WindowLeft
        {
            get => _windowLeft;
            set
            {
                // Every setter in this class has this shape: an equal value returns before
                // anything is stored or announced. The double comparison is exact, so 100.0 and
                // 100.0000001 count as different and the second one still raises a notification.
                if (_windowLeft == value)
                {
                    return;
                }

                _windowLeft = value;
                // nameof keeps the announced name in step with the property if it is renamed. A
                // mismatched string would leave bindings showing the old value.
                OnPropertyChanged(nameof(WindowLeft));
            }
        }

        /// <summary>
        /// Declared beside its property, unlike most backing fields, which sit together at the end
        /// of the class.
        /// </summary>
        private double _windowLeft;

        /// <summary>
        ///     窗口顶部位置。
        /// </summary>
        [Setting]
        [DefaultValue(200)]
        public double WindowTop
        {
            get => _windowTop;
            set
            {
                // Kept separate from WindowLeft, so moving the window diagonally stores two values
                // and raises two notifications.
                if (_windowTop == value)
                {
                    return;
                }

                _windowTop = value;
                OnPropertyChanged(nameof(WindowTop));
            }
        }

        private double _windowTop;

        /// <summary>
        /// Unlike its neighbours, this property has no DefaultValue attribute.
        /// </summary>
        [Setting]
        public Point OverlayLocation
        {
            get => _overlayLocation;
            set
            {
                // Point is a struct, so == compares X and Y. Assigning a point with the same
                // coordinates is therefore a no-op.
                if (_overlayLocation == value)
                {
                    return;
                }

                _overlayLocation = value;
                OnPropertyChanged(nameof(OverlayLocation));
            }
        }

        private Point _overlayLocation;

        [Setting]
        [DefaultValue(false)]
        public bool RotationOverlay
        {
            // Reads _rotationOverlay, which is declared with the other backing fields at the end
            // of the class.
            get => _rotationOverlay;
            set
            {
                if (_rotationOverlay == value)
                {
                    return;
                }

                _rotationOverlay = value;
                OnPropertyChanged(nameof(RotationOverlay));
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool RotationMessages
        {
            // The backing field is _RotationMessages, with a capital R, as declared near the end
            // of the class.
            get => _RotationMessages;
            set
            {
                if (_RotationMessages == value)
                {
                    return;
                }

                _RotationMessages = value;
                OnPropertyChanged(nameof(RotationMessages));
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool AllOpenerReset
        {
            // Starts as true according to its DefaultValue attribute.
            get => _allOpenerReset;
            set
            {
                if (_allOpenerReset == value)
                {
                    return;
                }

                _allOpenerReset = value;
                OnPropertyChanged(nameof(AllOpenerReset));
            }
        }


        /// <summary>
        ///     打不到目标
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool Attackers
        {
            // The getter returns the stored flag only; the setter checks nothing beyond equality.
            get => _attackers;
            set
            {
                if (_attackers == value)
                {
                    return;
                }

                _attackers = value;
                OnPropertyChanged(nameof(Attackers));
            }
        }

        [Setting]
        [DefaultValue(true)]
            public bool Rescuedelay
        {
            // Paired with RescuedelaySec. The two are stored independently, so the seconds value
            // is kept while this flag is off.
            get => _rescuedelay;
            set
            {
                if (_rescuedelay == value)
                {
                    return;
                }

                _rescuedelay = value;
                OnPropertyChanged(nameof(Rescuedelay));
            }
        }

        [Setting]
        [DefaultValue(3)]
        public int RescuedelaySec
        {
            get => _rescuedelaySec;
            set
            {
                // No range check: zero or negative seconds are stored exactly as given.
                if (_rescuedelaySec == value)
                {
                    return;
                }

                _rescuedelaySec = value;
                OnPropertyChanged(nameof(RescuedelaySec));
            }
        }

        /// <summary>
        ///     召唤陆行鸟
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool SummonChocobo
        {
            // This flag is independent of ChocoboStance and ChocoboStanceDance; turning it off
            // leaves their values in place.
            get => _summonChocobo;
            set
            {
                if (_summonChocobo == value)
                {
                    return;
                }

                _summonChocobo = value;
                OnPropertyChanged(nameof(SummonChocobo));
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool ChocoboStanceDance
        {
            // Paired with ChocoboStanceDancePct, whose default is 70.
            get => _chocoboStanceDance;
            set
            {
                if (_chocoboStanceDance == value)
                {
                    return;
                }

                _chocoboStanceDance = value;
                OnPropertyChanged(nameof(ChocoboStanceDance));
            }
        }

        [Setting]
        [DefaultValue(70)]
        public int ChocoboStanceDancePct
        {
            get => _chocoboStanceDancePct;
            set
            {
                // Any int is accepted, including values outside 0 to 100.
                if (_chocoboStanceDancePct == value)
                {
                    return;
                }

                _chocoboStanceDancePct = value;
                OnPropertyChanged(nameof(ChocoboStanceDancePct));
            }
        }

        [Setting]
        [DefaultValue(Stances.自由战术)]
        public Stances ChocoboStance
        {
            // Defaults to the Stances member 自由战术. Like every enum setter here, it compares by
            // value and stores any value it is given.
            get => _chocoboStance;
            set
            {
                if (_chocoboStance == value)
                {
                    return;
                }

                _chocoboStance = value;
                OnPropertyChanged(nameof(ChocoboStance));
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool RestHealth
        {
            // Paired with RestHealthPct. The flag and the percentage are separate settings, so
            // disabling one leaves the other's stored value unchanged.
            get => _RestHealth;
            set
            {
                if (_RestHealth == value)
                {
                    return;
                }

                _RestHealth = value;
                OnPropertyChanged(nameof(RestHealth));
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool RestMana
        {
            // Paired with RestManaPct, whose default is 50, below the health default of 70.
            get => _RestMana;
            set
            {
                if (_RestMana == value)
                {
                    return;
                }

                _RestMana = value;
                OnPropertyChanged(nameof(RestMana));
            }
        }
        /// <summary>
        ///     HP百分比
        /// </summary>
        [Setting]
        [DefaultValue(70)]
        public int RestHealthPct
        {
            get => _restHealthPct;
            set
            {
                // No range check: 0, negative, or above-100 values are stored unchanged.
                if (_restHealthPct == value)
                {
                    return;
                }

                _restHealthPct = value;
                OnPropertyChanged(nameof(RestHealthPct));
            }
        }


        /// <summary>
        ///     MP百分比
        /// </summary>
        [Setting]
        [DefaultValue(50)]
        public int RestManaPct
        {
            get => _restManaPct;
            set
            {
                // As with the health threshold, any int is stored without clamping.
                if (_restManaPct == value)
                {
                    return;
                }

                _restManaPct = value;
                OnPropertyChanged(nameof(RestManaPct));
            }
        }

        /// <summary>
        ///     自动目标.
        /// </summary>
        [Setting]
        [DefaultValue(false)]
        public bool UseAutoTargeting
        {
            // Independent of AutoTargetSelection; the mode keeps its stored value whether or not
            // this flag is on.
            get => _useAutoTargeting;
            set
            {
                if (_useAutoTargeting == value)
                {
                    return;
                }

                _useAutoTargeting = value;
                OnPropertyChanged(nameof(UseAutoTargeting));
            }
        }


        [Setting]
        [DefaultValue(false)]
        public bool UseStickyTargeting
        {
            // Starts off, like UseAutoTargeting, and can be toggled without touching the selection
            // mode.
            get => _useStickyTargeting;
            set
            {
                if (_useStickyTargeting == value)
                {
                    return;
                }

                _useStickyTargeting = value;
                OnPropertyChanged(nameof(UseStickyTargeting));
            }
        }

        [Setting]
        [DefaultValue(3)]
        public int UseAutoTargeFrequency
        {
            get => _useAutoTargeFrequency;
            set
            {
                // Defaults to 3 and is stored as given, including zero or negative values.
                if (_useAutoTargeFrequency == value)
                {
                    return;
                }

                _useAutoTargeFrequency = value;
                OnPropertyChanged(nameof(UseAutoTargeFrequency));
            }
        }


        /// <summary>
        ///     Gets or sets the automatic target selection.
        /// </summary>
        /// <value>The automatic target selection.</value>
        [Setting]
        [DefaultValue(AutoTargetSelection.无)]
        public AutoTargetSelection AutoTargetSelection
        {
            get => _autoTargetSelection;
            set
            {
                // The equality check matters for the command: a cycle step that lands on the
                // current value raises nothing.
                if (_autoTargetSelection == value)
                {
                    return;
                }

                _autoTargetSelection = value;
                // Also announces the command property so bindings read it again. Because that
                // getter builds a new DelegateCommand on every read, each re-read yields a fresh
                // command object.
                OnPropertyChanged(nameof(ChangeAutoTargetSelectionCommand));
                OnPropertyChanged(nameof(AutoTargetSelection));
            }
        }

        /// <summary>
        /// JsonIgnore keeps the command out of the saved file; only the AutoTargetSelection value
        /// is persisted.
        /// </summary>
        [JsonIgnore]
        public ICommand ChangeAutoTargetSelectionCommand => new DelegateCommand(ChangeAutoTargetSelection);

        /// <summary>
        /// Steps the mode once per call. A non-tank goes 无, 距离最近的目标, 战斗中当前血量最低, 当前血量最低, 战斗中总血量最低,
        /// 总血量最低, 战斗中当前血量最高, 当前血量最高, 战斗中总血量最高, 总血量最高, MT的目标, then back to 无. A tank skips every 战斗中
        /// step and MT的目标, going 无, 距离最近的目标, 当前血量最低, 总血量最低, 当前血量最高, 总血量最高, 无.
        /// </summary>
        private void ChangeAutoTargetSelection()
        {
            // A value with no case below leaves the setting unchanged.
            switch (AutoTargetSelection)
            {
                case AutoTargetSelection.无:
                    AutoTargetSelection = AutoTargetSelection.距离最近的目标;
                    break;
                case AutoTargetSelection.距离最近的目标:
                    AutoTargetSelection = AutoTargetSelection.战斗中当前血量最低;
                    // For a tank, the in-combat value assigned just above is overwritten. The
                    // setter therefore runs twice, and listeners see two changes in a row: first
                    // to 战斗中当前血量最低, then to 当前血量最低.
                    if (Helpers.IsTank(Me))
                    {
                        AutoTargetSelection = AutoTargetSelection.当前血量最低;
                    }
                   
                    break;
                case AutoTargetSelection.战斗中当前血量最低:
                    // Only a non-tank normally reaches this case, since a tank jumps past it. If a
                    // tank is already on this value, the tank check does not run and the step
                    // still goes to 当前血量最低.
                    AutoTargetSelection = AutoTargetSelection.当前血量最低;
                    break;
                case AutoTargetSelection.当前血量最低:
                    AutoTargetSelection = AutoTargetSelection.战斗中总血量最低;
                    // Same double assignment as above: a tank briefly passes through 战斗中总血量最低
                    // before landing on 总血量最低.
                    if (Helpers.IsTank(Me))
                    {
                        AutoTargetSelection = AutoTargetSelection.总血量最低;
                    }
                    break;
                case AutoTargetSelection.战斗中总血量最低:
                    AutoTargetSelection = AutoTargetSelection.总血量最低;
                    break;
                case AutoTargetSelection.总血量最低:
                    AutoTargetSelection = AutoTargetSelection.战斗中当前血量最高;
                    // For a tank, this lands on 当前血量最高 after a brief notification for 战斗中当前血量最高.
                    if (Helpers.IsTank(Me))
                    {
                        AutoTargetSelection = AutoTargetSelection.当前血量最高;
                    }
                    break;
                case AutoTargetSelection.战斗中当前血量最高:
                    AutoTargetSelection = AutoTargetSelection.当前血量最高;
                    break;
                case AutoTargetSelection.当前血量最高:
                    AutoTargetSelection = AutoTargetSelection.战斗中总血量最高;
                    // For a tank, this lands on 总血量最高, skipping 战斗中总血量最高.
                    if (Helpers.IsTank(Me))
                    {
                        AutoTargetSelection = AutoTargetSelection.总血量最高;
                    }
                    break;
                case AutoTargetSelection.战斗中总血量最高:
                    AutoTargetSelection = AutoTargetSelection.总血量最高;
                    break;
                case AutoTargetSelection.总血量最高:
                    AutoTargetSelection = AutoTargetSelection.MT的目标;
                    // Tanks wrap straight back to 无, passing through MT的目标 only for the
                    // overwritten first assignment.
                    if (Helpers.IsTank(Me))
                    {
                        AutoTargetSelection = AutoTargetSelection.无;
                    }
                    break;
                
                case AutoTargetSelection.MT的目标:
                    // Closes the non-tank cycle, so one more command press after this returns to
                    // 无.
                    AutoTargetSelection = AutoTargetSelection.无;
                    break;
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool RandomCastLocations
        {
            get => _randomCastLocations;
            set
            {
                // A plain on/off flag, starting as false.
                if (_randomCastLocations == value)
                {
                    return;
                }

                _randomCastLocations = value;
                OnPropertyChanged(nameof(RandomCastLocations));
            }
        }


        [Setting]
        [DefaultValue(true)]
        public bool IsAutonomous
        {
            get => _isAutonomous;
            set
            {
                // Starts as true, as does IsMoving.
                if (_isAutonomous == value)
                {
                    return;
                }

                _isAutonomous = value;
                OnPropertyChanged(nameof(IsAutonomous));
            }
        }

         [Setting]
        [DefaultValue(true)]
        public bool IsMoving
        {
            get => _isMoving;
            set
            {
                // A plain flag, independent of IsAutonomous.
                if (_isMoving == value)
                {
                    return;
                }

                _isMoving = value;
                OnPropertyChanged(nameof(IsMoving));
            }
        }



        /// <summary>
        ///     自定义AOE
        /// </summary>
        [Setting]
        [DefaultValue(true)]
        public bool CustomAoE
        {
            get => _customAoE;
            set
            {
                // Paired with CustomAoECount; the count is kept when this flag is off.
                if (_customAoE == value)
                {
                    return;
                }

                _customAoE = value;
                OnPropertyChanged(nameof(CustomAoE));
            }
        }

        /// <summary>
        ///     自定义AOE的数量
        /// </summary>
        [Setting]
        [DefaultValue(3)]
        public int CustomAoECount
        {
            get => _customAoECount;
            set
            {
                // Defaults to 3 and accepts any int, including zero or negative values.
                if (_customAoECount == value)
                {
                    return;
                }

                _customAoECount = value;
                OnPropertyChanged(nameof(CustomAoECount));
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool VoicePrompts
        {
            get => _voicePrompts;
            set
            {
                // Starts as false; the setter only stores the value and announces it.
                if (_voicePrompts == value)
                {
                    return;
                }

                _voicePrompts = value;
                OnPropertyChanged(nameof(VoicePrompts));
            }
        }


        [Setting]
        [DefaultValue(false)]
        public bool DisableBossID
        {
            get => _disableBossID;
            set
            {
                // Starts as false. It is stored separately from the Boss thresholds below, which
                // keep their values whichever way it is set.
                if (_disableBossID == value)
                {
                    return;
                }

                _disableBossID = value;
                OnPropertyChanged(nameof(DisableBossID));
            }
        }


        [Setting]
        [DefaultValue(true)]
        public bool EnemyHealthOpt
        {
            get => _enemyHealthOpt;
            set
            {
                // Paired with EnemyHealth, whose default is 30.
                if (_enemyHealthOpt == value)
                {
                    return;
                }

                _enemyHealthOpt = value;
                OnPropertyChanged(nameof(EnemyHealthOpt));
            }
        }

        [Setting]
        [DefaultValue(30)]
        public int EnemyHealth
        {
            get => _enemyHealth;
            set
            {
                // Stored without validation, like the other integer thresholds in this class.
                if (_enemyHealth == value)
                {
                    return;
                }

                _enemyHealth = value;
                OnPropertyChanged(nameof(EnemyHealth));
            }
        }

        [Setting]
        [DefaultValue(100)]
        public int BossHealth
        {
            get => _bossHealth;
            set
            {
                // Defaults to 100 and is stored as given.
                if (_bossHealth == value)
                {
                    return;
                }

                _bossHealth = value;
                OnPropertyChanged(nameof(BossHealth));
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool BossJudgeReach
        {
            get => _bossJudgeReach;
            set
            {
                // Paired with BossReach, whose default is 10.
                if (_bossJudgeReach == value)
                {
                    return;
                }

                _bossJudgeReach = value;
                OnPropertyChanged(nameof(BossJudgeReach));
            }
        }

        [Setting]
        [DefaultValue(10)]
        public int BossReach
        {
            get => _bossReach;
            set
            {
                // Any int is accepted, so zero or negative values are stored unchanged.
                if (_bossReach == value)
                {
                    return;
                }

                _bossReach = value;
                OnPropertyChanged(nameof(BossReach));
            }
        }

        [Setting]
        [DefaultValue(true)]
        public bool BossOutbreak
        {
            get => _bossOutbreak;
            set
            {
                // Paired with BossEmPct, whose default is 10.
                if (_bossOutbreak == value)
                {
                    return;
                }

                _bossOutbreak = value;
                OnPropertyChanged(nameof(BossOutbreak));
            }
        }

        [Setting]
        [DefaultValue(10)]
        public int BossEmPct
        {
            get => _bossEmPct;
            set
            {
                // As with the other percentage settings, the value is not clamped to 0 to 100.
                if (_bossEmPct == value)
                {
                    return;
                }

                _bossEmPct = value;
                OnPropertyChanged(nameof(BossEmPct));
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool EatDpsPotion
        {
            get => _eatDpsPotion;
            set
            {
                // Paired with SelectedDpsPotion; turning this off keeps the selected name.
                if (_eatDpsPotion == value)
                {
                    return;
                }

                _eatDpsPotion = value;
                OnPropertyChanged(nameof(EatDpsPotion));
            }
        }

        [Setting]
        [DefaultValue(null)]
        public string SelectedDpsPotion
        {
            get => _selectedDpsPotion;
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal. Clearing a
                // selection that is already null raises nothing, while changing only the letter
                // case does raise a notification.
                if (string.Equals(_selectedDpsPotion, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedDpsPotion = value;
                OnPropertyChanged(nameof(SelectedDpsPotion));
            }
        }



        [Setting]
        [DefaultValue(false)]
        public bool EatMeal
        {
            get => _eatMeal;
            set
            {
                // Paired with SelectedMeal, which starts as null, meaning nothing is chosen.
                if (_eatMeal == value)
                {
                    return;
                }

                _eatMeal = value;
                OnPropertyChanged(nameof(EatMeal));
            }
        }

        [Setting]
        [DefaultValue(null)]
        public string SelectedMeal
        {
            get => _selectedMeal;
            set
            {
                // Uses the same ordinal, null-tolerant equality as SelectedDpsPotion.
                if (string.Equals(_selectedMeal, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedMeal = value;
                OnPropertyChanged(nameof(SelectedMeal));
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool EatHPPotion
        {
            get => _eatHPPotion;
            set
            {
                // Paired with EatHPPotionPct and HPPotion; each of the three is stored
                // independently.
                if (_eatHPPotion == value)
                {
                    return;
                }

                _eatHPPotion = value;
                OnPropertyChanged(nameof(EatHPPotion));
            }
        }

        [Setting]
        [DefaultValue(70)]
        public int EatHPPotionPct
        {
            get => _eatHPPotionPct;
            set
            {
                // Defaults to 70 and accepts any int without clamping.
                if (_eatHPPotionPct == value)
                {
                    return;
                }

                _eatHPPotionPct = value;
                OnPropertyChanged(nameof(EatHPPotionPct));
            }
        }

        [Setting]
        [DefaultValue(SelectedHPPotion.最好)]
        public SelectedHPPotion HPPotion
        {
            get => _hPPotion;
            set
            {
                // Defaults to the SelectedHPPotion member 最好.
                if (_hPPotion == value)
                {
                    return;
                }

                _hPPotion = value;
                OnPropertyChanged(nameof(HPPotion));
            }
        }

        [Setting]
        [DefaultValue(SelectedTheme.蓝色)]
        public SelectedTheme Theme
        {
            get => _theme;
            set
            {
                // Defaults to the SelectedTheme member 蓝色.
                if (_theme == value)
                {
                    return;
                }

                _theme = value;
                OnPropertyChanged(nameof(Theme));
            }
        }


        [Setting]
        [DefaultValue(false)]
        public bool IgnoreSmart
        {
            get => _ignoreSmart;
            set
            {
                // A plain flag, starting as false.
                if (_ignoreSmart == value)
                {
                    return;
                }

                _ignoreSmart = value;
                OnPropertyChanged(nameof(IgnoreSmart));
            }
        }

        [Setting]
        [DefaultValue(false)]
        public bool DisableDebug
        {
            get => _disableDebug;
            set
            {
                // Starts as false; the setter only stores the value and announces it.
                if (_disableDebug == value)
                {
                    return;
                }

                _disableDebug = value;
                OnPropertyChanged(nameof(DisableDebug));
            }
        }


        /// <summary>
        /// Backing fields for the properties above. Each holds the C# zero value (false, 0, null,
        /// or the enum's zero value) until its property is assigned.
        /// </summary>
        private bool _rotationOverlay;
        private bool _RotationMessages;
        private bool _allOpenerReset;
        private bool _attackers;
        private bool _rescuedelay;
        private int _rescuedelaySec;
        private bool _summonChocobo;
        private bool _chocoboStanceDance;
        private int _chocoboStanceDancePct;
        private Stances _chocoboStance;
        private bool _RestHealth;
        private bool _RestMana;
        private int _restHealthPct;
        private int _restManaPct;
        private bool _useAutoTargeting;
        private bool _useStickyTargeting;
        private int _useAutoTargeFrequency;
        private AutoTargetSelection _autoTargetSelection;
        private bool _randomCastLocations;
        private bool _isAutonomous;
        private bool _isMoving;
        
        private bool _customAoE;
        private int _customAoECount;
        private bool _voicePrompts;
        private bool _disableBossID;
        private bool _enemyHealthOpt;
        private int _enemyHealth;
        private int _bossHealth;
        private bool _bossJudgeReach;
        private int _bossReach;
        private bool _bossOutbreak;
        private int _bossEmPct;
        private bool _eatDpsPotion;
        private string _selectedDpsPotion;
            



        private bool _eatMeal;
        private string _selectedMeal;
        private bool _eatHPPotion;
        private int _eatHPPotionPct;
        private SelectedHPPotion _hPPotion;

        private SelectedTheme _theme;
        
        private bool _ignoreSmart;
        private bool _disableDebug;
        #endregion
    }
}
