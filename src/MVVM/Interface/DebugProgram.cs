/*
 * Wraps one executable on disk, reading its path, file info, version info and icon once in the
 * constructor. StartDebugger launches the executable on the file last dropped on the main window.
 * GetBackground derives a contrasting colour from the icon's centre pixel.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;

namespace REngineer_Panel.MVVM.Interface
{
    public class DebugProgram
    {
        public string FullPath { get; }
        public FileInfo DebugInfo { get; }
        public BitmapSource FileIcon { get; }
        public FileVersionInfo FileVersion { get; }
        private readonly Bitmap _image;
        public DebugProgram(string file)
        {
            // For a missing file the constructor returns at once, and every property stays null.
            if (!File.Exists(file)) return;
            FullPath = file;
            DebugInfo = new FileInfo(file);
            FileVersion = FileVersionInfo.GetVersionInfo(file);

            // If the file has no associated icon, FileIcon stays null and _image is not set.
            if (Icon.ExtractAssociatedIcon(file) is not { } image) return;
            
#pragma warning disable CA1416
            _image = image.ToBitmap();
#pragma warning restore CA1416
            FileIcon = ConvertBitmap(_image);
        }
        public void StartDebugger()
        {
            // Nothing starts until a file has been dropped, because the dropped file is the only
            // argument passed.
            var file = RPrograms.Instance?.DroppedFile;
            if (file == null) return;

            // The quotes keep a path that contains spaces as one argument, e.g. C:\My Files\a.bin.
            var processInfo = new ProcessStartInfo(FullPath, $"\"{file.FullName}\"") { WindowStyle = ProcessWindowStyle.Minimized };
            // Only the Process handle is disposed; the started program keeps running.
            Process.Start(processInfo)?.Dispose();
        }
        public string FileName => Path.GetFileNameWithoutExtension(FullPath);
        public string Description => FileVersion?.FileDescription ?? "Unknown";
        public SolidColorBrush GetBackground
        {
            get
            {
                var centerPixel = _image.GetPixel(_image.Width / 2, _image.Height / 2);
                // XOR with 0xFFFFFF inverts red, green and blue and leaves alpha unchanged, and X8
                // formats the result as AARRGGBB. For example, opaque red FFFF0000 becomes
                // FF00FFFF, which is cyan.
                var colorHex = (0xFFFFFF ^ centerPixel.ToArgb()).ToString("X8");
                // FromRgb drops the alpha, so the brush is always opaque.
                return ColorConverter.ConvertFromString("#" + colorHex) is Color color
                    ? new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B))
                    : new SolidColorBrush(Colors.Black);
            }
        }
        private static BitmapImage ConvertBitmap(System.Drawing.Image bitmap)
        {
            MemoryStream stream = new();
            bitmap?.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            BitmapImage bitmapImage = new();
            bitmapImage.BeginInit();
            // Save leaves the stream positioned at its end; rewinding lets the decoder read the
            // PNG from the start.
            stream.Seek(0, SeekOrigin.Begin);
            bitmapImage.StreamSource = stream;
            bitmapImage.EndInit();
            return bitmapImage;
        }
    }
}
