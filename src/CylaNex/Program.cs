/*
 * Works as a command-line tool that either edits the saved list of local picture files or sets the
 * desktop wallpaper from an image source. With add or remove, it loads the list, applies each
 * later argument as a full path, saves the list and the user settings, prints the kept paths and
 * returns 0. Otherwise the source is the local list or, when the first argument names an XML file,
 * an object read from that file. A picture from the source becomes the wallpaper; no picture, or
 * any exception that reaches the outer catch, gives 1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CylaNex
{
    public static class Program
    {
        // CylaNex.exe add FILE... | CylaNex.exe remove FILE... | CylaNex.exe [SOURCE.xml]
        public static int Main(string[] args)
        {
            try
            {
                ImageLocal local = new ImageLocal();
                IImageSource source = local;
                if (args.Length > 0 && args[0] != "add" && args[0] != "remove")
                {
                    XmlReader reader = XmlReader.Create(args[0]);
                    reader.MoveToContent();
                    // The type comes from the XML root element's name, so a root of ImageFlickr
                    // gives CylaNex.ImageFlickr; an unknown name throws here and ends in the outer
                    // catch with exit code 1.
                    Type type = Type.GetType("CylaNex." + reader.LocalName, true);
                    source = (IImageSource)new XmlSerializer(type).Deserialize(reader);
                }
                else
                {
                    // The list is loaded before any add or remove, so edits build on the saved
                    // list rather than replacing it.
                    local.Load();
                    if (args.Length > 0)
                    {
                        // Starts at 1 because args[0] is the command; "add" with no files still
                        // saves and prints the list.
                        for (int i = 1; i < args.Length; i++)
                        {
                            if (args[0] == "add")
                            {
                                local.Add(Path.GetFullPath(args[i]));
                            }
                            else
                            {
                                local.Remove(Path.GetFullPath(args[i]));
                            }
                        }
                        local.Save();
                        // The tests read the saved list back from the DataBase setting of a fresh
                        // Settings, so skipping this save would lose the edits.
                        Properties.Settings.Default.Save();
                        // Reads the static table that Load, Add and Remove work on, so it shows
                        // the list as just saved.
                        foreach (LocalImgFilesDB.LocalFilesRow row in ImageLocal.LocalFiles.LocalFiles.Rows)
                        {
                            Console.WriteLine(row.Path);
                        }
                        return 0;
                    }
                }

                // ImageZooomr throws where its download fails; the other sources give null. Either way no picture came.
                Image image = null;
                try
                {
                    image = source.GetImage();
                }
                catch (Exception)
                {
                }
                if (image == null)
                {
                    Console.WriteLine("No picture came.");
                    return 1;
                }
                WallpaperHelper.ChangeWallpaper(image);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
