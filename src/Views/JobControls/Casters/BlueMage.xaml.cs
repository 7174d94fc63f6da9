/*
 * Code-behind for the Blue Mage settings panel; the constructor only builds the layout from its
 * markup.
 */
using ff14bot.Behavior;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Casters
{
    public partial class BlueMage : UserControl
    {
        /// <summary>
        /// BlueMage Job Settings Page.
        /// </summary>

        public BlueMage()
        {
            InitializeComponent();
        }
    }
}
