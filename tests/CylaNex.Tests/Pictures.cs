using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CylaNex.Tests
{
    // The tests' own small pictures, in a folder of their own that is HOME and PHOTO_SERVICES as well.
    static class Pictures
    {
        /// <summary>
        /// A new folder for each run, so runs share no pictures and no wallpaper file.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "CylaNex.Tests." + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before the first use of Pictures. Tests must touch Pictures before the sources read
        /// HOME or PHOTO_SERVICES.
        /// </summary>
        static Pictures()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("HOME", Root);
            Environment.SetEnvironmentVariable("PHOTO_SERVICES", Root);
        }

        // Draws a picture of width x 10 pixels as Root/folder/name and gives its path.
        public static string Draw(string folder, string name, int width)
        {
            string path = Path.Combine(Path.Combine(Root, folder), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap bitmap = new Bitmap(width, 10))
            {
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        // The widths of the pictures that 20 calls of GetImage give, 0 for no picture.
        internal static ISet<int> Widths(IImageSource source)
        {
            // A set, so repeats collapse: widths 30, 30 and 40 give {30, 40}.
            SortedSet<int> widths = new SortedSet<int>();
            for (int i = 0; i < 20; i++)
            {
                using (Image image = source.GetImage())
                {
                    // A using over null is allowed and disposes nothing.
                    widths.Add(image == null ? 0 : image.Width);
                }
            }
            return widths;
        }
    }
}
