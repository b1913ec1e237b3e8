/*
 * Checks each service wrapper against the test picture folders. A search by tag must give only the
 * matching pictures, and every one of them, over 20 calls, and null when no picture matches.
 * Riya's private pictures and Picasa's albums come only to a signed-in user.
 */
using System;
using Xunit;

namespace CylaNex.Tests
{
    public class ServiceTests
    {
        [Theory]
        [InlineData(typeof(ImageFlickr), "flickr")]
        [InlineData(typeof(Image23hq), "23hq")]
        [InlineData(typeof(ImageZooomr), "zooomr")]
        public void FlickrServicesGivePicturesWithAllTheTagsAndNoneForATagThatNoneHas(Type type, string folder)
        {
            Pictures.Draw(folder, "sunset-beach.png", 30);
            // Names are lowercased and split on underscores and other non-word characters, so
            // Sunset_sea matches sunset, while forest (50) never matches.
            Pictures.Draw(folder, "Sunset_sea.png", 40);
            Pictures.Draw(folder, "forest.png", 50);
            IImageSource source = (IImageSource)Activator.CreateInstance(type);
            // The three types are set by reflection through their common Tags property.
            type.GetProperty("Tags").SetValue(source, "sunset");

            // The set must be exactly 30 and 40, so no call may give nothing (0) or the 50-wide
            // forest.
            Assert.Equal(new int[] { 30, 40 }, Pictures.Widths(source));

            type.GetProperty("Tags").SetValue(source, "mountain");
            Assert.Null(source.GetImage());
        }

        [Fact]
        public void RiyaGivesPublicPicturesAndTheSignedInLoginsPrivateOnes()
        {
            Pictures.Draw("riya/public", "sunset-beach.png", 30);
            Pictures.Draw("riya/public", "sunset-sea.png", 40);
            Pictures.Draw("riya/public", "forest.png", 50);
            // This picture sits only in ann's private folder, so the public search must not give
            // 60.
            Pictures.Draw("riya/ann/private", "sunset.png", 60);
            ImageRiya riya = new ImageRiya();
            riya.Tags = "sunset";
            Assert.Equal(new int[] { 30, 40 }, Pictures.Widths(riya));

            // Signing in succeeds because riya/ann exists; the password is not checked.
            riya.Login = "ann";
            riya.Password = "x";
            riya.UsePublic = false;
            riya.UsePrivate = true;
            Assert.Equal(new int[] { 60 }, Pictures.Widths(riya));

            // With no login, the private search cannot run, and GetImage must give null rather
            // than throw.
            ImageRiya nobody = new ImageRiya();
            nobody.UsePublic = false;
            nobody.UsePrivate = true;
            Assert.Null(nobody.GetImage());
        }

        [Fact]
        public void PicasaGivesPicturesOfEveryAlbumOfTheSignedInUser()
        {
            Pictures.Draw("picasa/bob/holiday", "beach.png", 30);
            Pictures.Draw("picasa/bob/home", "garden.png", 40);
            ImagePicasa picasa = new ImagePicasa();
            picasa.Username = "bob";
            picasa.Password = "x";
            Assert.Equal(new int[] { 30, 40 }, Pictures.Widths(picasa));

            // With no user name set, signing in fails, and GetImage gives null.
            Assert.Null(new ImagePicasa().GetImage());
        }
    }
}
