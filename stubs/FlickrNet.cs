// Stand-in for the FlickrNet library, with only what CylaNex calls: Flickr, 23hq and Zooomr
// answer from the folders flickr/, 23hq/ and zooomr/ of PHOTO_SERVICES (see PhotoServices.cs).
using System.Collections.Generic;
using System.IO;

namespace FlickrNet
{
    public enum SupportedService
    {
        Flickr,
        Zooomr,
        TwentyThreeHQ
    }

    public enum TagMode
    {
        AllTags
    }

    public enum GeoAccuracy
    {
        None
    }

    public class Auth
    {
        string token;
        public string Token
        {
            get
            {
                return token;
            }
            set
            {
                token = value;
            }
        }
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

        TagMode tagMode;
        public TagMode TagMode
        {
            get
            {
                return tagMode;
            }
            set
            {
                tagMode = value;
            }
        }

        GeoAccuracy accuracy;
        public GeoAccuracy Accuracy
        {
            get
            {
                return accuracy;
            }
            set
            {
                accuracy = value;
            }
        }
    }

    public class Photo
    {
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

        string largeUrl;
        public string LargeUrl
        {
            get
            {
                return largeUrl;
            }
        }

        internal Photo(string url)
        {
            largeUrl = url;
        }
    }

    public class Photos
    {
        int totalPages;
        public int TotalPages
        {
            get
            {
                return totalPages;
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

        internal Photos(int totalPages, Photo[] photoCollection)
        {
            this.totalPages = totalPages;
            this.photoCollection = photoCollection;
        }
    }

    public class Flickr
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

        string apiSecret;
        public string ApiSecret
        {
            get
            {
                return apiSecret;
            }
            set
            {
                apiSecret = value;
            }
        }

        string authToken;
        public string AuthToken
        {
            get
            {
                return authToken;
            }
            set
            {
                authToken = value;
            }
        }

        SupportedService currentService = SupportedService.Flickr;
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

        /// <summary>
        /// Answers from local files, unlike FlickrNet, which sends the search to the web service:
        /// TagMode, Accuracy, ApiKey, ApiSecret and AuthToken are ignored here. TotalPages rounds
        /// up, so 5 matches at PerPage 2 give 3 pages.
        /// </summary>
        public Photos PhotosSearch(PhotoSearchOptions options)
        {
            string folder = currentService == SupportedService.TwentyThreeHQ ? "23hq" : currentService.ToString().ToLowerInvariant();
            int total;
            List<string> urls = PhotoServices.Search(PhotoServices.Folder(folder), options.Tags, options.PerPage, options.Page, out total);
            return new Photos((total + options.PerPage - 1) / options.PerPage, urls.ConvertAll(url => new Photo(url)).ToArray());
        }

        /// <summary>
        /// Opens only file URLs, such as the ones this stub's search gives, where FlickrNet
        /// downloads the URL over the web.
        /// </summary>
        public Stream DownloadPicture(string url)
        {
            return PhotoServices.Open(url);
        }
    }
}
