/*
 * Turns fractions of the primary screen's pixel bounds into popup dimensions, either width and
 * height together or width alone.
 */
#region

using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EntityServices.Utilities
{
    public static class PopupFormUtilities
    {
        public static Size GetPopupFormScreenSize(decimal widthRatio, decimal heightRatio)
        {
            var primary = Screen.PrimaryScreen.Bounds;
            var screenWidth = primary.Width;
            var screenHeigth = primary.Height;

            // Convert.ToInt32 rounds the decimal product to the nearest integer, ties to even:
            // 1366 * 0.75 = 1024.5 becomes 1024. Ratios above 1 give sizes larger than the screen.
            var width = Convert.ToInt32(screenWidth * widthRatio);
            var height = Convert.ToInt32(screenHeigth * heightRatio);

            return new Size(width, height);
        }

        public static int GetPopupFormScreenWidth(decimal widthRatio)
        {
            var primary = Screen.PrimaryScreen.Bounds;
            var screenWidth = primary.Width;
            var width = Convert.ToInt32(screenWidth * widthRatio);

            return width;
        }
    }
}
