using System.Drawing;
using System.IO;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A stored image (such as a company or receipt logo) decoded for display; Image is null when
    /// the row holds no image bytes.
    /// </summary>
    public class RtImageViewModel : BaseViewModel
    {
        public RtImageViewModel(RtImage item)
        {
            Id = item.Id;
            var bytes = item.ImageData;
            if (bytes != null && bytes.Length > 0)
            {
                using (var stream = new MemoryStream(bytes))
                    Image = new Bitmap(Image.FromStream(stream));
            }
        }

        public long Id { get; set; }
        public Image Image { get; set; }
    }
}
