/*
 * Code-behind for the Black Mage settings panel; the constructor only builds the layout from its
 * markup.
 */
using ff14bot.Behavior;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Casters
{
    public partial class BlackMage : UserControl
    {
        /// <summary>
        /// BlackMage Job Settings Page.
        /// </summary>

        public BlackMage()
        {
            InitializeComponent();
        }
    }
}
