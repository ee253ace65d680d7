// Stand-in helper shared by the Office and report stand-ins (no Office type of this name): the folder
// into which a shown, saved or printed document is written as a plain file, from the config file's
// setting PrintOutputFolder (relative to the program's folder, or absolute).
using System;
using System.Configuration;
using System.IO;

namespace Microsoft.Office
{
    public static class PrintOutput
    {
        /// <summary>The output folder; made when missing.</summary>
        public static string Folder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["PrintOutputFolder"];
                if (string.IsNullOrWhiteSpace(folder)) folder = "Printed";
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>A path in the output folder named after the document, not used yet.</summary>
        public static string NewFile(string name, string extension)
        {
            name = string.IsNullOrWhiteSpace(name) ? "Документ" : Path.GetFileNameWithoutExtension(name);
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss");
            string path = Path.Combine(Folder, name + " " + stamp + extension);
            for (int i = 2; File.Exists(path); i++)
                path = Path.Combine(Folder, name + " " + stamp + " (" + i + ")" + extension);
            return path;
        }
    }
}
