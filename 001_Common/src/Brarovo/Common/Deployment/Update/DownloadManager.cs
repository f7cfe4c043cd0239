namespace Brarovo.Common.Deployment.Update
{
    /// <summary>Class of the product's updater, used here only as a type.</summary>
    public class DownloadManager
    {
    }
}
