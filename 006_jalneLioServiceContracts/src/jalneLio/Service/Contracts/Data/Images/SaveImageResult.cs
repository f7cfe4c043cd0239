/*
 * Holds the two URLs produced by saving an image, the original and its thumbnail, both set only
 * through the constructor.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Images
{
    [DataContract]
    public class SaveImageResult
    {
        public SaveImageResult(string originalUrl, string thumbnailUrl)
        {
            OriginalUrl = originalUrl;
            ThumbnailUrl = thumbnailUrl;
        }

        [DataMember]
        public string OriginalUrl { get; private set; }

        [DataMember]
        public string ThumbnailUrl { get; private set;}
    }
}
