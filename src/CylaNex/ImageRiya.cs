/*
 * Returns a random tag-matched photo from Riya, through the RiyaNet client this class extends. The
 * photo comes from up to four searches: public photos, plus, once signed in, the user's private
 * photos, friends' private photos, and the user's public photos shared with friends. GetURL signs
 * in with Login and Password when needed, and runs a one-photo probe search for each enabled
 * category. It then picks a non-empty category, scanning from a random one, repeats that search on
 * a random page and returns the photo's OriginalUrl. GetImage downloads and decodes that URL,
 * giving null on no URL or any exception.
 */
using System;
using System.Xml.Serialization;
using RiyaNet;
using System.Drawing;

namespace CylaNex
{
    public class ImageRiya: Riya, IImageSource
    {
        public ImageRiya()
        {
            ApiKey = CylaNex.Properties.Settings.Default.APIKeyRiya;
            CurrentService = SupportedService.Riya;
            
        }

        /// <summary>
        /// Holds the Auth returned by sign-in. GetURL decides whether to sign in from the base
        /// IsAuthenticated, not from this field.
        /// </summary>
        Auth authentication;

        bool usePublic = true;
        [XmlAttribute()]
        public bool UsePublic
        {
            get
            {
                return usePublic;
            }
            set
            {
                usePublic = value;
            }
        }
        bool usePrivate = false;
        [XmlAttribute()]
        public bool UsePrivate
        {
            get
            {
                return usePrivate;
            }
            set
            {
                usePrivate = value;
            }
        }
        bool useFriend = false;
        [XmlAttribute()]
        public bool UseFriend
        {
            get
            {
                return useFriend;
            }
            set
            {
                useFriend = value;
            }
        }
        bool useMyPublic = false;
        [XmlAttribute()]
        public bool UseMyPublic
        {
            get
            {
                return useMyPublic;
            }
            set
            {
                useMyPublic = value;
            }
        }

        #region Авторизация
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
        string login = "";
        [XmlAttribute()]
        public string Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }
        #endregion

        string tags = "";
        [XmlAttribute()]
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

        public Image GetImage()
        {
            try
            {
                string url = GetURL();
                if (String.IsNullOrEmpty(url))
                {
                    return null;
                }
                return Image.FromStream(DownloadPicture(url));
            }
            catch (Exception)
            {
                return null;
            }
        }

        string GetURL()
        {
            // Sign-in is tried only with a non-empty login and password. A failure throws out of
            // GetURL, and GetImage then returns null.
            if (!IsAuthenticated && login != string.Empty && password != string.Empty)
            {
                authentication = base.AuthGetToken(login, password);
            }

            PhotoSearchOptions opt = new PhotoSearchOptions();
            opt.PerPage = 1;
            opt.Page = 1;
            opt.Tags = tags;

            // Slots 0 to 3 hold the results for public, my private, friends' private and my
            // public-with-friends photos. A slot stays null when its flag is off, or, for slots 1
            // to 3, when not authenticated.
            Photos[] photos = new Photos[4];

            // Each probe asks for page 1 at one photo per page, so TotalPhotos / PerPage is that
            // category's match count and also its page count.
            if (UsePublic)
            {
                photos[0] = PhotosSearchPublic(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn);
            }
            if (UsePrivate && IsAuthenticated)
            {
                photos[1] = PhotosSearchPrivate(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn, PhotoSearchExtras.MyPrivate);
            }
            if (UseFriend && IsAuthenticated)
            {
                photos[2] = PhotosSearchPrivate(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn, PhotoSearchExtras.FriendsPrivate);
            }
            if (UseMyPublic && IsAuthenticated)
            {
                photos[3] = PhotosSearchPrivate(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn, PhotoSearchExtras.MyPublicWithFriend);
            }
            Random rnd = new Random();
            // i is the random slot, 0 to 3, where the scan starts, so no category is always tried
            // first.
            int i = rnd.Next(4);
            bool firstStep = true;
            int k = 0;
            // Scans the slots cyclically from i and stops at the first non-null slot with at least
            // one photo. firstStep lets slot i be tested before the k != i check can end the loop.
            // Example: i = 2, slots 2 and 3 empty, slot 0 with 12 photos; k goes 2, 3, 0 and stops
            // at 0. If no slot qualifies, k wraps back to i.
            for (k = i; (firstStep || k != i) && (photos[k] == null || (Convert.ToInt32(photos[k].TotalPhotos / opt.PerPage) == 0)); firstStep = false, k = ++k % 4) ;
            // k == i alone cannot tell "nothing found" from "slot i has photos", so the count is
            // checked again. When every slot is null, reading photos[k] here throws, and GetImage
            // turns that into null.
            if (k == i && Convert.ToInt32(photos[k].TotalPhotos / opt.PerPage) == 0)
            {
                return null;
            }

            // Draws a page from 1 to the match count inclusive. With 12 matches at one per page,
            // that is pages 1 to 12.
            opt.Page = rnd.Next(1, Convert.ToInt32(photos[k].TotalPhotos / opt.PerPage) + 1);

            Photos photosSelected = null;
            // Repeats slot k's search with the same filters, so the drawn page number applies to
            // the same result set that was counted.
            switch (k)
            {
                case 0:
                    photosSelected = PhotosSearchPublic(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn);
                    break;
                case 1:
                    photosSelected = PhotosSearchPrivate(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn, PhotoSearchExtras.MyPrivate);
                    break;
                case 2:
                    photosSelected = PhotosSearchPrivate(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn, PhotoSearchExtras.FriendsPrivate);
                    break;
                case 3:
                    photosSelected = PhotosSearchPrivate(null, null, null, tags, null, DateTime.MinValue, opt.PerPage, opt.Page, PhotoSearchSortOrder.RelevantIn, PhotoSearchExtras.MyPublicWithFriend);
                    break;
            }
            // Returns OriginalUrl, while the Flickr-based sources return LargeUrl.
            return photosSelected.PhotoCollection[0].OriginalUrl;
        }

    }
}
