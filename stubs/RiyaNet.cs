// Stand-in for the RiyaNet library, with only what CylaNex calls: Riya answers from the folder riya/ of
// PHOTO_SERVICES (see PhotoServices.cs): riya/public/ for everyone, riya/LOGIN/private/, riya/LOGIN/friends/
// and riya/LOGIN/mypublic/ for LOGIN signed in. Signing in is a plain stand-in: a login with a folder there
// is signed in whatever the password, any other is refused.
using System;
using System.Collections.Generic;
using System.IO;

namespace RiyaNet
{
    public enum SupportedService
    {
        Riya
    }

    public enum PhotoSearchSortOrder
    {
        RelevantIn
    }

    public enum PhotoSearchExtras
    {
        MyPrivate,
        FriendsPrivate,
        MyPublicWithFriend
    }

    public class Auth
    {
    }

    public class PhotoSearchOptions
    {
        int perPage;
        public int PerPage
        {
            get
            {
                return perPage;
            }
            set
            {
                perPage = value;
            }
        }

        int page;
        public int Page
        {
            get
            {
                return page;
            }
            set
            {
                page = value;
            }
        }

        string tags;
        public string Tags
        {
            get
            {
                return tags;
            }
            set
            {
                tags = value;
            }
        }
    }

    public class Photo
    {
        string originalUrl;
        public string OriginalUrl
        {
            get
            {
                return originalUrl;
            }
        }

        internal Photo(string url)
        {
            originalUrl = url;
        }
    }

    public class Photos
    {
        int totalPhotos;
        public int TotalPhotos
        {
            get
            {
                return totalPhotos;
            }
        }

        Photo[] photoCollection;
        public Photo[] PhotoCollection
        {
            get
            {
                return photoCollection;
            }
        }

        internal Photos(string folder, string tags, int perPage, int page)
        {
            photoCollection = PhotoServices.Search(folder, tags, perPage, page, out totalPhotos).ConvertAll(url => new Photo(url)).ToArray();
        }
    }

    public class Riya
    {
        string apiKey;
        public string ApiKey
        {
            get
            {
                return apiKey;
            }
            set
            {
                apiKey = value;
            }
        }

        SupportedService currentService;
        public SupportedService CurrentService
        {
            get
            {
                return currentService;
            }
            set
            {
                currentService = value;
            }
        }

        string login;
        public bool IsAuthenticated
        {
            get
            {
                return login != null;
            }
        }

        public Auth AuthGetToken(string login, string password)
        {
            if (!Directory.Exists(PhotoServices.Folder("riya", login)))
            {
                throw new UnauthorizedAccessException("Riya refuses the login " + login + ".");
            }
            this.login = login;
            return new Auth();
        }

        /// <summary>
        /// Only tags, perPage and page are used; userId, personId, text, location, minUploadDate
        /// and sortOrder are ignored here, though the real service filters and sorts by them.
        /// </summary>
        public Photos PhotosSearchPublic(string userId, string personId, string text, string tags, string location, DateTime minUploadDate, int perPage, int page, PhotoSearchSortOrder sortOrder)
        {
            return new Photos(PhotoServices.Folder("riya", "public"), tags, perPage, page);
        }

        /// <summary>
        /// Extras picks one folder by its position in the enum: MyPrivate gives private,
        /// FriendsPrivate friends, MyPublicWithFriend mypublic. Without a prior AuthGetToken the
        /// login is null and Path.Combine throws.
        /// </summary>
        public Photos PhotosSearchPrivate(string userId, string personId, string text, string tags, string location, DateTime minUploadDate, int perPage, int page, PhotoSearchSortOrder sortOrder, PhotoSearchExtras extras)
        {
            string[] folders = { "private", "friends", "mypublic" };
            return new Photos(PhotoServices.Folder("riya", login, folders[(int)extras]), tags, perPage, page);
        }

        public Stream DownloadPicture(string url)
        {
            return PhotoServices.Open(url);
        }
    }
}
