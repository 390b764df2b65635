using REngineer_Panel.MVVM.Extension;
using System.Diagnostics;

namespace REngineer_Panel.MVVM.About.Commands
{
    public class AboutCommands
    {
        public CBase OpenLink { get; }

        public AboutCommands()
        {
            OpenLink = new CBase(LinkOpen, () => true);
        }

        private static void LinkOpen(object parameter)
        {
            if (parameter is not string target) return;
            // Any string is handed to the shell, which opens it with its associated handler;
            // UseShellExecute is false by default on .NET, so it is set here.
            Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
        }
    }
}
