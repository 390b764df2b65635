/*
 * Main window code-behind. A drop zone accepts dragged files, flags itself through the attached
 * IsDragOver property while files are over it, and passes the first dropped path to
 * RPrograms.Instance.DroppedFile for later launches. On load it sets up a tray icon. Closing the
 * window asks whether to hide it to the tray or exit the process, clicking the icon shows the
 * window again, and activating the window hides the icon.
 */
using REngineer_Panel.MVVM.Interface;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
using IWin32Window = System.Windows.Forms.IWin32Window;
using ToolTipIcon = System.Windows.Forms.ToolTipIcon;
using DragEventHandler = System.Windows.DragEventHandler;
using DragEventArgs = System.Windows.DragEventArgs;
using DragDropEffects = System.Windows.DragDropEffects;
using DataFormats = System.Windows.DataFormats;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace REngineer_Panel
{
    /// <summary>
    /// Attached bool property, false by default, that the drag handlers below set on the drop zone
    /// while files are dragged over it.
    /// </summary>
    public class DragDropHelper
    {
        public static readonly DependencyProperty IsDragOverProperty =
            DependencyProperty.RegisterAttached("IsDragOver",
                typeof(bool), typeof(DragDropHelper), new PropertyMetadata(false));
        public static void SetIsDragOver(DependencyObject element, bool value)
        {
            element.SetValue(IsDragOverProperty, value);
        }
        public static bool GetIsDragOver(DependencyObject element)
        {
            return (bool)element.GetValue(IsDragOverProperty);
        }
    }
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public static System.Drawing.Icon GetIcon
        {
            get
            {
                var stream = Application.GetResourceStream(
                    new Uri("pack://application:,,,/Icon.ico"))?.Stream;
                // Icon.ico ships as a Resource; without it GetResourceStream throws IOException and
                // the window cannot open.
                return stream is not null ? new System.Drawing.Icon(stream) : null!;
            }
        }

        /// <summary>
        /// The icon is created along with the window, so GetIcon runs during construction; it stays
        /// hidden until the user chooses the tray when closing.
        /// </summary>
        public readonly NotifyIcon icon = new()
        {
            Visible = false,
            Icon = GetIcon,
            Text = "REngineer Panel"
        };

        public MainWindow()
        {
            InitializeComponent();
        }
        private void Dropper_DragOver(object sender, DragEventArgs e)
        {
            // Copy is offered only for file drops; any other data gets None, which Dropper_Drop
            // then rejects.
            e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop)
                ? DragDropEffects.Copy
                : DragDropEffects.None;
        }

        private void Dropper_Drop(object sender, DragEventArgs e)
        {
            // The flag is cleared first, so the highlight ends even when the drop is then ignored.
            DragDropHelper.SetIsDragOver((DependencyObject)sender, false);

            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            if ((e.Effects & DragDropEffects.Copy) != DragDropEffects.Copy)
                return;

            if (e.Data.GetData(DataFormats.FileDrop) is not string[] filenames)
                return;

            // Only the first of several dropped files is kept.
            var firstFilename = filenames.FirstOrDefault();

            if (firstFilename == null) return;
#pragma warning disable IDE0074
            // RPrograms.Instance must already exist when a file is dropped.
            RPrograms.Instance.DroppedFile = new FileInfo(firstFilename);
#pragma warning restore IDE0074
        }

        /// <summary>
        /// Subscribes the tray-icon and window handlers; each call adds another set of them.
        /// </summary>
        public void TrayIcon()
        {
            icon.Click += (sender, _) =>
            {
                Show();
            };
            Closing += (s, args) =>
            {
                // Answering Yes cancels the close and hides the window, so the tray icon can
                // restore it later.
                if (MessageBox.Show("Minimize to System Tray?", "REngineer Panel",
                        MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    icon.Visible = true;
                    args.Cancel = true;
                    Hide();
                    // The balloon timeout is 2000 milliseconds.
                    icon.ShowBalloonTip(2000, "REngineer Panel",
                        "REengineer Panel Minimized To System Tray.\nClick Icon to show again", ToolTipIcon.Info);
                }  
                else
                {
                    // Environment.Exit ends the whole process with exit code 0.
                    Environment.Exit(0);
                }
            };

            // Once the window is active again, the tray icon is hidden.
            Activated += (s, _) => icon.Visible = false;
        }

        private void REngineerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The tray handlers are attached when the window finishes loading.
            TrayIcon();
        }

        private void Dropper_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                DragDropHelper.SetIsDragOver((DependencyObject)sender, true);
        }

        private void Dropper_DragLeave(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                DragDropHelper.SetIsDragOver((DependencyObject)sender, false);
        }
    }
}
