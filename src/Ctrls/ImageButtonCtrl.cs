using System.Drawing;
using System.Windows.Forms;

namespace GaltaTra.Ctrls
{
    /// <summary>
    /// A picture box that shows the image of ImagePathNormal. The font colours, lock and option
    /// icon settings are kept for the designer; this screen does not read them.
    /// </summary>
    public class ImageButtonCtrl : PictureBox
    {
        private string _strImagePathNormal;

        public string ImagePathNormal
        {
            get { return _strImagePathNormal; }
            set
            {
                _strImagePathNormal = value;
                this.Image = ImageResource.GetImage(_strImagePathNormal);
            }
        }

        public Color FontColorNormal { get; set; }
        public Color FontColorMouseOver { get; set; }
        public Color FontColorMouseDown { get; set; }
        public bool IsLock { get; set; }
        public bool OptionIconAutoSize { get; set; }
        public Image OptionIconDisabled { get; set; }
        public Padding StringPadding { get; set; }
    }
}
