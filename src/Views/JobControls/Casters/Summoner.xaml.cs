/*
 * Code-behind for the Summoner settings panel; the constructor only builds the layout from its
 * markup.
 */
using ff14bot.Behavior;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Casters
{
    public partial class Summoner : UserControl
    {
        /// <summary>
        /// Summoner Job Settings Page.
        /// </summary>

        public Summoner()
        {
            InitializeComponent();
        }
    }
}
