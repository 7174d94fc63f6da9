/*
 * Code-behind for the Ninja settings panel; its constructor only builds the layout declared in the
 * matching markup.
 */
using ff14bot.Behavior;
using System.Windows;
using System.Windows.Controls;
using HolyWing.ViewModels;

namespace HolyWing.Views.JobControls.Melee
{
    public partial class Ninja : UserControl
    {
        /// <summary>
        /// Ninja Job Settings Page.
        /// </summary>

        public Ninja()
        {
            InitializeComponent();
        }

    }
}
