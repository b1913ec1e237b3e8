/*
 * Fetches a random tag-matched photo from Flickr through FlickrNet, which this class extends,
 * using the API key and secret from application settings. GetImage calls GetURL, downloads the
 * chosen URL and decodes it into an Image. It returns null on an empty URL or any exception.
 * GetURL searches twice: first to learn how many one-photo pages match, then again on a randomly
 * drawn page. Authorization, Frob, UsePrivate, Username, Password and Tags are serialized as XML.
 * Only Tags feeds the search, and setting Authorization updates the client's AuthToken.
 */
using System;
using FlickrNet;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;

namespace CylaNex
{
    public class ImageFlickr : Flickr, IImageSource
    {
        public ImageFlickr()
        {
            this.ApiKey = CylaNex.Properties.Settings.Default.APIKeyFlickr;
            this.ApiSecret = CylaNex.Properties.Settings.Default.SecretKeyFlickr;
        }

        Auth authorization;
        [XmlElement()]
        public Auth Authorization
        {
            get
            {
                return authorization;
            }
            set
            {
                authorization = value;
                // A null Authorization leaves an empty-string token here, where the 23hq source
                // sets null.
                if (value != null)
                {
                    AuthToken = value.Token;
                }
                else
                {
                    AuthToken = string.Empty;
                }
            }
        }

        string frob = string.Empty;
        [XmlAttribute()]
        public string Frob
        {
            get
            {
                return frob;
            }
            set
            {
                frob = value;
            }
        }

        bool usePrivate = false;
        [XmlAttribute()]
        [DefaultValue(false)]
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

        string username = string.Empty;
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
        string password = string.Empty;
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

        /// <summary>
        /// Every failure inside, whether search, download or decode, is swallowed and reported only
        /// as a null image.
        /// </summary>
        public Image GetImage()
        {
            try
            {
                string url = GetURL();
                if (string.IsNullOrEmpty(url))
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

        string tags = string.Empty;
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

        string GetURL()
        {
            PhotoSearchOptions opt = new PhotoSearchOptions();
            opt.PerPage = 1;
            opt.Tags = tags;
            opt.TagMode = TagMode.AllTags;
            // Sets GeoAccuracy.None on the search. The other Flickr-based sources leave Accuracy
            // unset.
            opt.Accuracy = GeoAccuracy.None;
            Photos photos = PhotosSearch(opt);
            Random rnd = new Random();
            // Draws a page from 1 to TotalPages inclusive, because Next excludes its upper bound.
            // For example, 250 matches at one per page give pages 1 to 250.
            opt.Page = rnd.Next(1, Convert.ToInt32(photos.TotalPages) + 1);

            photos = PhotosSearch(opt);
            // A page with no photo, such as page 1 when nothing matched, gives null, which
            // GetImage passes on as a null image.
            if (photos.PhotoCollection.Length == 0)
            {
                return null;
            }

            return photos.PhotoCollection[0].LargeUrl;

        }

    }
}
