/*
 * Backs two of the panel's buttons. One lets the user pick an executable, adds it to the shared
 * RPrograms list and saves the list. The other opens a new copy of a given window type as a modal
 * dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using REngineer_Panel.Core.Save;
using REngineer_Panel.MVVM.Extension;
using REngineer_Panel.MVVM.Interface;
using DataFormats = System.Windows.Forms.DataFormats;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using MessageBox = System.Windows.Forms.MessageBox;

namespace REngineer_Panel.MVVM.Commands
{
    public class PanelCommands
    {
        public CBase AddDebugProgram { get; }
        public CBase OpenDialog { get; }
        public PanelCommands()
        {
            AddDebugProgram = new CBase(AddDebug, () => true);
            OpenDialog = new CBase(ShowOpenDialog, () => true);
        }
        public static void AddDebug(object parameter)
        {
            // The WinForms dialog is disposed in the finally block, even if showing it or adding
            // the program throws.
            OpenFileDialog openFileDialog = new();
            openFileDialog.Title = "Add Debug Program";
            openFileDialog.Filter = "Executable (*.exe)|*.exe";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            try
            {
                // Cancelling the dialog adds nothing and shows nothing.
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;
                // CheckFileExists already rejects missing files inside the dialog; this check also
                // catches a file that was removed after the dialog closed.
                if (File.Exists(openFileDialog.FileName))
                {
                    // Windows paths are not case-sensitive, so letter case is ignored here.
                    if (RPrograms.Programs.Any(x => string.Equals(x.FullPath, openFileDialog.FileName,
                            StringComparison.OrdinalIgnoreCase))) return;
                    RPrograms.Programs.Add(new DebugProgram(openFileDialog.FileName));
                    // The whole list is written to settings after each add.
                    SaveManager.SavePrograms(RPrograms.Programs.ToList());
                }
                else
                {
                    MessageBox.Show("Could not add program!");
                }
            }
            finally
            {
                openFileDialog.Dispose();
            }
        }

        public static void ShowOpenDialog(object parameter)
        {
            if (parameter is not Window window) return;
            // A fresh instance of the parameter's window type is shown, not the passed window
            // itself; that type needs a public parameterless constructor or CreateInstance throws.
            if (Activator.CreateInstance(window.GetType()) is Window target)
                target.ShowDialog();
        }
    }
}
