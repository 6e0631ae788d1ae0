// Replacement for Infragistics.Win.Appearance and FontData (stubs/Infragistics): image and alignment of
// a button's content, applied to the WinForms button that owns the appearance whenever they change.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class Appearance
    {
        private Image _image;
        private HAlign _textHAlign, _imageHAlign;
        private VAlign _textVAlign, _imageVAlign;
        private ButtonBase _owner;

        public Image Image { get { return _image; } set { _image = value; Apply(); } }
        public HAlign TextHAlign { get { return _textHAlign; } set { _textHAlign = value; Apply(); } }
        public VAlign TextVAlign { get { return _textVAlign; } set { _textVAlign = value; Apply(); } }
        public HAlign ImageHAlign { get { return _imageHAlign; } set { _imageHAlign = value; Apply(); } }
        public VAlign ImageVAlign { get { return _imageVAlign; } set { _imageVAlign = value; Apply(); } }
        public FontData FontData { get; } = new FontData();
        public string ForceApplyResources { get; set; }

        internal ButtonBase Owner
        {
            set { _owner = value; Apply(); }
        }

        private void Apply()
        {
            if (_owner == null)
                return;
            _owner.Image = _image;
            _owner.TextAlign = Align(_owner.TextAlign, _textHAlign, _textVAlign);
            _owner.ImageAlign = Align(_owner.ImageAlign, _imageHAlign, _imageVAlign);
        }

        // ContentAlignment has one bit per cell: bit (column + 4 * row), columns and rows 0..2.
        // Default keeps the button's own column or row.
        private static ContentAlignment Align(ContentAlignment current, HAlign h, VAlign v)
        {
            int bit = 0;
            while ((1 << bit) != (int)current)
                bit++;
            int col = h == HAlign.Default ? bit % 4 : (int)h - 1;
            int row = v == VAlign.Default ? bit / 4 : (int)v - 1;
            return (ContentAlignment)(1 << (col + 4 * row));
        }
    }

    /// <summary>Target of ComponentResourceManager.ApplyResources; the font itself comes from the control.</summary>
    public class FontData
    {
    }
}
