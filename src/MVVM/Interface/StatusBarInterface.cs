/*
 * Status bar view model that records its latest instance in a static property and exposes
 * PropertyChanged for bindings.
 */
using System;
using System.ComponentModel;
using System.Windows;
using REngineer_Panel.MVVM.Extension;
using REngineer_Panel.MVVM.Interface;

namespace REngineer_Panel.MVVM.Interface
{
    public class StatusBarInterface : INotifyPropertyChanged
    {
        public static StatusBarInterface Instance { get; set; }

        #region GENERICS
        public event PropertyChangedEventHandler? PropertyChanged;
        private Action<PropertyChangedEventArgs> RaiseChanged() =>
            args => PropertyChanged?.Invoke(this, args);

        #endregion
        /// <summary>
        /// Each construction replaces Instance, so it points at the most recently created status
        /// bar.
        /// </summary>
        public StatusBarInterface() => Instance = this;
    }

}
