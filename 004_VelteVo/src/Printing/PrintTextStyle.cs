/*
 * Collects the colors, font, alignment, trimming and format flags used to draw text when printing,
 * and turns the layout parts into a StringFormat.
 */
using System.Windows.Forms;
using System.Drawing;


namespace VelteVo.Printing
{
    public class PrintTextStyle
    {
        #region Properties

        private Color _backColor= Color.Empty;
        private Color _foreColor=Color.Empty;
        private Font _font;

        /// <summary>
        /// Defaults are TopLeft alignment and FitBlackBox flags, with trimming at StringTrimming's
        /// default value, None.
        /// </summary>
        ContentAlignment _textAlign=ContentAlignment.TopLeft;
        StringTrimming _textTrimming;
        StringFormatFlags _textFormatFlags=StringFormatFlags.FitBlackBox;

        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }
        public Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }
        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
            }
        }
        public ContentAlignment TextAlign
        {
            get
            {
                return _textAlign;
            }
            set
            {
                _textAlign = value;
            }
        }
        public StringFormatFlags TextFormatFlags
        {
            get
            {
                return _textFormatFlags;
            }
            set
            {
                _textFormatFlags = value;
            }
        }
        public StringTrimming TextTrimming
        {
            get
            {
                return _textTrimming;
            }
            set
            {
                _textTrimming = value;
            }
        }

        /// <summary>
        /// True only when both colors are non-empty and a font is set. The colors start as
        /// Color.Empty and the font as null, so a new instance is not OK until all three are
        /// assigned.
        /// </summary>
        public bool IsOK
        {
            get
            {
                return !_backColor.IsEmpty && _font != null && !_foreColor.IsEmpty;
            }
        }

        #endregion

        /// <summary>
        /// Builds a new StringFormat on each call, which the caller owns and should dispose. Flags
        /// and trimming are assigned after the alignment helper runs, so they replace whatever it
        /// set for those two properties.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            StringFormat strFormat = new StringFormat();
            TorraVex.Drawing.ContentAlignmentToStringFormat(_textAlign, strFormat);
            strFormat.FormatFlags = _textFormatFlags;
            strFormat.Trimming = _textTrimming;
            return strFormat;
        }

    }


}
