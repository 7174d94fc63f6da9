/*
 * Code-behind for the Astrologian settings panel, whose constructor just builds the layout from
 * its markup.
 */
using ff14bot.Behavior;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Healers
{
    public partial class Astrologian : UserControl
    {
        /// <summary>
        /// Astrologian Job Settings Page.
        /// </summary>

        public Astrologian()
        {
            InitializeComponent();
        }

    }
}
