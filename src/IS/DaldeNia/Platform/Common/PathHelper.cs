namespace IS.DaldeNia.Platform.Common
{
    /// <summary>Folder paths.</summary>
    public static class PathHelper
    {
        /// <summary>The path without the '\' or '/' characters at its end ("C:\Out\" gives "C:\Out"; null stays null).</summary>
        public static string RemoveTrailingPathDelimeter(string path)
        {
            return path?.TrimEnd('\\', '/');
        }
    }
}
