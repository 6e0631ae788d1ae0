using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;

namespace TorraVex
{
    /// <summary>
    /// Import-Klasse für die TorraVex.dll
    /// </summary>
    public static class Drawing
    {
        #region Draw-Funktionen

        /// <summary>
        /// Zeichnet ein Rechteck mit abgerundeten Ecken.
        /// </summary>
        /// <param name="g">Graphics-Objekt im dem gezeichnet werden soll</param>
        /// <param name="Rect">Zeichenfläche des Objektes</param>
        /// <param name="CornerSize">Größe der Ecken</param>
        /// <param name="StrokePen">Pen zum füllen der Umrandung</param>
        /// <param name="FillBrush">Brush zum füllen des Objektes</param>
        public static void DrawRoundedRectangle(Graphics g, Rectangle Rect, int CornerSize, Pen StrokePen, Brush FillBrush)
        {
            // CornerSize is the side of each arc's bounding box, so the visible radius is
            // CornerSize / 2. The four arcs run clockwise from the top left, and straight edges
            // join them automatically.
            GraphicsPath path = new GraphicsPath();
            path.AddArc(Rect.X, Rect.Y, CornerSize, CornerSize, 180, 90);
            path.AddArc(Rect.X + Rect.Width - CornerSize, Rect.Y,
                             CornerSize, CornerSize, 270, 90);
            path.AddArc(Rect.X + Rect.Width - CornerSize,
                             Rect.Y + Rect.Height - CornerSize,
                             CornerSize, CornerSize, 0, 90);
            path.AddArc(Rect.X, Rect.Y + Rect.Height - CornerSize,
                             CornerSize, CornerSize, 90, 90);
            // This line closes the left edge back toward the first arc. FillPath closes the figure
            // on its own; DrawPath draws only the segments that were added.
            path.AddLine(Rect.X, Rect.Y + Rect.Height - CornerSize,
                             Rect.X, Rect.Y + CornerSize / 2);
            if (FillBrush != null)
            {
                g.FillPath(FillBrush, path);
            }
            if (StrokePen != null)
            {
                g.DrawPath(StrokePen, path);
            }
        }

        /// <summary>
        /// Zeichnet einen umrandete Linie um den gegebenen Rahmen der im Pen angegeben ist.
        /// </summary>
        /// <param name="g">Graphics-Objekt im dem gezeichnet werden soll</param>
        /// <param name="rect">Rechteckiger Geältbereich</param>
        /// <param name="p">Der Pen der die Farbe und die Breite der Randlinie beschreibt.</param>
        public static void DrawBorderLine(Graphics g, Rectangle rect, Pen p)
        {
            // Ohne Radiusänderung verschiebt sich der Rand in den Rechteckbereich hinein
            // p.Width = 2 zeichnet eine 1px dicke Linie innerhalb und 1px Außerhalb.
            int Half = Convert.ToInt32(Math.Truncate(p.Width / 2F));
            // Example: a 3px pen gives Half 1 and DoublePw 3, so a 100x50 rectangle at 0,0 is
            // drawn as 1,1,97,47 and the stroke stays inside the original rectangle.
            int DoublePw = Convert.ToInt32(p.Width);
            Rectangle BoundsRect = new Rectangle(rect.X + Half, rect.Y + Half,
                                        rect.Width - DoublePw, rect.Height - DoublePw);
            g.DrawRectangle(p, BoundsRect);
        }

        #endregion

        #region Funktionen für Bildbearbeitung

        /// <summary>
        /// Gibt die Breite und Höhe eines Bildes zurück.
        /// </summary>
        /// <param name="Filename">Pfad zum Bild</param>
        public static ImageInfos GetImageSizeFromFile(string Filename)
        {
            // The bitmap keeps the file locked until disposed, so it is released right after the
            // size is read.
            Bitmap NewPic = new Bitmap(Filename);
            ImageInfos Result = GetImageSize(NewPic, Filename);
            NewPic.Dispose();
            return Result;
        }

        /// <summary>
        /// Gibt die Pixel-Größe eines Bildes als <see cref="ImageInfos">ImageInfos</see> zurück.
        /// </summary>
        /// <param name="Bild">Bild</param>
        /// <param name="Filename">Bildname</param>
        /// <returns>Die Imageinfos</returns>
        public static ImageInfos GetImageSize(Bitmap Bild, string Filename)
        {
            ImageInfos Result = new ImageInfos();
            Result.Filename = Filename;
            Result.Width = Bild.Width;
            Result.Height = Bild.Height;
            return Result;
        }

        /// <summary>
        /// Gibt die Pixel-Größe eines Bildes als <see cref="ImageInfos">ImageInfos</see> zurück.
        /// </summary>
        /// <param name="Bild">Bild</param>
        /// <returns>Die Imageinfos</returns>
        public static ImageInfos GetImageSize(Bitmap Bild)
        {
            return GetImageSize(Bild, "");
        }

        #region Bild erstellen

        /// <summary>
        /// Füllt ein Image-Objekt mit einer Textur.
        /// </summary>
        /// <param name="objGraphics">Image-Objekt das gefüllt werden soll</param>
        /// <param name="BackImage">Bild das die Textur enthält</param>
        /// <remarks>
        /// Zum Hintergrund muss die Zeichnungsfläche <code>Graphics</code> des Bildes bekannt sein:
        /// <list type="bullet">
        /// <term>Graphics myGraphics = Graphics.FromImage(Image myImage);</term>
        /// </list>
        /// </remarks>
        public static void FillImageWithBackground(Graphics objGraphics, Image BackImage)
        {
            // The texture tiles from the surface origin. ClipBounds covers the whole image as long
            // as no clip region is set.
            Brush Bsh = new TextureBrush(BackImage);
            // Und komplett füllen.
            objGraphics.FillRectangle(Bsh, objGraphics.ClipBounds);
            objGraphics.Flush();
            Bsh.Dispose();
        }

        /// <summary>
        /// Schreib einen Text auf ein texturiertes Bild.
        /// </summary>
        /// <param name="Text">Text der geschrieben werden soll</param>
        /// <param name="BackFileName">Pfad des Bildes mit Textur auf dem der Text geschrieben werden soll</param>
        /// <param name="FontName">Name der zu verwendenen Schriftart</param>
        /// <param name="FontSize">Größe der Schrift</param>
        /// <param name="OffX">X-Position ab wann der erste Buchstabe gezeichnet werden soll</param>
        /// <param name="OffY">Y-Position ab wann der erste Buchstabe gezeichnet werden soll</param>
        /// <param name="Col">Farbe der zu verwendenden Schriftart</param>
        /// <returns>Gibt das Ergebnis oder Nothing als <see cref="System.Drawing.Bitmap">Bitmap</see> wieder. Muss vom Aufrufer mit Dispose() wieder entsorgt werden.</returns>
        public static Bitmap DrawTextOnTexturedImage(string Text, string BackFileName, string FontName, int FontSize, int OffX, int OffY, Color Col)
        {
            if (!File.Exists(BackFileName))
            {
                return null;
            }
            // As with the other loaders, the file stays locked while SaveBmp exists, so it is
            // disposed right after drawing.
            Bitmap SaveBmp = new Bitmap(BackFileName);
            Bitmap Result = DrawTextOnTexturedImage(Text, SaveBmp, FontName, FontSize, OffX, OffY, Col);
            SaveBmp.Dispose();
            return Result;
        }

        /// <summary>
        /// Schreib einen Text auf ein texturiertes Bild.
        /// </summary>
        /// <param name="Text">Text der geschrieben werden soll</param>
        /// <param name="BackImage">Bild mit Textur auf dem der Text geschrieben werden soll</param>
        /// <param name="FontName">Name der zu verwendenen Schriftart</param>
        /// <param name="FontSize">Größe der Schrift</param>
        /// <param name="OffX">X-Position ab wann der erste Buchstabe gezeichnet werden soll</param>
        /// <param name="OffY">Y-Position ab wann der erste Buchstabe gezeichnet werden soll</param>
        /// <param name="Col">Farbe der zu verwendenden Schriftart</param>
        /// <returns>Gibt das Ergebnis oder Nothing als <see cref="System.Drawing.Bitmap">Bitmap</see> wieder. Muss vom Aufrufer mit Dispose() wieder entsorgt werden.</returns>
        public static Bitmap DrawTextOnTexturedImage(string Text, Image BackImage, string FontName, int FontSize, int OffX, int OffY, Color Col)
        {
            // Empty text or a missing background returns null without creating anything. The
            // background is only borrowed and stays with the caller.
            if (Text == null || Text.Length == 0)
            {
                return null;
            }
            if (BackImage == null)
            {
                return null;
            }
            Font Fnt = new Font(FontName, FontSize, FontStyle.Bold);

            // Erst mal nur die Schreibbreite rausfinden.
            Bitmap Img = new Bitmap(BackImage.Width, BackImage.Height);
            Graphics Gr = Graphics.FromImage(Img);
            // The rendering hint is set before measuring because it changes the measured text
            // width.
            Gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Gr.TextContrast = 10; // 0 = Besser für kleine Schriften
            StringFormat SF = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            SF.Trimming = StringTrimming.None;
            // With NoWrap and a 10000 px layout width the text is measured on one line. Trailing
            // spaces count toward the width.
            SizeF SzF = Gr.MeasureString(Text, Fnt, 10000, SF);
            Gr.Dispose();
            Img.Dispose();

            // Dann erst die Endgültige Full-Image-Größe.
            Bitmap objImage = new Bitmap(Convert.ToInt32(SzF.Width + OffX), BackImage.Height);
            Gr = Graphics.FromImage(objImage);
            FillImageWithBackground(Gr, BackImage); // Hintergrund füllen
            Brush TextBrush = new SolidBrush(Col);
            Gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Gr.TextContrast = 10; // 0 = Besser für kleine Schriften
            Gr.DrawString(Text, Fnt, TextBrush, OffX, OffY); // text auf holz zeichnen
            Gr.Flush();
            TextBrush.Dispose();
            Gr.Dispose();
            Fnt.Dispose();
            return objImage;
        }

        /// <summary>
        /// Erstellt ein Bild mit einer Textur in Hintergrund, nachdem ein Text drüber geschrieben wurde.
        /// </summary>
        /// <param name="preID">Vorgelagerter Text (vor den Eigentlichen Text), zur dateiindividualisierung</param>
        /// <param name="Text">Text zu erstellen</param>
        /// <param name="DestFolder">Verzeichniss zum Speichern der Datei</param>
        /// <param name="BackFileName">Pfad zum Hintergrundbild mit Textur in den der Text geschrieben werden soll</param>
        /// <param name="FontName">Name der verwendeten Schriftart</param>
        /// <param name="Col">Verwendete Schriftfarbe</param>
        /// <param name="FontSize">Größe der Buchstaben</param>
        /// <param name="OffX">Versatz Wo der Erste Buchtaben (von links) ist</param>
        /// <param name="OffY">Versatz Wo der oberste Buchtaben (von oben) ist</param>
        /// <returns>Gibt Die Dateiinfos des erstellten Bildes wieder.</returns>
        public static ImageInfos CreateOrLoadTexturedImage(string preID, string Text, string DestFolder, string BackFileName, string FontName, Color Col, int FontSize, int OffX, int OffY)
        {
            ImageInfos Result;
            Result = default(ImageInfos);
            // Es wird die Datei mit dem Hash+der Filenummer gesucht, ist
            // Sie nicht vorhanden wird sie neu erstellt.
            string FileName = StandardFct.GetMD5(preID + "_" + Text) + ".png";
            // DestFolder is joined by plain concatenation, so it must already end with a path
            // separator.
            string DestFileName = DestFolder + FileName;
            // A cached file is only measured, never redrawn. The returned Filename is always the
            // bare name without DestFolder.
            if (!File.Exists(DestFileName))
            {
                Bitmap SaveBmp = DrawTextOnTexturedImage(Text, BackFileName, FontName, FontSize, OffX, OffY, Col);
                if (SaveBmp != null)
                {
                    SaveBmp.Save(DestFileName, ImageFormat.Png);
                    Result.Filename = FileName;
                    Result.Width = SaveBmp.Width;
                    Result.Height = SaveBmp.Height;
                }
                else
                {
                    // This happens when Text is empty or the background file is missing. Nothing
                    // is written, and the caller gets an empty Filename.
                    Result.Filename = "";
                }
                return Result;
            }
            else
            {
                Result = GetImageSizeFromFile(DestFileName);
                Result.Filename = FileName;
            }
            return Result;
        }

        /// <summary>
        /// Legt ein Stempelimage über ein anderes Image
        /// </summary>
        /// <param name="Source">Das Dazwischenliegende Quellbild</param>
        /// <param name="ImprintFile">Dateiname des Images</param>
        /// <param name="x">links-obere X-Ecke des Images</param>
        /// <param name="y">links-obere Y-Ecke des Images (oder wenn der Wert negativ ist, der Abstand von unten)</param>
        /// <param name="Opacity">Sichtbarkeitsfaktor (0-Unsichtbar bis 1-Undurchsichtig)</param>
        public static void DrawImprint(Image Source, string ImprintFile, int x, int y, float Opacity)
        {
            if (!File.Exists(ImprintFile))
            {
                return;
            }
            Bitmap ToDrawPic = new Bitmap(ImprintFile);
            DrawImprint(Source, ToDrawPic, x, y, Opacity);
            ToDrawPic.Dispose();
        }

        /// <summary>
        /// Legt ein Stempelimage über ein anderes Image
        /// </summary>
        /// <param name="Source">Das Dazwischenliegende Quellbild</param>
        /// <param name="ImprintPic">Das Stempelbild</param>
        /// <param name="x">links-obere X-Ecke des Images</param>
        /// <param name="y">links-obere Y-Ecke des Images (oder wenn der Wert negativ ist, der Abstand von unten)</param>
        /// <param name="Opacity">Sichtbarkeitsfaktor (0-Unsichtbar bis 1-Undurchsichtig)</param>
        public static void DrawImprint(Image Source, Image ImprintPic, int x, int y, float Opacity)
        {
            if (x < 0)
            {
                // A negative x counts from the right edge. Example: a source 800 wide with an
                // imprint 100 wide and x = -10 gives 690.
                x = Source.Width - ImprintPic.Width + x;
            }
            if (y < 0)
            {
                // A negative y counts from the bottom edge in the same way.
                y = Source.Height - ImprintPic.Height + y;
            }
            using (Graphics g = Graphics.FromImage(Source))
            {
                // Only the alpha row is scaled, so the colours stay unchanged and every pixel's
                // alpha is multiplied by Opacity. With Opacity 0.5, an opaque pixel is drawn at
                // half alpha.
                float[][] cmxPic ={ 
                                      new float[]{1, 0, 0, 0, 0}, 
                                      new float[]{0, 1, 0, 0, 0}, 
                                      new float[]{0, 0, 1, 0, 0}, 
                                      new float[]{0, 0, 0, Opacity, 0},  
                                      new float[]{0, 0, 0, 0, 1}
                                   };
                ColorMatrix cm = new ColorMatrix(cmxPic);
                ImageAttributes ImgAttr = new ImageAttributes();
                ImgAttr.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(ImprintPic, new Rectangle(x, y, ImprintPic.Width, ImprintPic.Height),
                            /* x, y, width,    height */
                            0, 0, ImprintPic.Width, ImprintPic.Height, GraphicsUnit.Pixel, ImgAttr);
            }
        }

        /// <summary>
        /// Ermittelt den EncoderInfo für den Bildtyp mit dem Namen
        /// </summary>
        /// <param name="EncoderName">Name des Enconderinfos</param>
        /// <returns>Den entsprechenden Encoder</returns>
        public static ImageCodecInfo GetEncoderInfo(string EncoderName)
        {
            // Get image codecs for all image formats 
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            // Find the correct image codec
            foreach (ImageCodecInfo TmpCodec in codecs)
            {
                // The MIME type must match exactly and case-sensitively, for example "image/jpeg".
                // Null is returned if no installed encoder has this type.
                if (TmpCodec.MimeType.Equals(EncoderName))
                {
                    return TmpCodec;
                }
            }
            return null;
        }

        /// <summary>
        /// Speichert ein Bild im angebenen Verzeichiss als JPEG mit der angegebenen Qualität ab
        /// </summary>
        /// <param name="Source">Bild-Objekt das gespeichert werden soll</param>
        /// <param name="Quality">Qualität in der das Bild gespeichert werden soll (von 0 - 100)</param>
        /// <param name="Filename">Kompletter Pfad zum Speichern</param>
        /// <param name="Overwrite">Gibt an ob die Datei überschrieben werden kann</param>
        public static bool SaveAsJPEG(Image Source, long Quality, string Filename, bool Overwrite)
        {
            if (Source == null)
            {
                return false;
            }
            // A bare file name has an empty directory part, which fails Directory.Exists, so the
            // path must include a directory. Without Overwrite, an existing file makes the method
            // return false without writing.
            if (!Directory.Exists(Path.GetDirectoryName(Filename)) || (!Overwrite && File.Exists(Filename)))
            {
                return false;
            }
            ImageCodecInfo EncoderJpegCodec = GetEncoderInfo("image/jpeg");
            if (EncoderJpegCodec == null)
            {
                return false;
            }
            // Create an Encoder object based on the GUID

            // for the Quality parameter category.
            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

            // Create an EncoderParameters object.
            // An EncoderParameters object has an array of EncoderParameter
            // objects. In this case, there is only one

            // EncoderParameter object in the array.
            EncoderParameters myEncoderParameters = new EncoderParameters(1);

            // Quality is passed as a long, so the encoder receives a 64-bit quality value. The
            // expected range is 0 to 100.
            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, Quality);
            myEncoderParameters.Param[0] = myEncoderParameter;
            Source.Save(Filename, EncoderJpegCodec, myEncoderParameters);

            return true;
        }

        /// <summary>
        /// Berechnet die neuen Px-Werte für das Image, wenn eine X oder Y Größenbeschränkung vorliegt
        /// </summary>
        /// <param name="NewWidth">Neue Pixelbreite (wenn NewHeight = 0)</param>
        /// <param name="NewHeight">Neue Pixelhöhe (wenn NewWidth = 0)</param>
        /// <param name="PicWidth">Breite des Bildes (in Px)</param>
        /// <param name="PicHeight">Höhe des Bildes (in Px)</param>
        public static void CalcAspectedImageSize(int? NewWidth, int? NewHeight, ref int PicWidth, ref int PicHeight)
        {
            if (!NewWidth.HasValue && !NewHeight.HasValue) {
                return; }
            // Zero or negative sizes would divide by zero or produce an unusable bitmap size, so
            // they are rejected before any arithmetic.
            if ((NewWidth.HasValue && NewWidth.Value < 1) || (NewHeight.HasValue && NewHeight.Value < 1) || PicWidth < 1 || PicHeight < 1) {
                throw (new Exception("MaxWidth, MaxHeight, PicWidth oder PicHeight sind kleiner 1.")); }
            // When both sizes are given they are taken as they are, and the aspect ratio is not
            // kept.
            if (NewWidth.HasValue && NewHeight.HasValue) {
                PicWidth = NewWidth.Value;
                PicHeight = NewHeight.Value;
                return;
            }

            double ImgWidth = Convert.ToDouble(PicWidth);
            double ImgHeight = Convert.ToDouble(PicHeight);
            if (NewWidth.HasValue)
            {
                //Höhe soll angepasst werden.
                double BbgWidth = NewWidth.Value;
                PicWidth = NewWidth.Value;
                // Example: 800x600 with NewWidth 400 gives 400 / (800/600) = 300.
                PicHeight = Convert.ToInt32(BbgWidth / (ImgWidth / ImgHeight));
            }
            else
            {
                double BbgHeight = NewHeight.Value;
                // Breite muss gerundet sein
                PicHeight = NewHeight.Value;
                // Example: 800x600 with NewHeight 300 gives 300 * 1.333 = 400.
                PicWidth = Convert.ToInt32(Math.Round(BbgHeight * (ImgWidth / ImgHeight)));
            }
        }

        /// <summary>
        /// Berechnet die neuen Px-Werte für das Image, wenn nur eine maximale X und Y Größenbeschränkung vorliegt.
        /// </summary>
        /// <param name="MaxWidth">Maximale Pixelbreite</param>
        /// <param name="MaxHeight">Maximale Pixelhöhe</param>
        /// <param name="PicWidth">Breite des Bildes (in Px)</param>
        /// <param name="PicHeight">Höhe des Bildes (in Px)</param>
        public static void CalcMaxAspectedImageSize(int? MaxWidth, int? MaxHeight, ref int PicWidth, ref int PicHeight)
        {
            if (!MaxWidth.HasValue && !MaxHeight.HasValue) {
                return; }
            if ((MaxWidth.HasValue && MaxWidth.Value < 1) || (MaxHeight.HasValue && MaxHeight.Value < 1) || PicWidth < 1 || PicHeight < 1) {
                throw (new Exception("MaxWidth, MaxHeight, PicWidth oder PicHeight sind kleiner 1.")); }

            // Width is checked first and the height is then checked against the already reduced
            // height. Example: 1000x500 with max 400x150 becomes 400x200, then 300x150. Images
            // within both limits stay unchanged, so they are never enlarged.
            if (MaxWidth.HasValue && PicWidth > MaxWidth.Value)
            {
                // Maximal Breite
                CalcAspectedImageSize(MaxWidth, (int?)null, ref PicWidth, ref PicHeight);
            }

            if (MaxHeight.HasValue && PicHeight > MaxHeight.Value)
            {
                // Maximale Höhe
                CalcAspectedImageSize((int?)null, MaxHeight, ref PicWidth, ref PicHeight);
            }
        }

        /// <summary>
        /// Verkleinert Bilder auf eine angegebene Größe.
        /// </summary>
        /// <param name="Source">Die Quelldatei</param>
        /// <param name="DestName">Wenn String null, dann wird nach der Bildmerthode gearbeitet. Ansonsten wird die Datei im angegebene Datentyp gespeichert.</param>        
        /// <param name="Width">Breite wohin das Objekt skaliert werden soll</param>
        /// <param name="Height">Höhe wohin das Objekt skaliert werden soll</param>     
        /// <param name="UseMax">
        /// Verwendet die Breiten- und Höhenangabe als Max-Angabe und vergrößert das Bild nicht.<br/>
        /// (true - nur Maximale Skalierung / false - max. Skalierung, Proportionen beibehalten)
        /// </param>
        /// <param name="Interpolation">Interpolationsmodus</param>
        /// <returns>Gibt das erstellte Bild als Bitmap wieder.</returns>
        public static System.Drawing.Image ResizeImage(string Source, string DestName, bool UseMax, int? Width, int? Height, InterpolationMode Interpolation)
        {
            if (!File.Exists(Source))
            {
                return null;
            }
            Bitmap Pr_Source = new Bitmap(Source);
            System.Drawing.Image Result = ResizeImage(Pr_Source, DestName, UseMax, Width, Height, Interpolation);
            Pr_Source.Dispose();
            return Result;
        }

        /// <summary>
        /// Verkleinert Bilder auf eine angegebene Größe.
        /// </summary>
        /// <param name="Source">Die Quelldatei</param>
        /// <param name="DestName">Wenn String null, dann wird nach der Bildmerthode gearbeitet. Ansonsten wird die Datei im angegebene Datentyp gespeichert.</param>        
        /// <param name="Width">Breite wohin das Objekt skaliert werden soll</param>
        /// <param name="Height">Höhe wohin das Objekt skaliert werden soll</param>     
        /// <param name="UseMax">
        /// Verwendet die Breiten- und Höhenangabe als Max-Angabe und vergrößert das Bild nicht.<br/>
        /// (true - nur Maximale Skalierung / false - max. Skalierung, Proportionen beibehalten)
        /// </param>
        /// <param name="Interpolation">Interpolationsmodus</param>
        /// <returns>Gibt das erstellte Bild als Bitmap wieder.</returns>
        public static System.Drawing.Image ResizeImage(System.IO.Stream Source, string DestName, bool UseMax, int? Width, int? Height, InterpolationMode Interpolation)
        {
            if (Source == null)
            {
                return null;
            }
            Bitmap Pr_Source = new Bitmap(Source);
            System.Drawing.Image Result = ResizeImage(Pr_Source, DestName, UseMax, Width, Height, Interpolation);
            Pr_Source.Dispose();
            return Result;
        }

        /// <summary>
        /// Verkleinert Bilder auf eine angegebene Größe.
        /// </summary>
        /// <param name="Source">Die Quelldatei</param>
        /// <param name="DestName">Wenn String null, dann wird nach der Bildmerthode gearbeitet. Ansonsten wird die Datei im angegebene Datentyp gespeichert.</param>        
        /// <param name="Width">Breite wohin das Objekt skaliert werden soll</param>
        /// <param name="Height">Höhe wohin das Objekt skaliert werden soll</param>     
        /// <param name="UseMax">
        /// Verwendet die Breiten- und Höhenangabe als Max-Angabe und vergrößert das Bild nicht.<br/>
        /// (true - nur Maximale Skalierung / false - max. Skalierung, Proportionen beibehalten)
        /// </param>
        /// <param name="Interpolation">Interpolationsmodus</param>
        /// <returns>Gibt das erstellte Bild als Bitmap wieder.</returns>
        public static System.Drawing.Image ResizeImage(System.Drawing.Image Source, string DestName, bool UseMax, int? Width, int? Height, InterpolationMode Interpolation)
        {
            if (Source == null)
            {
                return null;
            }

            int PicWidth = Source.Width;
            int PicHeight = Source.Height;

            // UseMax only shrinks to fit the limits. Otherwise one given side is forced and the
            // other follows the aspect ratio, or both are forced when both are given.
            if (UseMax)
            {
                CalcMaxAspectedImageSize(Width, Height, ref PicWidth, ref PicHeight);
            }
            else
            {
                CalcAspectedImageSize(Width, Height, ref PicWidth, ref PicHeight);
            }

            Bitmap SaveImg = new Bitmap(PicWidth, PicHeight);
            Graphics SaveGraph = Graphics.FromImage(SaveImg);
            SaveGraph.InterpolationMode = Interpolation;
            SaveGraph.DrawImage(Source, 0, 0, PicWidth, PicHeight);
            SaveGraph.Dispose();
            // Autoresize aus
            if (String.IsNullOrEmpty(DestName))
            {
                return SaveImg;
            }

            SaveAsJPEG(SaveImg, 90, DestName, true);
            SaveImg.Dispose();
            return null;

        }

        /// <summary>
        /// Verkleinert Bilder auf eine angegebene Größe.
        /// </summary>
        /// <param name="Source">Die Quelldatei</param>
        /// <param name="DestName">Wenn String null, dann wird nach der Bildmerthode gearbeitet. Ansonsten wird die Datei im angegebene Datentyp gespeichert.</param>        
        /// <param name="Width">Breite wohin das Objekt skaliert werden soll</param>
        /// <param name="Height">Höhe wohin das Objekt skaliert werden soll</param>
        /// <param name="Border">Randdicke</param>
        /// <returns>Gibt das erstellte Bild als Bitmap wieder.</returns>
        /// <remarks><para>Erstellt ein Bild mit dem Hintergrund Weiss.</para><para>Bei Transparenzen muss ResizeToFramedImage mit BackBrush verwendet werden.</para></remarks>
        public static System.Drawing.Image ResizeToFramedImage(string Source, string DestName, int? Width, int? Height, int Border)
        {
            return ResizeToFramedImage(Source, DestName, Width, Height, Border, Brushes.White, InterpolationMode.Bicubic);
        }

        /// <summary>
        /// Verkleinert Bilder auf eine angegebene Größe. Mit Rand.
        /// </summary>
        /// <param name="Source">Die Quelldatei</param>
        /// <param name="DestName">Wenn String null, dann wird nach der Bildmerthode gearbeitet. Ansonsten wird die Datei im angegebene Datentyp gespeichert.</param>    
        /// <param name="Width">Breite wohin das Objekt skaliert werden soll</param>
        /// <param name="Height">Höhe wohin das Objekt skaliert werden soll</param>
        /// <param name="Border">Randdicke</param>
        /// <param name="BackBrush">Hintergrundfarbe des umrandeten Bereichs.</param>
        /// <param name="Interpolation">Interpolationsmodus</param>
        /// <returns>Gibt das erstellte Bild als Bitmap wieder.</returns>
        public static System.Drawing.Image ResizeToFramedImage(string Source, string DestName, int? Width, int? Height, int Border, Brush BackBrush, InterpolationMode Interpolation)
        {
            if (!File.Exists(Source))
            {
                return null; // Nicht vorhanden
            }
            Bitmap Pr_Source = new Bitmap(Source);
            System.Drawing.Image Result = ResizeToFramedImage(Pr_Source, DestName, Width, Height, Border, BackBrush, Interpolation);
            Pr_Source.Dispose();
            return Result;
        }

        /// <summary>
        /// Verkleinert Bilder auf eine angegebene Größe.
        /// </summary>
        /// <param name="Source">Die Quelldatei</param>
        /// <param name="DestName">Wenn String null, dann wird nach der Bildmerthode gearbeitet. Ansonsten wird die Datei im angegebene Datentyp gespeichert.</param>        
        /// <param name="Width">Breite wohin das Objekt skaliert werden soll</param>
        /// <param name="Height">Höhe wohin das Objekt skaliert werden soll</param>
        /// <param name="Border">Randdicke</param>
        /// <param name="BackBrush">Hintergrundfarbe des umrandeten Bereichs.</param>
        /// <param name="Interpolation">Interpolationsmodus</param>
        /// <returns>Gibt das erstellte Bild als Bitmap wieder.</returns>
        public static System.Drawing.Image ResizeToFramedImage(Stream Source, string DestName, int? Width, int? Height, int Border, Brush BackBrush, InterpolationMode Interpolation)
        {
            Bitmap Pr_Source = new Bitmap(Source);
            System.Drawing.Image Result = ResizeToFramedImage(Pr_Source, DestName, Width, Height, Border, BackBrush, Interpolation);
            Pr_Source.Dispose();
            return Result;
        }

        /// <summary>
        /// Verkleinert Bilder auf eine angegebene Größe.
        /// </summary>
        /// <param name="Source">Die Quelldatei</param>
        /// <param name="DestName">Wenn String null, dann wird nach der Bildmerthode gearbeitet. Ansonsten wird die Datei im angegebene Datentyp gespeichert.</param>        
        /// <param name="Width">Breite wohin das Objekt skaliert werden soll</param>
        /// <param name="Height">Höhe wohin das Objekt skaliert werden soll</param>
        /// <param name="Border">Randdicke</param>
        /// <param name="BackBrush">Hintergrundfarbe des umrandeten Bereichs.</param>
        /// <param name="Interpolation">Interpolationsmodus</param>
        /// <returns>Gibt das erstellte Bild als Bitmap wieder.</returns>
        public static System.Drawing.Image ResizeToFramedImage(System.Drawing.Image Source, string DestName, int? Width, int? Height, int Border, Brush BackBrush, InterpolationMode Interpolation)
        {
            if (Source == null)
            {
                return null;
            }

            int PicWidth = Source.Width;
            int PicHeight = Source.Height;

            CalcMaxAspectedImageSize(Width, Height, ref PicWidth, ref PicHeight);

            int FinalImageW = PicWidth;
            int FinalImageH = PicHeight;
            // The canvas takes the requested size even when the scaled picture is smaller. The
            // free area shows BackBrush.
            if (Width.HasValue)
            {
                FinalImageW = Width.Value;
            }
            if (Height.HasValue)
            {
                FinalImageH = Height.Value;
            }

            // Erstes x Pixel nach links? * Kommazahl auflösung
            int xOffset = Convert.ToInt32((FinalImageW / 2D) - (PicWidth / 2D)) + Border;
            int yOffset = Convert.ToInt32((FinalImageH / 2D) - (PicHeight / 2D)) + Border;
            // The border is taken off both sides, so the example above draws 190x140. A Border
            // larger than half the scaled size gives a negative size.
            PicWidth = PicWidth - Border * 2;
            PicHeight = PicHeight - Border * 2;

            // Und Image in allen drauf setzen.
            Bitmap SaveImg = new Bitmap(FinalImageW, FinalImageH);
            Graphics SaveGraph = Graphics.FromImage(SaveImg);
            // The canvas is filled before drawing, so transparent source areas show BackBrush
            // instead of transparent pixels.
            SaveGraph.FillRectangle(BackBrush, 0, 0, FinalImageW, FinalImageH);
            SaveGraph.InterpolationMode = Interpolation;
            SaveGraph.DrawImage(Source, xOffset, yOffset, PicWidth, PicHeight);
            SaveGraph.Dispose();

            // Autoresize aus
            if (String.IsNullOrEmpty(DestName))
            {
                return SaveImg;
            }
            SaveAsJPEG(SaveImg, 90, DestName, true);
            SaveImg.Dispose();
            return null;
        }

        #endregion

        #region Textausgabe und Messungen

        /// <summary>
        /// Schreibt einen Text entsprechend der Ausrichtung auf den Graphics-Ausgabebereich.
        /// </summary>
        /// <param name="Text">Der Text der geschrieben werden soll.</param>
        /// <param name="Graph">Das Bild auf den der Text geschrieben werden soll.</param>
        /// <param name="Rect">Die Größe des Rechtecks in das Geschrieben werden soll.</param>
        /// <param name="Fnt">Der Schrifttyp des Textes</param>
        /// <param name="Br">Die Farbe der Schrift</param>
        /// <param name="Alignment">Die Ausrichtungsoption</param>
        /// <param name="Margin">Der Randabstand, damit der Text am Rand nicht gequetscht wird</param>
        /// <param name="MeasureExactByPixel">Ermittle die exakt genaue Position des Textes mit Messung über die GDI-Objekte</param>
        /// <remarks>Left, Top ist der Veranschlagte Platz der benötigt wird für das Rechteck</remarks>
        public static void PrintAlignedText(string Text, System.Drawing.Graphics Graph, RectangleF Rect, Font Fnt, Brush Br, ContentAlignment Alignment, int Margin, bool MeasureExactByPixel)
        {
            // D.h es muss etwas dichtere Berechnung genutzt werden.
            Rectangle TxtBounds = TorraVex.Drawing.GetTextBounds(Text, Fnt, Graph, MeasureExactByPixel);
            // Die Richtige Textposition suchen.
            PointF NewPos = GetAlignedPointInBox(Rect, TxtBounds.Size, Alignment, Margin);
            // Und um die Beschreibungsbox verschieben.
            NewPos = new PointF(NewPos.X - TxtBounds.Left, NewPos.Y - TxtBounds.Top);
            Graph.DrawString(Text, Fnt, Br, NewPos);
        }

        /// <summary>
        /// Platziert ein Objekt in einer Box so, wie es durch die ContentAlignment Angabe bestimmt wird.
        /// </summary>
        /// <param name="Rect">Rechteck in dem Das Objekt platziert werden soll</param>
        /// <param name="Margin">Abstand vom Rand des Rechtecks.</param>
        /// <param name="ObjectSize">Ausmaße des Objektes deren Position berechnet werden sollen</param>
        /// <param name="Alignment">Ausrichtung</param>
        /// <returns>Die Positionsangabe des Punktes.</returns>
        /// <remarks>Der Container <paramref name="ObjectSize">ObjectSize</paramref> enthält neben der Größe den Startwert (links oben). Ist dies nicht so, dann kann man das als Offset nutzen, da auch der Rect-Container diese Werte hat.</remarks>
        public static PointF GetAlignedPointInBox(RectangleF Rect, SizeF ObjectSize, ContentAlignment Alignment, int Margin)
        {
            float Border = Margin;
            float TopBorder = Margin;
            // If the object is larger than the box, these and the centre values become negative,
            // so the point can lie left of or above Rect.
            float RightBorder = (Rect.Width - ObjectSize.Width) - Margin;
            float BottomBorder = (Rect.Height - ObjectSize.Height) - Margin;
            // The centre positions ignore Margin, and only the edge alignments keep it. The
            // rounding keeps centred objects on whole pixels.
            float HCenter = (float)Math.Round(Rect.Width / 2F - ObjectSize.Width / 2F);
            float VCenter = (float)Math.Round(Rect.Height / 2F - ObjectSize.Height / 2F);
            float x = 0F;
            float y = 0F;
            // An alignment value not listed here leaves x and y at 0, which is the top left of
            // Rect without a margin.
            switch (Alignment)
            {
                case ContentAlignment.TopLeft:
                    x = Border;
                    y = TopBorder;
                    break;
                case ContentAlignment.TopRight:
                    x = RightBorder;
                    y = TopBorder;
                    break;
                case ContentAlignment.TopCenter:
                    x = HCenter;
                    y = TopBorder;
                    break;
                case ContentAlignment.MiddleLeft:
                    x = Border;
                    y = VCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    x = RightBorder;
                    y = VCenter;
                    break;
                case ContentAlignment.MiddleCenter:
                    x = HCenter;
                    y = VCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    x = Border;
                    y = BottomBorder;
                    break;
                case ContentAlignment.BottomRight:
                    x = RightBorder;
                    y = BottomBorder;
                    break;
                case ContentAlignment.BottomCenter:
                    x = HCenter;
                    y = BottomBorder;
                    break;
            }
            // Position umbiegen, aber Achtung evtl negative Zahlen
            return new PointF(x + Rect.X, y + Rect.Y);
        }

        /// <summary>
        /// Berechnen der tatsächlichen Größe einer Schrift. Arbeitet als
        /// Zusatzfunktion zum vorhandenen "MeasureString()"
        /// </summary>
        /// <param name="Text">Text der Geschrieben werden soll</param>
        /// <param name="Fnt">Schrift der Verwendet werden soll.</param>
        /// <param name="Graph">Zeichenflächenobjekt auf dem die Schrift gezeichnet werden soll</param>
        /// <param name="MeasureExactByPixel">Ermittle die exakt genaue Position des Textes mit Messung über die GDI-Objekte</param>
        /// <returns>Gibt die errechneten PixelGrößen des Textes wieder.</returns>
        public static Rectangle GetTextBounds(string Text, Font Fnt, Graphics Graph, bool MeasureExactByPixel)
        {

            // Check on Origin Pos Left Top
            // Find Abstand of the Black Line
            // Zurueckgebene Werte als Struktur mit X,Y H, B
            Size TxtBounds = Graph.MeasureString(Text, Fnt).ToSize();
            if (MeasureExactByPixel)
            {
                // The bitmap takes the resolution of Graph so the measured pixels match the target
                // surface.
                Bitmap BigPic = new Bitmap(TxtBounds.Width, TxtBounds.Height, Graph);
                Graphics BigGraph = Graphics.FromImage(BigPic);
                Brush blackBrush = new SolidBrush(Color.Black);
                Brush whiteBrush = new SolidBrush(Color.White);
                // Ersten Kasten fuellen
                BigGraph.FillRectangle(whiteBrush, 0, 0, TxtBounds.Width, TxtBounds.Height);
                whiteBrush.Dispose();
                BigGraph.DrawString(Text, Fnt, blackBrush, 0F, 0F);
                // Color.FromArgb is used instead of Color.White because Color equality also
                // compares the known-colour state. A pixel read back by GetPixel never equals
                // Color.White, but it does equal an unnamed opaque white.
                Rectangle TxtSize = GetObjectBoundsFromImage(BigPic, Color.FromArgb(255, 255, 255, 255));
                BigGraph.Dispose();
                BigPic.Dispose();
                return TxtSize;
            }
            return new Rectangle(0, 0, TxtBounds.Width, TxtBounds.Height);
        }

        /// <summary>
        /// Ermittelt die Koordinaten Größe des Objektes im Bild.
        /// </summary>
        /// <param name="Bmp">Das Bild in dem das Objekt platziert ist.</param>
        /// <param name="BackColor">Die Hintergrundfarbe die von der des Objektes abweicht.</param>
        /// <returns>Gibt die Lage und Größe des Objektes wieder</returns>
        public static Rectangle GetObjectBoundsFromImage(Bitmap Bmp, Color BackColor)
        {
            // If no pixel differs from BackColor, every scan returns 0, and the result is a
            // rectangle at 0,0 sized 1x1.
            int Left = GetLeftObjectBounds(Bmp, BackColor);
            // The +1 makes Right and Bottom exclusive. Example: ink from column 3 to column 10
            // gives Left 3 and Width 8.
            int Right = GetRightObjectBounds(Bmp, BackColor) + 1;
            int Top = GetTopObjectBounds(Bmp, BackColor);
            int Bottom = GetBottomObjectBounds(Bmp, BackColor) + 1;
            return new Rectangle(Left, Top, Right - Left, Bottom - Top);
        }

        /// <summary>
        /// Prüft ob eine Schriftart auf diesem Rechner vorhanden ist.
        /// </summary>
        /// <param name="FontName">Namen der Schrift</param>
        /// <returns>Gibt ob eine Schriftart vorhanden ist oder nicht</returns>
        /// <remarks>Prüft vor der Verwendend der Schrift im Font-Objekt ob die Schrift installiert ist.</remarks>
        public static bool FontExists(string FontName)
        {
            // Test ob die Schriftart vorhanden ist.
            try
            {
                // GDI+ substitutes a fallback family for an unknown name instead of failing. A
                // name that differs from the requested one therefore means the font is not
                // installed. The comparison is case-sensitive.
                Font TestFont = new Font(FontName, 10, FontStyle.Regular, GraphicsUnit.Pixel);
                bool Result = TestFont.Name == FontName;
                TestFont.Dispose();
                return Result;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Ermittelt den linken Rand des Objektes in der Bitmap
        /// </summary>
        /// <param name="Bmp">Das Bild in dem das Objekt platziert ist.</param>
        /// <param name="BackColor">Die Hintergrundfarbe die von der des Objektes abweicht.</param>
        /// <returns>Gibt den linken Rand des Objektes in der Bitmap wieder</returns>
        private static int GetLeftObjectBounds(Bitmap Bmp, Color BackColor)
        {
            // The scans are column by column or row by row with GetPixel, so the cost grows with
            // the bitmap area for each of the four edges.
            for (int i = 0; i < Bmp.Width; ++i)
            {
                for (int j = 0; j < Bmp.Height; ++j)
                {
                    if (Bmp.GetPixel(i, j) != BackColor)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Ermittelt den oberen Rand der im Bild enthaltenen Objektes.
        /// </summary>
        /// <param name="Bmp">Das Bild in dem das Objekt platziert ist.</param>
        /// <param name="BackColor">Die Hintergrundfarbe die von der des Objektes abweicht.</param>
        /// <returns>Gibt den oberen Rand des Objektes wieder.</returns>
        private static int GetTopObjectBounds(Bitmap Bmp, Color BackColor)
        {
            for (int j = 0; j < Bmp.Height; ++j)
            {
                for (int i = 0; i < Bmp.Width; ++i)
                {
                    if (Bmp.GetPixel(i, j) != BackColor)
                    {
                        return j;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Ermittelt den rechten Rand der im Bild enthaltenen Objektes.
        /// </summary>
        /// <param name="Bmp">Das Bild in dem das Objekt platziert ist.</param>
        /// <param name="BackColor">Die Hintergrundfarbe die von der des Objektes abweicht.</param>
        /// <returns>Gibt den rechten Rand des Objektes wieder.</returns>
        private static int GetRightObjectBounds(Bitmap Bmp, Color BackColor)
        {
            for (int i = Bmp.Width - 1; i >= 0; --i)
            {
                for (int j = 0; j < Bmp.Height; ++j)
                {
                    if (Bmp.GetPixel(i, j) != BackColor)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Ermittelt den unteren Rand der im Bild enthalten Objektes.
        /// </summary>
        /// <param name="Bmp">Das Bild in dem das Objekt platziert ist.</param>
        /// <param name="BackColor">Die Hintergrundfarbe die von der des Objektes abweicht.</param>
        /// <returns>Gibt den unteren Rand des Objektes wieder.</returns>
        private static int GetBottomObjectBounds(Bitmap Bmp, Color BackColor)
        {
            for (int j = Bmp.Height - 1; j >= 0; --j)
            {
                for (int i = 0; i < Bmp.Width; ++i)
                {
                    if (Bmp.GetPixel(i, j) != BackColor)
                    {
                        return j;
                    }
                }
            }
            return 0;
        }

        #endregion

        #endregion

        #region Converter
        /// <summary>
        /// Gibt den <see cref="System.Drawing.Imaging.ImageFormat">ImageFormat</see> zurück, der der Webbilddatentypen entspricht.
        /// </summary>
        /// <param name="ImageType">Bildtyp</param>
        /// <returns>gibt den Bildformat wieder</returns>
        private static ImageFormat WebImageTypeToImageFormat(WebImageType ImageType)
        {
            // WebImageType Bitmap und Jpeg werden gelichkeitig behandel. 
            // WebImageType Unknown wird bewusst nicht behandelt!
            switch (ImageType)
            {
                case WebImageType.Gif:
                    return ImageFormat.Gif;
                case WebImageType.Jpeg:
                    return ImageFormat.Jpeg;
                case WebImageType.Png:
                    return ImageFormat.Png;
                // Any other value, including Unknown, is treated as JPEG.
                default:
                    // Nicht erkannt, dann als JPEG speichern, da der Massentyp.
                    return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// Ermittelt die StringFormat-Werte aus dem ContentAlignment-Wert.
        /// </summary>
        /// <param name="CL">Liegt Aufgelöst vor</param>
        /// <param name="SF">Alignment-Werte werden verändert.</param>
        public static void ContentAlignmentToStringFormat(ContentAlignment CL, StringFormat SF)
        {
            // An alignment not listed here leaves SF unchanged.
            switch (CL)
            {
                case ContentAlignment.TopCenter:
                    SF.Alignment = StringAlignment.Center;
                    SF.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopLeft:
                    SF.Alignment = StringAlignment.Near;
                    SF.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopRight:
                    SF.Alignment = StringAlignment.Far;
                    SF.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.BottomCenter:
                    SF.Alignment = StringAlignment.Center;
                    SF.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomLeft:
                    SF.Alignment = StringAlignment.Near;
                    SF.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomRight:
                    SF.Alignment = StringAlignment.Far;
                    SF.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.MiddleCenter:
                    SF.Alignment = StringAlignment.Center;
                    SF.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleLeft:
                    SF.Alignment = StringAlignment.Near;
                    SF.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleRight:
                    SF.Alignment = StringAlignment.Far;
                    SF.LineAlignment = StringAlignment.Center;
                    break;

            }
        }

        /// <summary>
        /// Konvertiert ein Size-Objekt in SizeF
        /// </summary>
        /// <param name="S">Das Objekt als Size</param>
        /// <returns>Gibt das Objekt als SizeF wieder</returns>
        public static SizeF Size2SizeF(Size S)
        {
            // An empty size maps to the empty value of the target type, which has the same zero
            // fields.
            if (S.Equals(Size.Empty))
            {
                return SizeF.Empty;
            }
            return new SizeF(Convert.ToSingle(S.Width), Convert.ToSingle(S.Height));
        }

        /// <summary>
        /// Konvertiert ein Rectangle-Objekt in RectangleF
        /// </summary>
        /// <param name="Rect">Das Objekt als Size</param>
        /// <returns>Gibt das Objekt als SizeF wieder</returns>
        public static RectangleF Rectangle2RectangleF(Rectangle Rect)
        {
            if (Rect.Equals(Rectangle.Empty))
            {
                return RectangleF.Empty;
            }
            return new RectangleF(Convert.ToSingle(Rect.X), Convert.ToSingle(Rect.Y), Convert.ToSingle(Rect.Width), Convert.ToSingle(Rect.Height));
        }

        /// <summary>
        /// Erstellt aus einem Size-Objekt ein gleich großes Rechteck-Objekt.
        /// </summary>
        /// <param name="S">Size-Objekt mit der Größe.</param>
        /// <returns>Gibt ein gleich großes Rechteck-Objekt wieder.</returns>
        /// <remarks>Die Koordinaten werden auf Left = 0 und Top = 0 gesetzt</remarks>
        public static Rectangle SizeToRectangle(Size S)
        {
            if (S.Equals(Size.Empty))
            {
                return Rectangle.Empty;
            }
            return new Rectangle(0, 0, S.Width, S.Height);
        }

        /// <summary>
        /// Erstellt aus einem Size-Objekt ein gleich großes Rechteck-Objekt.
        /// </summary>
        /// <param name="S">Size-Objekt mit der Größe.</param>
        /// <returns>Gibt ein gleich großes Rechteck-Objekt wieder.</returns>
        /// <remarks>Die Koordinaten werden auf Left = 0 und Top = 0 gesetzt</remarks>
        public static RectangleF SizeToRectangle(SizeF S)
        {
            if (S.Equals(SizeF.Empty))
            {
                return RectangleF.Empty;
            }
            return new RectangleF(0, 0, S.Width, S.Height);
        }

        /// <summary>
        /// Erstellt ein neues Rechteck, das jedoch Sz-Pixel weniger groß ist, als das alte.
        /// </summary>
        /// <param name="Rect">Rechteck-Objekt das verkleinert werden soll.</param>
        /// <param name="Sz">Pixelgröße die Reduziert werden soll.</param>
        /// <returns>Gibt das Rechteck als Result mit reduzierter Größe wieder.</returns>
        public static Rectangle ReduceRectSize(Rectangle Rect, int Sz)
        {
            if (Rect.Equals(Rectangle.Empty))
            {
                return Rectangle.Empty;
            }
            // The position is kept and Sz is subtracted from both sides. Example: 10x10 with Sz 2
            // gives 8x8. A large Sz gives a negative size.
            return new Rectangle(Rect.X, Rect.Y, Rect.Width - Sz, Rect.Height - Sz);
        }

        /// <summary>
        /// Erstellt ein neues Rechteck, das jedoch Sz-Pixel weniger groß ist, als das alte.
        /// </summary>
        /// <param name="Rect">Rechteck-Objekt das verkleinert werden soll.</param>
        /// <param name="Sz">Pixelgröße die Reduziert werden soll.</param>
        /// <returns>Gibt das Rechteck als Result mit reduzierter Größe wieder.</returns>
        public static RectangleF ReduceRectSize(RectangleF Rect, float Sz)
        {
            // Unlike the integer overload, IsEmpty is also true for any zero or negative width or
            // height, so such rectangles collapse to RectangleF.Empty.
            if (Rect.IsEmpty)
            {
                return RectangleF.Empty;
            }
            return new RectangleF(Rect.X, Rect.Y, Rect.Width - Sz, Rect.Height - Sz);
        }

        /// <summary>
        /// Konvertiert die Color-Structure in einen HTML-Gültigen Farbwert.
        /// </summary>
        /// <param name="Col">Farbe die Konvertiert werden soll</param>
        /// <returns>Den Konvertierten Wert wieder</returns>
        public static string ColorToHtmlColor(Color Col)
        {
            // The result has no '#' and no alpha. Example: R 255, G 128, B 0 gives "FF8000".
            return string.Format("{0:X2}{1:X2}{2:X2}", Col.R, Col.G, Col.B);
        }

        /// <summary>
        /// Konvertiert einen HTML-Gültigen-Farbwert in die Color-Structure.
        /// </summary>
        /// <param name="HtmlColor">Farbcode als Hex-Wert.</param>
        /// <returns>Die errechnete Farbe.</returns>
        public static Color HtmlColorToColor(string HtmlColor)
        {
            if (HtmlColor == null)
            {
                return Color.Empty;
            }
            if (HtmlColor.StartsWith("#"))
            {
                HtmlColor = HtmlColor.Substring(1);
            }
            // Only the six-digit form is accepted, with or without a leading '#'. Three-digit
            // shorthand, alpha values and null return Color.Empty.
            if (HtmlColor.Length != 6)
            {
                return Color.Empty;
            }
            // Arbeiten mit R, G, B, A
            int Wrk;
            // Auch Buchstaben sind Valide in string.To..._ContentValid
            NumberStyles NS = NumberStyles.HexNumber;
            // RED
            if (!int.TryParse(HtmlColor.Substring(0, 2), NS, null, out Wrk))
            {
                return Color.Empty;
            }
            int R = Wrk;
            // Green
            if (!int.TryParse(HtmlColor.Substring(2, 2), NS, null, out Wrk))
            {
                return Color.Empty;
            }
            int G = Wrk;

            // Blue
            if (!int.TryParse(HtmlColor.Substring(4, 2), NS, null, out Wrk))
            {
                return Color.Empty;
            }
            int B = Wrk;
            // Example: "#FF8000" gives R 255, G 128, B 0 with full opacity.
            return Color.FromArgb(R, G, B);
        }
        #endregion

    }
}
