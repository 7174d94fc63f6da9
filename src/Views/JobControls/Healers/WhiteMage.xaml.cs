/*
 * Code-behind for the White Mage settings panel; the constructor only builds the layout from its
 * markup.
 */
using ff14bot.Behavior;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Healers
{
    public partial class WhiteMage : UserControl
    {
        /// <summary>
        /// WhiteMage Job Settings Page.
        /// </summary>

        public WhiteMage()
        {
            InitializeComponent();
        }
    }
}
