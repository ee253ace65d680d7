using System;
using System.Drawing;
using System.IO;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>The pictures of the bar's commands.</summary>
    public static class BarIconHelper
    {
        /// <summary>
        /// The picture at the path ("/Images/Icons32/printer_32.png") under the program's folder;
        /// null when there is no such file (the command is shown by its caption).
        /// </summary>
        public static Image GetGlyph(string path)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('/', '\\'));
            return File.Exists(file) ? Image.FromFile(file) : null;
        }
    }
}
