/*
 * Exception raised for a failed file upload.
 */
using System;

namespace midaRex.Pos.Synchronization.FileUpload
{
    public class FileUploadException : Exception
    {
        public FileUploadException(string message)
            : base(message)
        {
        }
    }
}
