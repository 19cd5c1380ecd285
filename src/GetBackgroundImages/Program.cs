/*
 * Copies large landscape images from the first package folder matching the ContentDeliveryManager
 * pattern (its LocalState/Assets directory) into a local Assets folder, adding a .jpg extension.
 * Main finds and prepares the folders, and CopyImages filters and copies.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;

namespace GetBackgroundImages
{
    class Program
    {
        static void Main(string[] args)
        {
            var di = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Packages"));

            // First() throws if no package folder matches the pattern.
            string imageFolder = Path.Combine(di.GetDirectories("Microsoft.Windows.ContentDeliveryManager_*").First().FullName, "LocalState", "Assets");

            // This relative path resolves against the working directory, and the call does nothing
            // if the folder already exists.
            Directory.CreateDirectory("Assets");

            CopyImages(imageFolder, "Assets");

        }

        static void CopyImages(string fromFolder, string toFolder)
        {
            var files = new DirectoryInfo(fromFolder).GetFiles();

            foreach (FileInfo f in files)
            {
                // Files under 102400 bytes are skipped before any image decoding.
                if (f.Length < 1024 * 100) continue;

                using (var image = Image.FromFile(f.FullName))
                {
                    // Only landscape images wider than 1000 pixels are copied; for example,
                    // 1920x1080 is copied but 1080x1920 is not.
                    if (image.Width > 1000 && image.Width > image.Height)
                        File.Copy(f.FullName, Path.Combine(toFolder, f.Name + ".jpg"), overwrite: true);
                }
            }
        }
    }
}
