/*
 * Holds the shared list of debug programs, loaded from settings when the type is first used,
 * together with the file dropped on the main window. Its commands either launch a chosen program
 * on that file or remove the program from the list and save the list.
 */
using REngineer_Panel.Core.Save;
using REngineer_Panel.MVVM.Commands;
using REngineer_Panel.MVVM.Extension;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace REngineer_Panel.MVVM.Interface
{
    public class RPrograms : INotifyPropertyChanged
    {
        #region GENERICS
        public event PropertyChangedEventHandler? PropertyChanged;
        private Action<PropertyChangedEventArgs> RaiseChanged() =>
            args => PropertyChanged?.Invoke(this, args);

        #endregion

        private FileInfo? _droppedFile;

        /// <summary>
        /// The collection is static, so every instance and PanelCommands share one list.
        /// </summary>
        public static ObservableCollection<DebugProgram> Programs { get; set; } = new(SaveManager.LoadPrograms());
        /// <summary>
        /// Each constructor overwrites this property, so it refers to the latest instance;
        /// DebugProgram and MainWindow reach the dropped file through it.
        /// </summary>
        public static RPrograms? Instance { get; set; }
        public CBase OpenProgram { get; }
        public CBase RemoveProgram { get; }

        /// <summary>
        /// True only when at least one program is listed and a file has been dropped on Instance,
        /// which may be a different object from this one.
        /// </summary>
        public bool CanOpenProgram => Programs is { Count: > 0 } && Instance?.DroppedFile != null;
        public FileInfo? DroppedFile
        {
            get => _droppedFile;
            set => this.MutateVerbose(ref _droppedFile, value, RaiseChanged());
        }
        public RPrograms()
        {
            Instance = this;
            // OpenProgram is built from StartDebugger and a lambda over CanOpenProgram; the lambda
            // reads the current state whenever it is called.
            OpenProgram = new CBase(StartDebugger, () => CanOpenProgram);
            RemoveProgram = new CBase(RemoveDebugProgram, () => Programs != null);
        }
        public static void StartDebugger(object parameter)
        {
            if (parameter is not DebugProgram target) return;
            target.StartDebugger();

        }
        public static void RemoveDebugProgram(object parameter)
        {
            if (parameter is not DebugProgram target || Programs == null) return;
            Programs.Remove(target);
            // The trimmed list replaces the saved one, so a removal persists across restarts.
            SaveManager.SavePrograms(Programs.ToList());
        }
    }
}
