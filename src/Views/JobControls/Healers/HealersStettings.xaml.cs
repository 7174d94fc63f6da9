/*
 * Code-behind for the shared healer settings panel; its constructor only builds the layout
 * declared in the matching markup file.
 */
using HolyWing.Models.Jobs;
using HolyWing.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Healers
{
    public partial class HealersStettings : UserControl
    {
        /// <summary>
        /// HealersStettings Page.
        /// </summary>

        public HealersStettings()
        {
            InitializeComponent();
        }
    }
}
