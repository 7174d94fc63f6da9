/*
 * Code-behind for the settings window: it opens at the stored window position, and when it closes
 * it keeps the position and saves every settings model.
 */
using HolyWing.ViewModels;
using System;
using System.Windows;

namespace HolyWing.Views
{
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            InitializeComponent();
            // Bindings get a new RaidersSettings instance, but the position is read and written
            // through the type's static BasisSettings, not through this instance.
            DataContext = new RaidersSettings();
            Left = RaidersSettings.BasisSettings.WindowLeft;
            Top = RaidersSettings.BasisSettings.WindowTop;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The position is copied into BasisSettings before the saves below, so
            // BasisSettings.Save writes the position the window closed at.
            RaidersSettings.BasisSettings.WindowLeft = Left;
            RaidersSettings.BasisSettings.WindowTop = Top;

            // Every model is saved on each close, changed or not, in this order. If one Save
            // throws, the saves after it do not run, and that includes BasisSettings with the new
            // position.
            RaidersSettings.PaladinSettings.Save();
            RaidersSettings.WarriorSettings.Save();
            RaidersSettings.DarkKnightSettings.Save();
            RaidersSettings.GunbreakerSettings.Save();
            RaidersSettings.WhiteMageSettings.Save();
            RaidersSettings.ScholarSettings.Save();
            RaidersSettings.AstrologianSettings.Save();
            RaidersSettings.MonkSettings.Save();
            RaidersSettings.DragoonSettings.Save();
            RaidersSettings.NinjaSettings.Save();
            RaidersSettings.SamuraiSettings.Save();
            RaidersSettings.BardSettings.Save();
            RaidersSettings.MachinistSettings.Save();
            RaidersSettings.DancerSettings.Save();
            RaidersSettings.BlackMageSettings.Save();
            RaidersSettings.SummonerSettings.Save();
            RaidersSettings.RedMageSettings.Save();
            RaidersSettings.BlueMageSettings.Save();
            RaidersSettings.BasisSettings.Save();
            RaidersSettings.GlobalHotkey.Save();
            RaidersSettings.AuxiliarySettings.Save();
        }
    }
}
