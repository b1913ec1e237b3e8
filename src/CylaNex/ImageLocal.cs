/*
 * Picks a random image from a list of local file paths. The list is held in one static data set
 * shared by every instance. It is persisted as XML text in the DataBase application setting. Add
 * and Remove edit rows keyed by path, Save writes the whole set into the setting, and Load reads
 * it back. GetImage draws only from whatever rows Load and Add have put there.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;


namespace CylaNex
{
    class ImageLocal : IImageSource
    {
        static LocalImgFilesDB localImages = new LocalImgFilesDB();
        public static LocalImgFilesDB LocalFiles
        {
            get
            {
                return localImages;
            }
        }
        
        public Image GetImage()
        {
            Random rnd = new Random();
            try
            {
                // Next(Count) yields 0 to Count-1. With no rows it yields 0, the row lookup
                // throws, and null is returned.
                int i = rnd.Next(localImages.LocalFiles.Rows.Count);
                return new Bitmap(localImages.LocalFiles[i].Path);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public void Add(string path)
        {
            // Stores the full path, the bare file name taken from it, and DateTime.MinValue in the
            // date column.
            localImages.LocalFiles.AddLocalFilesRow(path, System.IO.Path.GetFileName(path), DateTime.MinValue);
        }
        public void Remove(string path)
        {
            localImages.LocalFiles.RemoveLocalFilesRow(localImages.LocalFiles.FindByPath(path));
        }

        public void Save()
        {
            // 500000 is only the builder's starting capacity, and it grows if the XML is longer.
            StringBuilder builder = new StringBuilder(500000);
            XmlWriter writer = XmlWriter.Create(builder);
            localImages.WriteXml(writer);
            // Closing the writer flushes it, so the builder holds the complete XML before it is
            // copied into the setting.
            writer.Close();
            Properties.Settings.Default.DataBase = builder.ToString();
        }
        public void Load()
        {
            try
            {
                String dataBase = Properties.Settings.Default.DataBase;
                StringReader reader = new StringReader(dataBase);
                XmlReader r = XmlReader.Create(reader);
                
                localImages.ReadXml(r);
             }
            catch (Exception)
            {
                try
                {
                    Save();
                }
                catch (Exception) { }
            }
        }
        public ImageLocal()
        {

        }

    }
}
