/*
 * Code-behind for the Scholar settings panel; the constructor only builds the layout from its
 * markup.
 */
using ff14bot.Behavior;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Healers
{
    public partial class Scholar : UserControl
    {
        /// <summary>
        /// Scholar Job Settings Page.
        /// </summary>

        public Scholar()
        {
            InitializeComponent();
        }
    }
}
