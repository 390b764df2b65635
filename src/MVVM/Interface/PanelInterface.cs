/*
 * View model for the panel that tracks the selected program's index and notifies bindings when
 * that index changes.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using REngineer_Panel.MVVM.Extension;
using System.Windows;
using REngineer_Panel.MVVM.Commands;
using System.Windows.Forms;
using IWin32Window = System.Windows.Forms.IWin32Window;
using DataFormats = System.Windows.DataFormats;
using System.Windows.Controls;
using REngineer_Panel.Core.Save;
using REngineer_Panel.MVVM.About.Commands;

namespace REngineer_Panel.MVVM.Interface
{
    // Interface
    public class PanelInterface : INotifyPropertyChanged
    {
        // MVVM
        #region GENERICS
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// The lambda reads PropertyChanged when it is invoked rather than when it is built, so
        /// handlers added later are still notified.
        /// </summary>
        private Action<PropertyChangedEventArgs> RaiseChanged() =>
            args => PropertyChanged?.Invoke(this, args);

        #endregion

        private int _selectedprogramindex;

        public int SelectedProgramIndex
        {
            get => _selectedprogramindex;
            // Setting the same index again raises nothing.
            set => this.MutateVerbose(ref _selectedprogramindex, value, RaiseChanged());
        }
    }
}
