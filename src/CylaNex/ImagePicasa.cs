/*
 * Picks a random picture from a random album of a Picasa Web account, through the Mono.Google
 * connection this class extends. GetURL signs in once with Username and Password when both are
 * set. It then lists the albums, draws one album and then one picture in it, and returns that
 * picture's URL. It returns an empty string instead when there is no album or the drawn album is
 * empty. GetImage downloads that URL through the connection and decodes it. It returns null when
 * there is no URL or anything throws.
 */
using System;
using System.Drawing;
using Mono.Google;
using Mono.Google.Picasa;
using System.Xml.Serialization;

namespace CylaNex
{
    public class ImagePicasa : GoogleConnection, IImageSource
    {
        public ImagePicasa()
            : base(Mono.Google.GoogleService.Picasa)
        {
        }
        bool isAuthenticated = false;

        public Image GetImage()
        {
            try
            {
                string url = GetURL();
                if (string.IsNullOrEmpty(url))
                {
                    return null;
                }
                return Image.FromStream(DownloadToStream(url));
            }
            catch (Exception)
            {
                return null;
            }
        }

        string GetURL()
        {
            // isAuthenticated is set only after Authenticate returns. A failed sign-in throws out
            // to GetImage, and sign-in is tried again on the next call.
            if (!isAuthenticated && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                Authenticate(username, password);
                isAuthenticated = true;
            }

            PicasaWeb picasa = new PicasaWeb(this);

            PicasaAlbumCollection albums = picasa.GetAlbums();
            int albums_count=albums.Count;
            Random rnd=new Random();
            // No albums, or a drawn album with zero pictures, ends in the empty string below; no
            // other album is tried.
            if (albums_count > 0)
            {
                int i = rnd.Next(albums_count);
                int picturescount=albums[i].PicturesCount;
                if (picturescount > 0)
                {
                    PicasaPictureCollection pics = albums[i].GetPictures();
                    // j is drawn against the album's PicturesCount. If the fetched collection is
                    // shorter, indexing throws and GetImage returns null.
                    int j = rnd.Next(picturescount);
                    return pics[j].ImageURL;
                }
            }
            return string.Empty;
        }

        string username = "";
        [XmlAttribute()]
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }
        string password = "";
        [XmlAttribute()]
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
    }
}
