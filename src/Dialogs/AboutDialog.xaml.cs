/*
 * Code-behind for the About window; it only loads its XAML layout.
 */
using REngineer_Panel.MVVM.Commands;
using System.Windows;
using System.Windows.Controls;

namespace REngineer_Panel.Dialogs
{
    public partial class AboutDialog : Window
    {
        public AboutDialog()
        {
            InitializeComponent();
        }
    }
}
