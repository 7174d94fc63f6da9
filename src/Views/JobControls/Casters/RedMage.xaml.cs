/*
 * Code-behind for the Red Mage settings panel; the constructor only builds the layout from its
 * markup.
 */
using ff14bot.Behavior;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Casters
{
    public partial class RedMage : UserControl
    {
        /// <summary>
        /// RedMage Job Settings Page.
        /// </summary>

        public RedMage()
        {
            InitializeComponent();
        }
    }
}
