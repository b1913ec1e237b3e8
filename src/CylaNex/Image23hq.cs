/*
 * Fetches a random photo that matches a tag set from 23hq. It does this through the FlickrNet
 * client, which this class extends and points at that service in its constructor. GetImage asks
 * GetURL for a URL, downloads it and decodes it into an Image. An empty URL or any exception
 * becomes null. GetURL searches at one photo per page, so the total page count equals the number
 * of matches, and then it requests a random page. Authorization, UsePrivate, Tags and Frob are
 * serialized as XML, and setting Authorization also sets the client's AuthToken.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using FlickrNet;

namespace CylaNex
{
    public class Image23hq : Flickr, IImageSource
    {
        public Image23hq()
        {
            CurrentService = SupportedService.TwentyThreeHQ;
            this.ApiKey = CylaNex.Properties.Settings.Default.APIKey23hq;
            this.ApiSecret = CylaNex.Properties.Settings.Default.SecretKey23hq;
        }

        /// <summary>
        /// Any exception from the two searches, the download or the decoding ends in null, so
        /// callers must check the result for null.
        /// </summary>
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
                // Keeps the client's token in step with the stored Auth. Setting Authorization to
                // null also sets the token to null.
                AuthToken = (value != null) ? value.Token : null;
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
        string frob = String.Empty;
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

        string GetURL()
        {
            PhotoSearchOptions opt = new PhotoSearchOptions();
            opt.PerPage = 1;
            opt.Tags = tags;
            opt.TagMode = TagMode.AllTags;
            
            Photos photos = PhotosSearch(opt);
            Random rnd = new Random();
            // Random.Next excludes its upper bound, hence the +1, so 40 pages give a draw of 1 to
            // 40. If the first search reports zero pages, the range is 1 to 1, and page 1 comes
            // back empty, which yields null below.
            opt.Page = rnd.Next(1, Convert.ToInt32(photos.TotalPages) + 1);

            photos = PhotosSearch(opt);
            if (photos.PhotoCollection.Length == 0)
            {
                return null;
            }
            // Copies the client's service onto the photo before its LargeUrl is read.
            photos.PhotoCollection[0].CurrentService = CurrentService;

            return photos.PhotoCollection[0].LargeUrl;
        }
    }
}
