/*
 * Gets a string for a URI and request headers; invalidates entries by URI.
 */
using System;
using System.Net;

namespace Brarovo.Common.Deployment.Update
{
    public interface IDownloadCache
    {
        void Invalidate(Uri uri);

        string Get(Uri uri, WebHeaderCollection headers);
    }
}
