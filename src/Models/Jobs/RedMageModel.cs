/*
 * Holds the Red Mage routine's ability switches and its one percentage threshold in a single
 * shared object, whose file path is fixed in the private constructor. Every property follows one
 * pattern: the setter compares the new value with the backing field, stores it, then calls the
 * inherited OnPropertyChanged with the property's own name. Routines and any settings view read
 * and write through Instance, so they all see the same values.
 */
using ff14bot.Helpers;
using HolyWing.Models.Roles;
using System.Configuration;
using System.ComponentModel;

#nullable enable
namespace HolyWing.Models.Jobs
{
  public class RedMageModel : CasterSettings, IRoutineSettings
  {
    /// <summary>
    /// Created eagerly when the type is first used. Because the constructor is private, the public
    /// setter can only be given this same object, a reference obtained from Instance, or null.
    /// </summary>
    public static RedMageModel Instance { get; set; } = new RedMageModel();
    /// <summary>
    /// Backing fields start at the values the DefaultValue attributes on the properties name;
    /// the base applies them through the properties when the object is built.
    /// </summary>
    private bool _enchantedReprise;
    private bool _contreSixte;
    private bool _corpsACorps;
    private bool _displacement;
    private bool _engagement;
    private bool _acceleration;
    private bool _embolden;
    private bool _manafication;
    private bool _vercure;
    private int _vercurePct;
    private bool _verraise;
    private bool _verraiseAll;
    private bool _opener;
    private bool _potion;

    [Setting]
    [DefaultValue(true)]
    public bool EnchantedReprise
    {
      get => this._enchantedReprise;
      set
      {
        // Returning early on an equal value means no change notification fires, so writing true to
        // a switch that is already true is silent.
        if (this._enchantedReprise == value)
          return;
        // The field is stored before notifying, so any listener that reads EnchantedReprise back
        // sees the new value.
        this._enchantedReprise = value;
        this.OnPropertyChanged(nameof (EnchantedReprise));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool ContreSixte
    {
      get => this._contreSixte;
      set
      {
        if (this._contreSixte == value)
          return;
        this._contreSixte = value;
        this.OnPropertyChanged(nameof (ContreSixte));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool CorpsACorps
    {
      get => this._corpsACorps;
      set
      {
        if (this._corpsACorps == value)
          return;
        this._corpsACorps = value;
        this.OnPropertyChanged(nameof (CorpsACorps));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool Displacement
    {
      get => this._displacement;
      set
      {
        if (this._displacement == value)
          return;
        this._displacement = value;
        this.OnPropertyChanged(nameof (Displacement));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Engagement
    {
      get => this._engagement;
      set
      {
        if (this._engagement == value)
          return;
        this._engagement = value;
        this.OnPropertyChanged(nameof (Engagement));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Acceleration
    {
      get => this._acceleration;
      set
      {
        if (this._acceleration == value)
          return;
        this._acceleration = value;
        this.OnPropertyChanged(nameof (Acceleration));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Embolden
    {
      get => this._embolden;
      set
      {
        if (this._embolden == value)
          return;
        this._embolden = value;
        this.OnPropertyChanged(nameof (Embolden));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Manafication
    {
      get => this._manafication;
      set
      {
        if (this._manafication == value)
          return;
        this._manafication = value;
        this.OnPropertyChanged(nameof (Manafication));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Vercure
    {
      get => this._vercure;
      set
      {
        if (this._vercure == value)
          return;
        this._vercure = value;
        this.OnPropertyChanged(nameof (Vercure));
      }
    }

    /// <summary>
    /// No range check is applied: any int, such as 150 or -5, is stored and announced exactly as
    /// given.
    /// </summary>
    [Setting]
    [DefaultValue(40)]
    public int VercurePct
    {
      get => this._vercurePct;
      set
      {
        if (this._vercurePct == value)
          return;
        this._vercurePct = value;
        this.OnPropertyChanged(nameof (VercurePct));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Verraise
    {
      get => this._verraise;
      set
      {
        if (this._verraise == value)
          return;
        this._verraise = value;
        this.OnPropertyChanged(nameof (Verraise));
      }
    }

    /// <summary>
    /// Kept as a separate switch from Verraise, with its own field and notification; nothing here
    /// ties the two together, so each can be on or off independently.
    /// </summary>
    [Setting]
    [DefaultValue(true)]
    public bool VerraiseAll
    {
      get => this._verraiseAll;
      set
      {
        if (this._verraiseAll == value)
          return;
        this._verraiseAll = value;
        this.OnPropertyChanged(nameof (VerraiseAll));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool Opener
    {
      get => this._opener;
      set
      {
        if (this._opener == value)
          return;
        this._opener = value;
        this.OnPropertyChanged(nameof (Opener));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool Potion
    {
      get => this._potion;
      set
      {
        if (this._potion == value)
          return;
        this._potion = value;
        this.OnPropertyChanged(nameof (Potion));
      }
    }

    /// <summary>
    /// The path joins RebornBuddy's per-character settings directory with a fixed relative name.
    /// Each character therefore gets its own copy, and this job's file never shares a name with
    /// another job's.
    /// </summary>
    private RedMageModel()
      : base(JsonSettings.CharacterSettingsDirectory + "/HolyWing/RedMageModel.json")
    {
    }
  }
}
