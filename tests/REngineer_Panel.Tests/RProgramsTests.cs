/*
 * Checks, with xunit, that the open command stays disabled while no tool is listed, that
 * dropped-file changes notify once per distinct value, and that an empty saved list loads back
 * empty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using REngineer_Panel.Core.Save;
using REngineer_Panel.MVVM.Interface;
using Xunit;

namespace REngineer_Panel.Tests
{
    // RPrograms.Programs and RPrograms.Instance are static, so the tests that use them stay in this
    // one class, which xunit runs one test at a time.
    public class RProgramsTests
    {
        [Fact]
        public void OpenProgram_CannotExecuteWithNoToolListed()
        {
            // Replacing the shared static list with an empty one sets up the no-tool case,
            // whatever earlier tests left in it.
            RPrograms.Programs = new ObservableCollection<DebugProgram>();
            var programs = new RPrograms();

            Assert.False(programs.OpenProgram.CanExecute(null));
            programs.DroppedFile = new FileInfo("dropped.bin");
            // A dropped file on its own must not enable the command.
            Assert.False(programs.OpenProgram.CanExecute(null));
        }

        [Fact]
        public void DroppedFile_RaisesPropertyChangedOnlyWhenItChanges()
        {
            var programs = new RPrograms();
            var raised = new List<string?>();
            programs.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
            var file = new FileInfo("dropped.bin");

            programs.DroppedFile = file;
            // Assigning the same FileInfo instance again is expected to raise nothing, so exactly
            // one name is recorded.
            programs.DroppedFile = file;

            Assert.Equal(new[] { "DroppedFile" }, raised);
        }

        [Fact]
        public void SavedEmptyList_LoadsAsEmptyList()
        {
            SaveManager.SavePrograms(new List<DebugProgram>());

            // The list is saved and then loaded again, so an empty list must come back from the
            // round trip.
            Assert.Empty(SaveManager.LoadPrograms());
        }
    }
}
