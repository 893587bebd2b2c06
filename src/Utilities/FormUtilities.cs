/*
 * Sizes an XtraForm to a fraction of the primary screen, with the pixel size taken from
 * PopupFormUtilities, and centres it on that screen.
 */
#region

using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace EntityServices.Utilities
{
    public static class FormUtilities
    {
        public static void SetFormRelativeSize(XtraForm form, decimal widthRatio, decimal heightRatio)
        {
            form.WindowState = FormWindowState.Normal;
            form.Size = PopupFormUtilities.GetPopupFormScreenSize(widthRatio, heightRatio);
            form.StartPosition = FormStartPosition.CenterScreen;

            var primary = Screen.PrimaryScreen.Bounds;
            var screenWidth = primary.Width;
            var screenHeigth = primary.Height;
            // Centring offsets: on a 1920x1080 screen with both ratios at 0.5, the form is
            // 960x540, so left is 480 and top is 270.
            var setLeft = (screenWidth - form.Size.Width) / 2;
            var setTop = (screenHeigth - form.Size.Height) / 2;
            form.Location = new Point(new Size(setLeft, setTop));
        }
    }
}
