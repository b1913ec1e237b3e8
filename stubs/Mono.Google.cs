// Stand-in for the Mono.Google library, with only what CylaNex calls: Picasa Web Albums answer from the
// folder picasa/ of PHOTO_SERVICES (see PhotoServices.cs), where picasa/USER/ALBUM/ holds the pictures of
// USER's album ALBUM. Signing in is a plain stand-in: a user with a folder there is signed in whatever the
// password, any other is refused.
using System;
using System.Collections.Generic;
using System.IO;

namespace Mono.Google
{
    public enum GoogleService
    {
        Picasa
    }

    public class GoogleConnection
    {
        internal string user;

        public GoogleConnection(GoogleService service)
        {
        }

        public void Authenticate(string user, string password)
        {
            if (!Directory.Exists(PhotoServices.Folder("picasa", user)))
            {
                throw new UnauthorizedAccessException("Picasa refuses the user " + user + ".");
            }
            this.user = user;
        }

        public Stream DownloadToStream(string url)
        {
            return PhotoServices.Open(url);
        }
    }
}

namespace Mono.Google.Picasa
{
    public class PicasaWeb
    {
        GoogleConnection connection;

        public PicasaWeb(GoogleConnection connection)
        {
            this.connection = connection;
        }

        public PicasaAlbumCollection GetAlbums()
        {
            if (connection.user == null)
            {
                throw new InvalidOperationException("Picasa wants a signed-in user.");
            }
            string[] folders = Directory.GetDirectories(PhotoServices.Folder("picasa", connection.user));
            Array.Sort(folders, StringComparer.Ordinal);
            PicasaAlbumCollection albums = new PicasaAlbumCollection();
            foreach (string folder in folders)
            {
                albums.Add(new PicasaAlbum(folder));
            }
            return albums;
        }
    }

    public class PicasaAlbumCollection : List<PicasaAlbum>
    {
    }

    public class PicasaAlbum
    {
        PicasaPictureCollection pictures = new PicasaPictureCollection();

        internal PicasaAlbum(string folder)
        {
            foreach (string url in PhotoServices.Pictures(folder))
            {
                pictures.Add(new PicasaPicture(url));
            }
        }

        public int PicturesCount
        {
            get
            {
                return pictures.Count;
            }
        }

        public PicasaPictureCollection GetPictures()
        {
            return pictures;
        }
    }

    public class PicasaPictureCollection : List<PicasaPicture>
    {
    }

    public class PicasaPicture
    {
        string imageURL;
        public string ImageURL
        {
            get
            {
                return imageURL;
            }
        }

        internal PicasaPicture(string url)
        {
            imageURL = url;
        }
    }
}
