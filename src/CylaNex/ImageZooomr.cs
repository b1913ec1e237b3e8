/*
 * Fetches a random tag-matched photo from Zooomr through the FlickrNet client, set to that service
 * and using the Flickr API key from settings. GetURL counts one-photo pages, draws a random page,
 * searches it, and returns that photo's LargeUrl, or null when the page is empty. Unlike the other
 * sources, GetImage catches nothing, so search, download and decoding errors reach the caller.
 */
using System;
using FlickrNet;
using System.Xml.Serialization;
using System.Drawing;

namespace CylaNex
{
    public class ImageZooomr : Flickr, IImageSource
    {
        public ImageZooomr()
        {
            this.ApiKey = CylaNex.Properties.Settings.Default.APIKeyFlickr;
            CurrentService = SupportedService.Zooomr;
        }

        public Image GetImage()
        {
            string url = GetURL();
            if (String.IsNullOrEmpty(url))
            {
                return null;
            }
            return Image.FromStream(DownloadPicture(url));
        }

        string tags = "";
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

            Photos photos = PhotosSearch(opt);
            Random rnd = new Random();
            // Next excludes its upper bound, so the page is drawn from 1 to TotalPages inclusive.
            opt.Page = rnd.Next(1, Convert.ToInt32(photos.TotalPages) + 1);

            photos = PhotosSearch(opt);
            if (photos.PhotoCollection.Length == 0)
            {
                return null;
            }
            photos.PhotoCollection[0].CurrentService = CurrentService;

            return photos.PhotoCollection[0].LargeUrl;

        }

    }
}
