/*
 * Code-behind for the Samurai settings panel; the constructor only builds the layout declared in
 * the matching markup.
 */
using HolyWing.Models.Jobs;
using HolyWing.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace HolyWing.Views.JobControls.Melee
{
    public partial class Samurai : UserControl
    {
        /// <summary>
        /// Samurai Job Settings Page.
        /// </summary>

        public Samurai()
        {
            InitializeComponent();
        }
    }
}
