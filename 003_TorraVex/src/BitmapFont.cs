/*
 * Draws text either from pre-rendered character sheet bitmaps, chosen by exact font height, or
 * with an ordinary GDI+ font when no sheet of that height is registered. BitmapFontManager keeps
 * the registered fonts in a BitmapFontCollection and looks them up by height. Each BitmapFont
 * slices its sheet using 256 binary metric records read at construction. Disposing the manager
 * disposes every font's sheet bitmap, so the bitmaps passed to RegisterFont belong to the manager
 * from then on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace TorraVex
{
    public class BitmapFontManager : IDisposable
    {
        #region Private

        private BitmapFontCollection _fonts;

        #endregion

        #region Constructors

        public BitmapFontManager()
        {
            this._fonts = new BitmapFontCollection();
        }

        #endregion

        #region Public

        /// <summary>
        /// Matches on exact height only, so a registered 12 does not serve a request for 13. Fnt
        /// and Br are used only on the fallback path.
        /// </summary>
        public void DrawTextWithFittingFont(string Text, int TextSize, Graphics Graph, RectangleF Rect, ContentAlignment Alignment, int Margin, Font Fnt, Brush Br)
        {
            if (this.IsFontRegistered(TextSize))
            {
                BitmapFont bmpFont = this.GetFont(TextSize);
                bmpFont.PrintText(Text, Graph, Rect, Alignment, Margin);
            }
            else
            {
                // Fallback when no sheet of TextSize exists; Alignment and Margin mean the same
                // here as in BitmapFont.PrintText.
                Drawing.PrintAlignedText(Text, Graph, Rect, Fnt, Br, Alignment, Margin, true);
            }
        }

        #endregion

        #region Font Loading

        /// <summary>
        /// Registriert eine Schriftart in der Liste von verfügbaren, Bitmapfonts
        /// </summary>
        /// <param name="FontHeight"></param>
        /// <param name="CharBitmap"></param>
        /// <param name="CharMetrics"></param>
        public void RegisterFont(int FontHeight, Bitmap CharBitmap, Stream CharMetrics)
        {
            // Registering the same height twice keeps both fonts, but FindByHeight only ever
            // returns the first one added.
            this._fonts.Add(new BitmapFont(FontHeight, CharBitmap, CharMetrics));
        }
        /// <summary>
        /// Registriert eine Schriftart in der Liste von verfügbaren, Bitmapfonts
        /// </summary>
        /// <param name="FontHeight"></param>
        /// <param name="CharBitmap"></param>
        /// <param name="CharMetrics"></param>
        public void RegisterFont(int FontHeight, Bitmap CharBitmap, byte[] CharMetrics)
        {
            this._fonts.Add(new BitmapFont(FontHeight, CharBitmap, CharMetrics));
        }
        /// <summary>
        /// Gibt zurück, ob die angegebene Höhe in einer Liste von Schriftarten registriert ist.
        /// </summary>
        /// <param name="FontHeight">Die entsprechende Schrifthöhe</param>
        /// <returns>Gibt False zurück, falls der vorhandene Schrifttyp nicht existiert.</returns>
        public bool IsFontRegistered(int FontHeight)
        {
            BitmapFont bmpFont = this._fonts.FindByHeight(FontHeight);
            if (bmpFont == null)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Gibt eine Schriftart mit einer bestimmten Größe zurück.
        /// </summary>
        /// <param name="Height"></param>
        /// <returns></returns>
        public BitmapFont GetFont(int Height)
        {
            return this._fonts.FindByHeight(Height);
        }

        #endregion

        public void Dispose()
        {
            // Each font disposes its sheet bitmap; clearing afterwards stops later lookups from
            // returning disposed fonts.
            foreach (BitmapFont font in this._fonts)
            {
                font.Dispose();
            }
            this._fonts.Clear();
        }
    }

    public class BitmapFontCollection : List<BitmapFont>
    {
        #region Non Members

        /// <summary>
        /// Linear scan in registration order; returns null when no font has that height.
        /// </summary>
        public BitmapFont FindByHeight(int FontHeight)
        {
            foreach (BitmapFont fnt in this)
            {
                if (fnt.FontHeight == FontHeight)
                    return fnt;
            }
            return null;
        }

        #endregion
    }

    public class BitmapFont : IDisposable
    {
        #region Structs

        /// <summary>
        /// Horizontal layout of one glyph cell: leading space, visible width and trailing space,
        /// all in pixels.
        /// </summary>
        private struct CharData
        {
            public short PosX;
            public short SpaceStart;
            public short Width;
            public short SpaceEnd;
            public int PosY;
            public int TotalWidth;

            public CharData(short PosX, short SpaceStart, short Width, short SpaceEnd, int PosY)
            {
                this.PosX = PosX;
                this.SpaceStart = SpaceStart;
                this.Width = Width;
                this.SpaceEnd = SpaceEnd;
                this.PosY = PosY;
                // Horizontal advance of the glyph. For example, SpaceStart 1, Width 8 and SpaceEnd
                // 2 give 11.
                this.TotalWidth = SpaceStart + Width + SpaceEnd;
            }
        }

        #endregion

        #region Private

        private CharData[] _charData;
        private Bitmap _charBitmap;
        private int _fontHeight;
        /// <summary>
        /// Edge length of one cell in the sheet, which is taken to be a 16 by 16 grid of cells.
        /// </summary>
        private int _charBoxSize;

        #endregion

        #region Public Accessors

        public int FontHeight { get { return this._fontHeight; } }

        #endregion

        #region Constructor

        public BitmapFont(int FontHeight, Bitmap CharBitmap, byte[] CharMetrics)
        {
            this._fontHeight = FontHeight;
            this._charBitmap = CharBitmap;
            // A sheet 512 pixels wide gives cells of 32 pixels.
            this._charBoxSize = CharBitmap.Width / 16;

            this.ParseCharMetrics(CharMetrics);
        }
        public BitmapFont(int FontHeight, Bitmap CharBitmap, Stream CharMetrics)
        {
            this._fontHeight = FontHeight;
            this._charBitmap = CharBitmap;
            this._charBoxSize = CharBitmap.Width / 16;

            this.ParseCharMetrics(CharMetrics);
        }

        #endregion

        #region Public Methods

        public void PrintText(string Text, Graphics Graph, RectangleF Rect, ContentAlignment Alignment, int Margin)
        {
            // Matching the sheet's resolution to the target's DPI keeps DrawImage from scaling the
            // glyphs, so one sheet pixel maps to one device pixel.
            this._charBitmap.SetResolution(Graph.DpiX, Graph.DpiY);
            char[] CharArray = Text.ToCharArray();
            int TextWidth = this.CalcTextWidth(CharArray);
            PointF TextPos = Drawing.GetAlignedPointInBox(Rect, new SizeF(TextWidth, this._fontHeight), Alignment, Margin);

            float CurrPointX = TextPos.X;
            for (int num = 0; num < CharArray.Length; num++)
            {
                int Char = CharArray[num];
                // Characters above 255 have no metrics; they are neither drawn nor counted in
                // CalcTextWidth, so alignment stays consistent.
                if (Char <= 255)
                {
                    CharData data = _charData[Char];
                    // Takes TotalWidth pixels starting at PosX and FontHeight pixels starting at
                    // PosY from the sheet, so both the leading and the trailing space are copied
                    // along with the glyph.
                    Rectangle rectangle = new Rectangle(data.PosX, data.PosY, data.TotalWidth, this._fontHeight);
                    Graph.DrawImage(this._charBitmap, CurrPointX, TextPos.Y, rectangle, GraphicsUnit.Pixel);
                    CurrPointX += data.TotalWidth;
                }
            }
        }
        /// <summary>
        /// Width used only for alignment. Every character adds its full advance except the one at
        /// the last array position, whose trailing space is left out.
        /// </summary>
        private int CalcTextWidth(char[] c)
        {
            int x = 0;
            for (int i = 0; i < c.Length; i++)
            {
                int Code = c[i];
                if (Code <= 255)
                {
                    if (i < c.Length - 1)
                    {
                        x += this._charData[Code].TotalWidth;
                    }
                    else
                    {
                        // Example: for "AB" where A has TotalWidth 10 and B has SpaceStart 1 and
                        // Width 8, the result is 10 + 9 = 19.
                        x += this._charData[Code].SpaceStart + this._charData[Code].Width;
                    }
                }
            }
            return x;
        }

        #endregion

        #region Private Methods

        private void ParseCharMetrics(byte[] CharMetrics)
        {
            // Wraps the byte array so both overloads go through the same stream parser.
            MemoryStream memory = new MemoryStream(CharMetrics);
            this.ParseCharMetrics(memory);
            memory.Dispose();
        }
        /// <summary>
        /// Reads exactly 256 records of four little-endian Int16 values (PosX, SpaceStart, Width,
        /// SpaceEnd), 2048 bytes in all. A shorter stream makes BinaryReader throw
        /// EndOfStreamException. The reader is never disposed, so the caller's stream stays open.
        /// </summary>
        private void ParseCharMetrics(Stream CharMetrics)
        {
            //Allocate memory for metrics
            this._charData = new CharData[256];
            //Valid ASCII chars are from code 0 to 127;
            //we also read the metrics for extended ASCII chars from 128 to 255
            BinaryReader reader = new BinaryReader(CharMetrics);
            for (int ascii = 0; ascii < 256; ascii++)
            {
                short posX = reader.ReadInt16();
                short spaceStart = reader.ReadInt16();
                short width = reader.ReadInt16();
                short spaceEnd = reader.ReadInt16();
                // The row is taken from the character code, not from the file. With 32-pixel
                // cells, code 65 is in row 4, so PosY is 4 * 32 + 2 = 130, an offset of 2 pixels
                // into the cell.
                int posY = (ascii / 16) * this._charBoxSize + 2;

                this._charData[ascii] = new CharData(posX, spaceStart, width, spaceEnd, posY);
            }
        }

        #endregion

        public void Dispose()
        {
            // Disposes the bitmap handed to the constructor, so the caller must not dispose or
            // reuse it afterwards.
            this._charBitmap.Dispose();
        }
    }
}
