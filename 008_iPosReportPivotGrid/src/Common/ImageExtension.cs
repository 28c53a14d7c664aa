/*
 * Loads a named image from the ToolBarPIC folder under the application's startup directory,
 * returning null when the file is missing.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace iPosReportPivotGrid.Common
{
    public static class ImageExtension
    {
        public static Image GetImage(string picName)
        {
            string path = Path.Combine("ToolBarPIC", picName);
            string fullpath = Path.Combine(Application.StartupPath, path);
            if (!File.Exists(fullpath))
                return null;
            Image img = Image.FromFile(fullpath);
            return img;
        }

    }
}
