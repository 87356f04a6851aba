namespace LorraLia.DependencyServices
{
    /// <summary>
    /// Given by the platform: the full path of a file in the app's own storage.
    /// </summary>
    public interface IFileHelper
    {
        string GetLocalFilePath(string filename);
    }
}
