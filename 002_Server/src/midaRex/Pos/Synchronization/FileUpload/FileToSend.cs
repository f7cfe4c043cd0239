/*
 * A file ready for upload: its name and all its bytes, held in memory.
 */
namespace midaRex.Pos.Synchronization.FileUpload
{
    public class FileToSend
    {
        public FileToSend(string name, byte[] content)
        {
            Name = name;
            Content = content;
        }

        public string Name { get; }
        public byte[] Content { get; }
        /// <summary>
        /// Equals the array length; a null content throws here.
        /// </summary>
        public long SizeInBytes => Content.Length;
    }
}
