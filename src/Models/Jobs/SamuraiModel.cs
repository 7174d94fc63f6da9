/*
 * Holds the Samurai routine's ability switches and two integer thresholds in one shared object
 * tied to its own file, using the same pattern as the Red Mage model but deriving from the melee
 * role settings rather than the caster ones. Each setter ignores a write equal to the current
 * value; otherwise it stores the value and raises the inherited change notification under the
 * property's name. Routines reach the object through Instance, so a change made in one place is
 * seen everywhere.
 */
using ff14bot.Helpers;
using HolyWing.Models.Roles;
using System.Configuration;
using System.ComponentModel;

#nullable enable
namespace HolyWing.Models.Jobs
{
  public class SamuraiModel : MeleeSettings, IRoutineSettings
  {
    /// <summary>
    /// Built once on first use of the type; the private constructor means callers cannot create a
    /// second instance with its own file binding.
    /// </summary>
    public static SamuraiModel Instance { get; set; } = new SamuraiModel();
    private bool _higanbana;
    private bool _midare;
    private bool _tenkaTwo;
    private bool _yukikazeAoe;
    /// <summary>
    /// As ints, _midareHP and _mercifulPct hold whole numbers only, so a fractional threshold such
    /// as 20.5 cannot be represented.
    /// </summary>
    private int _midareHP;
    private bool _enpi;
    private bool _gyoten;
    private bool _guren;
    private bool _senei;
    private bool _shoha;
    private bool _meikyo;
    private bool _ikishoten;
    private bool _hagakure;
    private bool _thirdEye;
    private bool _merciful;
    private int _mercifulPct;
    private bool _opener;
    private bool _potion;

    [Setting]
    [DefaultValue(true)]
    public bool Higanbana
    {
      get => this._higanbana;
      set
      {
        if (this._higanbana == value)
          return;
        this._higanbana = value;
        this.OnPropertyChanged(nameof (Higanbana));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Midare
    {
      get => this._midare;
      set
      {
        // Equal writes return before any notification, which also stops a bound view that writes
        // the same value back after being notified from triggering another round.
        if (this._midare == value)
          return;
        // Assigning before notifying guarantees that listeners read Midare's new value.
        this._midare = value;
        this.OnPropertyChanged(nameof (Midare));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool TenkaTwo
    {
      get => this._tenkaTwo;
      set
      {
        if (this._tenkaTwo == value)
          return;
        this._tenkaTwo = value;
        this.OnPropertyChanged(nameof (TenkaTwo));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool YukikazeAoe
    {
      get => this._yukikazeAoe;
      set
      {
        if (this._yukikazeAoe == value)
          return;
        this._yukikazeAoe = value;
        this.OnPropertyChanged(nameof (YukikazeAoe));
      }
    }

    /// <summary>
    /// Stored as given with no bounds: a value of 0 or 200 is accepted, and any check against a
    /// health figure receives it unchanged.
    /// </summary>
    [Setting]
    [DefaultValue(20)]
    public int MidareHP
    {
      get => this._midareHP;
      set
      {
        if (this._midareHP == value)
          return;
        this._midareHP = value;
        this.OnPropertyChanged(nameof (MidareHP));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Enpi
    {
      get => this._enpi;
      set
      {
        if (this._enpi == value)
          return;
        this._enpi = value;
        this.OnPropertyChanged(nameof (Enpi));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool Gyoten
    {
      get => this._gyoten;
      set
      {
        if (this._gyoten == value)
          return;
        this._gyoten = value;
        this.OnPropertyChanged(nameof (Gyoten));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Guren
    {
      get => this._guren;
      set
      {
        if (this._guren == value)
          return;
        this._guren = value;
        this.OnPropertyChanged(nameof (Guren));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Senei
    {
      get => this._senei;
      set
      {
        if (this._senei == value)
          return;
        this._senei = value;
        this.OnPropertyChanged(nameof (Senei));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Shoha
    {
      get => this._shoha;
      set
      {
        if (this._shoha == value)
          return;
        this._shoha = value;
        this.OnPropertyChanged(nameof (Shoha));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Meikyo
    {
      get => this._meikyo;
      set
      {
        if (this._meikyo == value)
          return;
        this._meikyo = value;
        this.OnPropertyChanged(nameof (Meikyo));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Ikishoten
    {
      get => this._ikishoten;
      set
      {
        if (this._ikishoten == value)
          return;
        this._ikishoten = value;
        this.OnPropertyChanged(nameof (Ikishoten));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Hagakure
    {
      get => this._hagakure;
      set
      {
        if (this._hagakure == value)
          return;
        this._hagakure = value;
        this.OnPropertyChanged(nameof (Hagakure));
      }
    }

    [Setting]
    [DefaultValue(false)]
    public bool ThirdEye
    {
      get => this._thirdEye;
      set
      {
        if (this._thirdEye == value)
          return;
        this._thirdEye = value;
        this.OnPropertyChanged(nameof (ThirdEye));
      }
    }

    [Setting]
    [DefaultValue(true)]
    public bool Merciful
    {
      get => this._merciful;
      set
      {
        if (this._merciful == value)
          return;
        this._merciful = value;
        this.OnPropertyChanged(nameof (Merciful));
      }
    }

    /// <summary>
    /// MercifulPct is independent of Merciful. Turning the switch off leaves the stored percentage
    /// untouched, so turning it back on restores the previous threshold.
    /// </summary>
    [Setting]
    [DefaultValue(50)]
    public int MercifulPct
    {
      get => this._mercifulPct;
      set
      {
        if (this._mercifulPct == value)
          return;
        this._mercifulPct = value;
        this.OnPropertyChanged(nameof (MercifulPct));
      }
    }

    /// <summary>
    /// Opener and Potion default to off here, as they do for Red Mage, while most ability switches
    /// default to on.
    /// </summary>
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
    /// Uses the same character settings directory and HolyWing folder as the Red Mage model, with a
    /// file name unique to this job so the two sets never overwrite each other.
    /// </summary>
    private SamuraiModel()
      : base(JsonSettings.CharacterSettingsDirectory + "/HolyWing/SamuraiModel.json")
    {
    }
  }
}
