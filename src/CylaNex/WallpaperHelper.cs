/*
 * Sets the Windows desktop wallpaper. It converts an image, given as a file name, a stream or an
 * in-memory Image, to BMP at one fixed path in the Internet cache folder. It then passes that path
 * to SystemParametersInfo. Every overload writes the same temporary file, so each call replaces
 * the previous wallpaper file.
 */
using System;
using System.Runtime.InteropServices;

namespace CylaNex
{
    internal static class WallpaperHelper
    {
        /// <summary>
        /// The action code for setting the desktop wallpaper. The path goes in pvParam, and uiParam
        /// is passed as 0.
        /// </summary>
        static uint SPI_SETDESKWALLPAPER = 20;
        static uint SPIF_UPDATEINIFILE = 0x01; // Writes the new system-wide parameter setting to the user profile.
        static uint SPIF_SENDWININICHANGE = 0x02; // Broadcasts the WM_SETTINGCHANGE message to all top-level windows in the system after updating the user profile.

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, string pvParam, UInt32 fWinIni);

        /// <summary>
        /// The Internet cache folder plus a fixed file name, computed once when the class is first
        /// used.
        /// </summary>
        static string PathToTmpImageFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache) + "\\MWallTMP.bmp";

        static void ChangeWallpaperBmp(string pathBMP)
        {
            // Passes both flags combined (0x03). The int result is not read.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, pathBMP, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        public static void ChangeWallpaper(string FileName)
        {
            //В бмп загрузить
            System.Drawing.Image img = System.Drawing.Image.FromFile(FileName);
            // The source image is disposed right after saving, which releases the file FromFile
            // opened before the wallpaper is set.
            img.Save(PathToTmpImageFile, System.Drawing.Imaging.ImageFormat.Bmp);
            img.Dispose();
            img = null;
            
            ChangeWallpaperBmp(PathToTmpImageFile);
        }

        /// <summary>
        /// The caller keeps ownership of img: it is saved here but not disposed.
        /// </summary>
        public static void ChangeWallpaper(System.Drawing.Image img)
        {
            //В бмп загрузить
            img.Save(PathToTmpImageFile, System.Drawing.Imaging.ImageFormat.Bmp);
            
            ChangeWallpaperBmp(PathToTmpImageFile);
        }

        /// <summary>
        /// The stream must be positioned at the image data. It is read here but neither rewound nor
        /// closed.
        /// </summary>
        public static void ChangeWallpaper(System.IO.Stream stream)
        {
            //В бмп загрузить
            System.Drawing.Image img = System.Drawing.Image.FromStream(stream);
            img.Save(PathToTmpImageFile, System.Drawing.Imaging.ImageFormat.Bmp);
            img.Dispose();
            img = null;
            
            ChangeWallpaperBmp(PathToTmpImageFile);
        }
    }
}
