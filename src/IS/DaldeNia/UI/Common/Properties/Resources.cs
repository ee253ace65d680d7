using System.Drawing;

namespace IS.DaldeNia.UI.Common.Properties
{
    /// <summary>Pictures of the common controls, drawn once when first asked for.</summary>
    public static class Resources
    {
        private static Bitmap _imageControlNo;
        private static Bitmap _imageControlYes;

        /// <summary>Photocopy button of a record without images: an empty sheet.</summary>
        public static Bitmap image_control_no
        {
            get { return _imageControlNo ?? (_imageControlNo = DrawSheet(false)); }
        }

        /// <summary>Photocopy button of a record with images: a sheet with a picture.</summary>
        public static Bitmap image_control_yes
        {
            get { return _imageControlYes ?? (_imageControlYes = DrawSheet(true)); }
        }

        private static Bitmap DrawSheet(bool withImage)
        {
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(Brushes.White, 2, 1, 11, 14);
                g.DrawRectangle(Pens.Gray, 2, 1, 11, 14);
                if (withImage)
                {
                    g.FillRectangle(Brushes.SteelBlue, 4, 4, 7, 5);
                    g.FillRectangle(Brushes.ForestGreen, 4, 9, 7, 3);
                }
            }
            return bitmap;
        }
    }
}
