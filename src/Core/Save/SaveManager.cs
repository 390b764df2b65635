/*
 * Persists the debug program list as a string collection of full paths in user settings and
 * rebuilds the list from it. PanelCommands and RPrograms save the whole list after each add or
 * remove.
 */
using REngineer_Panel.MVVM.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using REngineer_Panel.Properties;

namespace REngineer_Panel.Core.Save
{
    public class SaveManager
    {
        public static void SavePrograms(List<DebugProgram> pathsCollection)
        {
            StringCollection savePaths = new();
            // Duplicate paths are dropped by exact, case-sensitive string match.
            savePaths.AddRange(pathsCollection.Select(x => x.FullPath).Distinct().ToArray());
            Settings.Default.Programs = savePaths;
            Settings.Default.Save();
            Settings.Default.Reload();
        }

        public static List<DebugProgram> LoadPrograms()
        {
            // A null setting yields an empty list, and paths whose files no longer exist are
            // skipped.
            return Settings.Default.Programs?
                .Cast<string>()
                .Where(File.Exists)
                .Select(x => new DebugProgram(x))
                .Distinct()
                .ToList()
                ?? new List<DebugProgram>();
        }
    }
}
