/*
 * Runs Program.Main in this process through an add, remove and wallpaper cycle, checking the exit
 * codes, the list kept in the user settings and the wallpaper written under the test HOME.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace CylaNex.Tests
{
    public class ProgramTests
    {
        // Starts the program as a new process would, with the local list still to load.
        static int Start(params string[] args)
        {
            // The table is static, so without clearing it, rows from an earlier call would outlive
            // the Load that Main does.
            ImageLocal.LocalFiles.Clear();
            return Program.Main(args);
        }

        [Fact]
        public void LocalListIsKeptAndGivesTheWallpaper()
        {
            // An empty DataBase setting makes the list start empty, whatever earlier runs saved.
            Properties.Settings.Default.DataBase = string.Empty;
            string first = Pictures.Draw("local", "first.png", 30);
            string second = Pictures.Draw("local", "second.png", 40);

            Assert.Equal(0, Start("add", first, second));
            Assert.Equal(0, Start("remove", first));
            // Removing a path that is no longer listed fails and gives exit code 1.
            Assert.Equal(1, Start("remove", first));

            LocalImgFilesDB saved = new LocalImgFilesDB();
            saved.ReadXml(new StringReader(new Properties.Settings().DataBase));
            Assert.Equal(new string[] { second }, saved.LocalFiles.Rows.Cast<LocalImgFilesDB.LocalFilesRow>().Select(row => row.Path));

            // Only second.png is left, so the wallpaper must be 40 by 10; .wallpaper holds the
            // path of the bitmap written.
            Assert.Equal(0, Start());
            using (Image wallpaper = Image.FromFile(File.ReadAllText(Path.Combine(Pictures.Root, ".wallpaper")).Trim()))
            {
                Assert.Equal(ImageFormat.Bmp, wallpaper.RawFormat);
                Assert.Equal(new Size(40, 10), wallpaper.Size);
            }
        }
    }
}
