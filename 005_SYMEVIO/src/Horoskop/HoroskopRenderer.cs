/*
 * Draws one horoscope chart onto a GraphicsProxy in one of several render modes. RenderToSurface
 * is the only way in: it builds a private worker holding the chart data, the layout provider and
 * the mode, then paints the background and grid lines. If a primary view exists, it then draws the
 * sign number in each of the 12 house boxes, the planet boxes and a footer caption.
 * CalcPlanetDrawPositions must run on a house's objects before they are painted, because it writes
 * each object's Block and Visible flag. All geometry and font sizes come from _uiProvider, while
 * the Printer mode strips colour, gradients and the footer.
 */
using System;
using SYMEVIO;
using System.Drawing;
using SYMEVIOCore;
using CologicPdf;
using SYMEVIO.Properties;

namespace SYMEVIO.Horoskop
{
 public class HoroskopRenderer
  {
  	public const int DragAnchorSize = 17;
  	public const float BorderFactor = 0.028f;
  	/// <summary>
  	/// Height in pixels of the footer strip that DrawKundaliType draws along the bottom of FullSz.
  	/// </summary>
  	public const float BottomInfoHeight = 16;
  	public const int TextMargin = 0;
	/// <summary>
	/// Used by DrawKundaliType as the left and right inset of the footer text.
	/// </summary>
	public const float StandardBorderWidth = 10;
	/// <summary>
	/// Size threshold in pixels. At or below it in either FullSz dimension the background border
	/// width drops to 0, and planet borders and corner symbols are drawn only when minSize exceeds
	/// it.
	/// </summary>
	public const float NoBorderSize = 250;   
	public const string AlternateFontName = "Arial"; 
   
    
    
    
    /// <summary>
    /// Set once by the constructor and only read afterwards; every draw method takes its chart
    /// data, geometry and mode from these three fields.
    /// </summary>
    HoroskopBase _base;
    HoroskopUIProvider _uiProvider;
    KundaliRenderMode _renderMode;
    
    private HoroskopRenderer(HoroskopBase Base, HoroskopUIProvider UIProvider, KundaliRenderMode RenderMode)
    {
        _base = Base;
        _uiProvider = UIProvider;
        _renderMode = RenderMode;
    }

    /// <summary>
    /// GrahaOverflow comes back true when at least one house had more objects than layout slots.
    /// Without a primary view, only the background and lines are drawn and the flag stays false.
    /// The background goes first so house texts, planets and footer paint over it.
    /// </summary>
    public static void RenderToSurface(HoroskopBase hkBase, HoroskopUIProvider UIProvider, GraphicsProxy Graph, KundaliRenderMode RenderMode, out bool GrahaOverflow)
    {
        HoroskopRenderer worker = new HoroskopRenderer(hkBase, UIProvider, RenderMode);
        Graph.SetQuality((RenderMode == KundaliRenderMode.HighQuality));
        GrahaOverflow = false;
        // Counted on every call, including calls that end after the background because there is no
        // primary view.
        Program.KundalisRendered +=1;

        worker.DrawBackground(Graph);
      
        if(hkBase.PrimaryView!=null)
        {
            worker.DrawHouseTexts(Graph);
            worker.DrawPlanets(Graph, out GrahaOverflow);
            worker.DrawKundaliType(Graph);
        }
    }


	/// <summary>
	/// Static and writable, so a change affects every later font created by GetStandardFont and
	/// GetBoldFont in all renderers.
	/// </summary>
	public static string FontName = "Arial";

   
    /// <summary>
    /// The size is in pixels. The caller owns the returned font and must dispose it, as every
    /// caller here does.
    /// </summary>
    private static Font GetStandardFont(int Size)
    {
        return new Font(FontName, Size, FontStyle.Regular, GraphicsUnit.Pixel);
    }
    /// <summary>
    /// Uses the Font constructor without a unit, which in System.Drawing means points. The same
    /// number therefore gives a larger font than GetStandardFont's pixel size.
    /// </summary>
    private static Font GetBoldFont(float Size)
    {
        return new Font(FontName, Size, FontStyle.Bold);
    }


    /// <summary>
    /// Fills the chart area according to the mode and then lets the UI provider draw the grid lines
    /// on top. linewidth only shapes the Fast-mode gradient.
    /// </summary>
    private void DrawBackground(GraphicsProxy Graph)
    {
        float linewidth = _uiProvider.BorderWidth;

        if(_uiProvider.FullSz.Height <= NoBorderSize || _uiProvider.FullSz.Width <= NoBorderSize) linewidth = 0;

        // In Printer mode the whole FullSz area is filled white with an empty first colour, and no
        // gradient is used.
        if (_renderMode == KundaliRenderMode.Printer)
        {
            linewidth = 0;
            Graph.DrawRectangle(new RectangleF(0, 0, _uiProvider.FullSz.Width, _uiProvider.FullSz.Height), Color.Empty, Color.White);
            
        }
        else
        {


            // A zero or negative drawing size skips the fill, but the lines below are still drawn.
            if (_uiProvider.Sz.Width > 0 && _uiProvider.Sz.Height > 0)
            {
                RectangleF basesquare = new RectangleF(0, 0, _uiProvider.Sz.Width , _uiProvider.Sz.Height );

                Color OuterColor = Color.FromArgb(255, 190, 0);
                Color MidColor = Color.FromArgb(255, 255, 127);
                if (_renderMode == KundaliRenderMode.Fast)
                {
                    System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();


                    gp.AddRectangle(basesquare);

                    // Fraction of the blend at which MidColor sits. For a PathGradientBrush,
                    // position 0 is the path edge and 1 the centre point. With BorderWidth 10 and
                    // width 400 this gives 0.025, so the outer colour turns to MidColor close to
                    // the edge and then fades to white at the centre.
                    float CenterPosition = linewidth /_uiProvider.Sz.Width;
                    System.Drawing.Drawing2D.ColorBlend cblend;

                    cblend = new System.Drawing.Drawing2D.ColorBlend();

                    cblend.Colors = new Color[] { OuterColor, MidColor, Color.White };
                    cblend.Positions = new float[] { 0f, CenterPosition, 1f };

                    System.Drawing.Drawing2D.PathGradientBrush pgb = new System.Drawing.Drawing2D.PathGradientBrush(gp);

                    pgb.CenterPoint = new PointF(_uiProvider.Sz.Width / 2, _uiProvider.Sz.Height / 2);

                    pgb.InterpolationColors = cblend;


                    Graph.DrawRectangle(basesquare, null, pgb);

                    pgb.Dispose();
                    gp.Dispose();
                }
                else
                {
                    // Modes other than Fast and Printer use the two-colour rectangle overload with
                    // no gradient.
                    Graph.DrawRectangle(basesquare, OuterColor, MidColor);
                }
            }
        }
        
        // Runs after the fill so the lines are not covered. It also runs in Printer mode, with the
        // flag telling the provider so.
        _uiProvider.DrawLines(Graph, (_renderMode == KundaliRenderMode.Printer));
    }


    /// <summary>
    /// For each of the 12 house boxes, prints the sign number centred in the box's text area,
    /// optionally with the sign's rekha count in red. The box whose number equals MarkBhava gets a
    /// bold red number in a red circle instead, with no rekha count.
    /// </summary>
    private void DrawHouseTexts(GraphicsProxy Graph)
    {
        SolidBrush textbrush = new SolidBrush(Color.Black);
        Font textfont = GetStandardFont(_uiProvider.DrawFontSize);
        Font rekhafont = GetStandardFont(_uiProvider.DrawRekhaFontSize);
        SolidBrush markbrush = new SolidBrush(Color.Red);

        dalvinorKundaliDataView View = _base.PrimaryView;
        if (View == null) return;
        for (int i = 1; i <= 12; i++)
        {
            int VirtualBhava = _uiProvider.GetVirtualBhava(View, _base.Drehung, i).Value;
            int Rashi = _uiProvider.GetRashiFromBlockNr(View, _base.Drehung, i);


            // TextPlacements and RekhaAlignments are indexed from zero by box number, so both need
            // at least 12 entries.
            RectangleF Mask = _uiProvider.TextPlacements[i - 1];

            if (_base.MarkBhava!=null)
            {
                // The mark is matched against the box number i, not against the sign number shown
                // in it.
                if(_base.MarkBhava==i)
                {
                    
                    // Pen width is never below 2 pixels, even for thinner grid lines.
                    Pen markpen = new Pen(Color.Red, Math.Max(2f, _uiProvider.LineWidth));
                    
                    Font markfont = GetBoldFont(_uiProvider.DrawFontSize);
                    // The circle is inset 4 pixels on each side. A 40×40 mask gives a 32×32 circle
                    // starting at (X+4, Y+4).
                    RectangleF circleRect = new RectangleF(Mask.X + 4, Mask.Y + 4, Mask.Width - 8, Mask.Height - 8);

                    Graph.PrintAlignedText(Rashi.ToString(), Mask, markfont, markbrush, ContentAlignment.MiddleCenter);
                    Graph.DrawEllipse(markpen, null, circleRect);
                    markpen.Dispose();
                    
                    markfont.Dispose();
                    // Skips the normal number and the rekha text for the marked box.
                    continue;
                }
            }

            if (_base.ShowRaashiRekhas)
            {

                // Raashis is indexed directly by the sign number returned for this box.
                Graph.PrintAlignedText(View.Kundali.Raashis[Rashi].Rekhas.ToString(), Mask, rekhafont, markbrush, _uiProvider.RekhaAlignments[i - 1]);
            }

            Graph.PrintAlignedText(Rashi.ToString(), Mask, textfont, textbrush, ContentAlignment.MiddleCenter);
        }


        textfont.Dispose();
        rekhafont.Dispose();
        markbrush.Dispose();
        textbrush.Dispose();
    }
    

    /// <summary>
    /// Maps an object's dignity to text, fill and outline colours. Line stays Color.Empty for
    /// Feindlich and for any unlisted dignity. DrawPlanets then, on screen with borders enabled,
    /// replaces an empty outline with the fill colour.
    /// </summary>
    private static void GetGrahaColor(dalvinorUIObject PObjekt, out Color Foreground, out Color Background, out Color Line)
    {
        Line = Color.Empty;

        switch (PObjekt.Dignity)
        {
            case GrahaDignity.Feindlich:
                Foreground = Color.Black;
                Background = Color.FromArgb(220, 220, 220);
                return;
            case GrahaDignity.Gopura:
                Foreground = Color.FromArgb(216, 3, 3);
                Background = Color.White;
                Line = Color.FromArgb(255, 255, 0);
                return;
            case GrahaDignity.HeimlichFreund:
                Foreground = Color.FromArgb(250, 0, 250);
                Background = Color.White;
                Line = Color.FromArgb(255, 128, 0);
                return;
            case GrahaDignity.Freund:
                Foreground = Color.Black;
                Background = Color.White;
                Line = Color.FromArgb(255, 0, 0);
                return;
            case GrahaDignity.Himmelskammer:
                Foreground = Color.Black;
                Background = Color.FromArgb(255, 64, 255);
                Line = Color.FromArgb(128, 0, 128);
                return;
            case GrahaDignity.Moolakona:
                Foreground = Color.Black;
                Background = Color.FromArgb(255, 173, 254);
                Line = Color.FromArgb(255, 128, 255);
                return;
            case GrahaDignity.Mitra:
                Foreground = Color.Black;
                Background = Color.FromArgb(128, 255, 128);
                Line = Color.FromArgb(64, 128, 64);
                return;
            case GrahaDignity.Neutral:
                Foreground = Color.Black;
                Background = Color.FromArgb(173, 217, 255);
                Line = Color.FromArgb(128, 128, 255);
                return;
            case GrahaDignity.Moorchana:
                Foreground = Color.Black;
                Background = Color.FromArgb(134, 176, 252);
                Line = Color.FromArgb(0, 0, 255);
                return;
            case GrahaDignity.Parajata:
                Foreground = Color.Black;
                Background = Color.Silver;
                Line = Color.Black;
                return;
            default:
                 Foreground = Color.Black;
                Background = Color.Cyan;
                return;
        }
    }

    

    /// <summary>
    /// Places one house's objects in rows of boxes around the house's placement point. It writes
    /// Block position and size, and sets Visible and GrahaOverflow. An empty collection returns at
    /// once with no overflow.
    /// </summary>
    private void CalcPlanetDrawPositions(dalvinorUIObjectCollection Objekte, int BhavaNr, out bool GrahaOverflow)
    {
        GrahaOverflow = false;
        dalvinorKundaliDataView View = _base.PrimaryView;
        if (Objekte.Count == 0) return;
        int VirtualBhava = _uiProvider.GetVirtualBhava(View, _base.Drehung, BhavaNr).Value;
        HorPlanetPosition Placement = _uiProvider.PlanetPlacements[VirtualBhava - 1];

        // Reverses the collection in place, so the caller's later loop over the same collection
        // also sees the reversed order.
        if (Placement.DrawReverse) Objekte.Reverse();

        int i = 0;


        int MaxRows = 0;
        // PosArray gives slot capacity per row. ActualArray gives how many slots each row really
        // uses for this object count, and is used to centre each row.
        int[] PosArray = _uiProvider.GetGrahaCountInPosition();
       
        int[] ActualArray = TorraVex.Arrays.GetUsedArraySlotsInBoxedArray(PosArray, Objekte.Count, out MaxRows);


        foreach (dalvinorUIObject o in Objekte)
        {
            int Boxes = 0;
            int Row = 0;
            // When no slot exists for index i, the object is hidden and overflow is reported. i is
            // not advanced, so each remaining object asks for the same index.
            if (!TorraVex.Arrays.GetSlotInBoxedArray(PosArray, i, out Row, out Boxes))
            {
                o.Visible = false;
                GrahaOverflow = true;
                continue;
            }
            o.Visible = true;

            o.Block.Width = (float)Math.Round(_uiProvider.PlanetBoxSize);
            o.Block.Height = (float)Math.Round(_uiProvider.PlanetBoxSize);

            // Span of the object's row: n boxes plus n−1 gaps. With 3 boxes, size 20 and margin 4,
            // this is 68.
            float totalwidth = (ActualArray[Row] * _uiProvider.PlanetBoxSize) + (ActualArray[Row] - 1) * _uiProvider.PlanetMargin;

            float offset = Boxes * _uiProvider.PlanetBoxSize + Boxes * _uiProvider.PlanetMargin;
            // Centres the row on the placement point. In the example above, the box at position 1
            // has offset 24 and centreoffset 24−34 = −10, so the row runs from −34 to +34.
            float centeroffset = offset - totalwidth/2;

            float used_width = _uiProvider.PlanetBoxSize;
            float used_margin = _uiProvider.PlanetMargin;
            
            // Distance of the row from the placement point: one box plus one margin per row.
            float absoluteoffset = Row * (_uiProvider.PlanetMargin + _uiProvider.PlanetBoxSize);

            // Both lines use the same sign factor built from DrawReverse and !IsVertical. If that
            // factor is ±1, the result is factor·Row·step − size/2, so rows advance in the
            // factor's direction while the box still sits half a box back from the point.
            absoluteoffset -= ((_uiProvider.PlanetBoxSize / 2) * TorraVex.Conv.BoolToPlusMinusInt(Placement.DrawReverse) * TorraVex.Conv.BoolToPlusMinusInt(!Placement.IsVertical));
            absoluteoffset *= (TorraVex.Conv.BoolToPlusMinusInt(Placement.DrawReverse) * TorraVex.Conv.BoolToPlusMinusInt(!Placement.IsVertical));
           
            // In a vertical placement rows advance along X and a row's boxes spread along Y. In a
            // horizontal placement it is the other way round. Coordinates are rounded to whole
            // pixels.
            if (Placement.IsVertical)
            {
                
                o.Block.X = (float)Math.Round(Placement.x + absoluteoffset);
                o.Block.Y = (float)Math.Round((Placement.y + centeroffset));
            }
            else
            {

                o.Block.X = (float)Math.Round((Placement.x + centeroffset));
                o.Block.Y = (float)Math.Round(Placement.y + absoluteoffset);
            }
            i++;
        }

    }
    /// <summary>
    /// Lays out and paints every object in each of the 12 houses, applying the user settings with
    /// Printer overrides. It also shows a stop icon when any house overflowed.
    /// </summary>
    private void DrawPlanets(GraphicsProxy Graph, out bool GrahaOverflow)
    {
        GrahaOverflow = false;
        if (_base.UIObjects.Count == 0) return;

        bool DrawBorders = Settings.Default.KundaliDrawBorder;
        bool GrahaColor = Settings.Default.GrahaColoredRank;
        bool Show5Avashtha = Settings.Default.Show5AvasthaOnGrahas;
        bool ShowDegOnGrahas = Settings.Default.ShowDegOnGrahas;
      

        // Printer output always has borders and no dignity colours, degrees or avastha symbols.
        if(_renderMode==KundaliRenderMode.Printer)
        {
            Show5Avashtha = false;
            ShowDegOnGrahas = false;
            DrawBorders = true;
            GrahaColor = false;
        }

        // The planet font is 1.3 times larger in Printer mode, so DrawFontSize 12 becomes
        // round(15.6) = 16 pixels.
        Font planetfont = GetStandardFont(Convert.ToInt32(Math.Round(_uiProvider.DrawFontSize * (_renderMode == KundaliRenderMode.Printer ? 1.3 : 1))));
        Font avasthafont = GetStandardFont(_uiProvider.DrawAvastha5FontSize);
        Font degfont = GetStandardFont(_uiProvider.DrawDegFontSize);

        float center = _uiProvider.PlanetBoxSize / 2;
        // Half the font size. Together with center it gives the contra marker line, which is
        // DrawFontSize long and centred in the box.
        float textCenter = _uiProvider.DrawFontSize / 2;

        Brush Background = new SolidBrush(Color.White);
        dalvinorKundaliDataView View = _base.PrimaryView;
        dalvinorKundaliDataView LastGocharView = _base.Views.Find(dalvinorKundaliDataView.ViewType.LastGochar);
        dalvinorKundaliDataView.ViewType[] SkipViews = null;
        // SkipViews stays null, meaning nothing is skipped, unless a LastGochar view exists. Then
        // GocharOnly hides Normal objects, NoGochar hides LastGochar objects, and any other style
        // skips nothing.
        if (LastGocharView != null)
        {
            if (_base.GocharDisplayStyle == KundaliGocharDisplayStyle.GocharOnly)
            {
               
                SkipViews = new dalvinorKundaliDataView.ViewType[] { dalvinorKundaliDataView.ViewType.Normal };
            }
            else if (_base.GocharDisplayStyle == KundaliGocharDisplayStyle.NoGochar)
            {
                SkipViews = new dalvinorKundaliDataView.ViewType[] {dalvinorKundaliDataView.ViewType.LastGochar};
            }
        }
        for (int i = 1; i <= 12; i++)
        {
            bool MoreGrahas = false;
            dalvinorUIObjectCollection Grahas = _base.UIObjects.GetObjectsInRange(View.Bhavas.GetPart(i),SkipViews);
            // Must run before the paint loop: it orders the collection and sets Block and Visible,
            // which the loop reads.
            CalcPlanetDrawPositions(Grahas, i, out MoreGrahas);
            if (MoreGrahas) GrahaOverflow = true;

            foreach (dalvinorUIObject o in Grahas)
            {
                // Defaults for each object, overwritten by the branches below. TextAlpha changes
                // only for Dasha objects.
                Color TextForegroundColor = Color.White;
                Color TextBackgroundColor = Color.Black;
                Color TextBorderColor = Color.White;
                int TextAlpha = 255;
                if (o.Visible)
                {
                    // An object counts as contra only when it has a Graha and that Graha's type is
                    // Contra. It is drawn as a diamond with no text.
                    bool IsContraObject = (o.Graha != null) && o.Graha.Typ == Planets.Contra;
                    if (IsContraObject)
                    {
                        TextForegroundColor = Color.Black;
                        if (o.Parent.ViewTyp == dalvinorKundaliDataView.ViewType.Dasha)
                        {
                            TextBackgroundColor = Color.Turquoise;
                        }
                        else if (o.Parent.ViewTyp == dalvinorKundaliDataView.ViewType.LastGochar)
                        {
                            TextBackgroundColor = Color.DarkGray;
                        }
                        else
                        {
                            TextBackgroundColor = Color.FromArgb(222, 73, 0);
                        }
                        TextBorderColor = Color.Black;
                        PointF LeftUpper = new PointF( o.Block.X, o.Block.Y);


                        PointF[] points = GetRauteFromPoint(LeftUpper, _uiProvider.PlanetBoxSize);

                        Pen ContraPen = new Pen(TextBorderColor, 1);
                        
                        // The gradient runs from the diamond's top vertex, in white, to its bottom
                        // vertex, in the view-dependent colour. Printer mode draws only the
                        // outline.
                        Brush ContraBrush = new System.Drawing.Drawing2D.LinearGradientBrush(points[0], points[2], Color.White, TextBackgroundColor);

                        if (_renderMode == KundaliRenderMode.Printer)
                        {
                            Graph.DrawPolygon(points, ContraPen, null);
                        }
                        else
                        {
                            Graph.DrawPolygon(points, ContraPen, ContraBrush);
                        }
                        Graph.DrawLine(o.Block.X + center, o.Block.Y + center - textCenter, o.Block.X + center, o.Block.Y + center + textCenter, TextForegroundColor, 1);

                        
                        ContraBrush.Dispose();
                        ContraPen.Dispose();
                    }
                    else
                    {
                        // Printer mode clears fill and outline and uses black text. The LastGochar
                        // override below is not tied to the mode, so such objects get grey boxes
                        // on paper too.
                        if (_renderMode == KundaliRenderMode.Printer)
                        {
                            TextBackgroundColor = Color.Empty;
                            TextForegroundColor = Color.Black;
                            TextBorderColor = Color.Empty;
                        }
                        else if(o.Parent.ViewTyp!=dalvinorKundaliDataView.ViewType.LastGochar)
                        {
                            GetGrahaColor(o, out TextForegroundColor, out TextBackgroundColor, out TextBorderColor);
                            // With dignity colouring off, ordinary objects are drawn as black text
                            // on white with a black outline.
                            if (!GrahaColor)
                            {
                                TextBorderColor = Color.Black;
                                TextForegroundColor = Color.Black;
                                TextBackgroundColor = Color.White;
                            }

                        }
                       
                        if (o.Parent.ViewTyp == dalvinorKundaliDataView.ViewType.LastGochar)
                        {
                            TextBorderColor = Color.Black;
                            TextBackgroundColor = Color.Gray;
                            TextForegroundColor = Color.White;
                        }

                        // One pixel narrower and lower than the Block, with a rounded origin. A
                        // 20×20 block at (10.4, 5.6) becomes 19×19 at (10, 6).
                        RectangleF GrahaBlock = new Rectangle(Point.Round(o.Block.Location), new Size((int)o.Block.Width - 1, (int)o.Block.Height - 1));
                        // Dasha objects get alpha 80 and a turquoise outline. The white rectangle
                        // drawn first makes the translucent fill blend over white instead of the
                        // chart background.
                        if (o.Parent.ViewTyp == dalvinorKundaliDataView.ViewType.Dasha)
                        {
                            TextAlpha = 80;
                            TextBorderColor = Color.Turquoise;
                            if (!TextBackgroundColor.IsEmpty)
                            {
                                Graph.DrawRectangle(GrahaBlock, Color.Empty, Color.White);

                            }
                        }
                        // An empty fill, as for ordinary objects in Printer mode, skips the fill
                        // entirely.
                        if(!TextBackgroundColor.IsEmpty)
                        Graph.DrawRectangle(GrahaBlock, Color.Empty, Color.FromArgb(TextAlpha, TextBackgroundColor));

                        if (DrawBorders && _uiProvider.minSize > NoBorderSize )
                        {
                            // On screen a missing outline colour falls back to the fill. In
                            // Printer mode it stays empty, so there only LastGochar (black) and
                            // Dasha (turquoise) objects get an outline.
                            if(TextBorderColor.IsEmpty && _renderMode!=KundaliRenderMode.Printer) TextBorderColor = TextBackgroundColor;

                            if(!TextBorderColor.IsEmpty)
                            {
                                Pen drawing = new Pen(TextBorderColor, 1);
                                // Every view other than Normal gets a dotted outline.
                                if (o.Parent.ViewTyp != dalvinorKundaliDataView.ViewType.Normal)
                                    drawing.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                                Graph.DrawRectangle(GrahaBlock, drawing, null);
                                drawing.Dispose();
                            }


                            
                            
                        }


                        SolidBrush textBrush = new SolidBrush(TextForegroundColor);

                        // The detailed layout needs a large chart, a Graha and at least one
                        // option. The name goes bottom-left, with symbols in the other corners.
                        // Otherwise the name is centred, which is always the case in Printer mode,
                        // where both options are off.
                        if (_uiProvider.minSize > NoBorderSize && o.Graha != null && (Show5Avashtha || ShowDegOnGrahas))
                        {
                            {
                                string ExAvastha = null;
                                // The symbol comes from the five avasthas when the chart type has
                                // them, otherwise from the amsha's extra symbol for amsha charts.
                                // It stays null for any other type, and then nothing is drawn.
                                if (o.Parent.KundaliTyp.Has5Avastha) ExAvastha = vedStrings.Avastha5ToSymbol(o.Graha.AV5);
                                else if (o.Parent.KundaliTyp.IsAmsh) ExAvastha = o.Graha.Amsha(o.Parent.KundaliTyp).ExtraSymbol;

                                Graph.PrintAlignedText(o.Text, o.Block, planetfont, textBrush, ContentAlignment.BottomLeft, 1, true);
                                
                                if ( !String.IsNullOrEmpty(ExAvastha))
                                {
                                    // A symbol is shown only with the avastha option on and never
                                    // for LastGochar objects, even when it comes from the amsha.
                                    if (Show5Avashtha && o.Parent.ViewTyp != dalvinorKundaliDataView.ViewType.LastGochar)
                                    {
                                        Graph.PrintAlignedText(ExAvastha, o.Block, avasthafont, textBrush, ContentAlignment.TopRight, 1, true);
                                       
                                    }
                                    
                                }

                                if (o.Parent.KundaliTyp.ID == KTyp.Birth)
                                {
                                    
                                    if (ShowDegOnGrahas)
                                    {
                                        // Only Birth-type charts show the position within the
                                        // sign, as degrees, a degree sign and minutes, with
                                        // nothing after the minutes.
                                        Graph.PrintAlignedText(o.Position.RemainderFrom30.Deg + "°" + o.Position.RemainderFrom30.Min, o.Block, degfont, textBrush, ContentAlignment.TopLeft, 1, true);
                                    }
                                }
                                if (o.Parent.ViewTyp == dalvinorKundaliDataView.ViewType.LastGochar)
                                {
                                    // For transit objects, works out the dasha lords running at
                                    // the transit time and prints the Graha's 1-based place among
                                    // them top-left. Grahas not among them get no number. This is
                                    // computed again for each object.
                                    DashaLords DashaTimeline = dalvinorKundali.GetBTRDashasRunning(o.Parent.ClientBirth, o.Parent.Kundali.PosData.GetTimeSet(true));
                                    int? DashaPos = DashaTimeline.GetGrahaIndex(o.Graha.Typ);

                                    if (DashaPos!=null)
                                    {
                                        Graph.PrintAlignedText((DashaPos.Value + 1).ToString(), o.Block, avasthafont, textBrush, ContentAlignment.TopLeft, 1, true);
                                    }

                                }
                            }
                        }
                        else
                        {
                            Graph.PrintAlignedText(o.Text, o.Block, planetfont, textBrush, ContentAlignment.MiddleCenter, 0, true);
                        }
                        textBrush.Dispose();
                    }
                }

            }
        }
        // The overflow icon sits 18 pixels left of Sz's right edge and 2 pixels below the top, and
        // is never printed.
        if (_renderMode != KundaliRenderMode.Printer)
        {
            if (GrahaOverflow)
            {
                Graph.DrawImageUnscaled(Resources.ico_stop16, Convert.ToInt32(_uiProvider.Sz.Width - 18), 2);
            }
        }
        Background.Dispose();
        planetfont.Dispose();
        avasthafont.Dispose();
        degfont.Dispose();
    }

    



    /// <summary>
    /// Returns the diamond inscribed in a Size×Size box whose top-left corner is Punkt. For Size 20
    /// at (0,0) the points are (10,0), (20,10), (10,20) and (0,10), in clockwise order. PointF is a
    /// struct, so moving Punkt does not change the caller's value.
    /// </summary>
    private static PointF[] GetRauteFromPoint(PointF Punkt, float Size)
    {

        float cornersize = Size / 2;
        PointF[] points = new PointF[4];

        Punkt.X = Punkt.X + cornersize;

        points[0] = Punkt;
        points[1] = new PointF(Punkt.X + cornersize, Punkt.Y + cornersize);
        points[2] = new PointF(Punkt.X, Punkt.Y + Size);
        points[3] = new PointF(Punkt.X - cornersize, Punkt.Y + cornersize);

        return points;
    }

    /// <summary>
    /// Draws the footer strip across the bottom of FullSz, with an optional menu icon at its left.
    /// The caption is left-aligned and, for Birth charts, the chart date is right-aligned. Printer
    /// mode returns at once, so nothing is drawn there.
    /// </summary>
    private void DrawKundaliType(GraphicsProxy Graph)
    {
        if (_renderMode == KundaliRenderMode.Printer) return;

        float linewidth = _uiProvider.LineWidth / 2;
        float sidemargin = StandardBorderWidth;

        // With FullSz 400×300, the strip is (0, 284, 399, 16). The text area is (10, 284, 380,
        // 16), inset by StandardBorderWidth on both sides.
        RectangleF BackSquare = new RectangleF(0, _uiProvider.FullSz.Height - BottomInfoHeight, _uiProvider.FullSz.Width - 1, BottomInfoHeight);
        RectangleF TextSquare = new RectangleF(sidemargin, _uiProvider.FullSz.Height - BottomInfoHeight, _uiProvider.FullSz.Width - sidemargin * 2, BottomInfoHeight);


        SolidBrush textbrush = new SolidBrush(Color.Black);

        if (_renderMode != KundaliRenderMode.Printer)
        {
            Color OuterFooterColor;
            if (_renderMode == KundaliRenderMode.Printer)
            {
                OuterFooterColor = Color.Black;
            }
            else
            {
                OuterFooterColor = Color.FromArgb(255, 255, 190, 0);
            }
            Color MidFooterColor;
            if (_renderMode == KundaliRenderMode.Printer)
            {
                MidFooterColor = Color.Silver;
            }
            else
            {
                MidFooterColor = Color.FromArgb(255, 250, 234, 60);
            }
            Graph.DrawRectangle(BackSquare, OuterFooterColor, MidFooterColor);


            if (_base.ShowMenuIcon)
            {
                // The icon's top-left corner is the strip's top-left corner, converted to whole
                // pixels.
                Graph.DrawImageUnscaled(Resources.ico_open, Convert.ToInt32(BackSquare.Left), Convert.ToInt32(BackSquare.Top));
            }
        }

        string Text = "";
        string SubText = "";
        dalvinorKundaliDataView View = _base.PrimaryView;
        // A null or empty FixedCaption means the caption is built from the view. Any other value
        // replaces it, with no date.
        if (String.IsNullOrEmpty(_base.FixedCaption))
        {
            // Birth charts show their type name with the chart date on the right. Other types show
            // the name followed by the type's meaning in parentheses, and have no right-hand text.
            if (View.KundaliTyp.ID == KTyp.Birth && _renderMode !=KundaliRenderMode.Printer)
            {
                Text = View.KundaliTyp.Name;
                SubText = View.Kundali.PosData.Date.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.Standard);
            }
            else
            {
                Text = View.KundaliTyp.Name;
                Text = Text + " (" + vedStrings.KundaliMeaningToString(View.KundaliTyp.ID) + ")";
            }
        }
        else
        {
            Text = _base.FixedCaption;
        }
        
        if (_renderMode != KundaliRenderMode.Printer)
        {
            Font textfont = GetStandardFont(_uiProvider.DefaultFontSize);
            // Both strings share one rectangle and differ only in alignment, with the same inset
            // of 2 on each side.
            Graph.PrintAlignedText(Text, TextSquare, textfont, textbrush, ContentAlignment.MiddleLeft, 2, false);
            Graph.PrintAlignedText(SubText, TextSquare, textfont, textbrush, ContentAlignment.MiddleRight, 2, false);
            textfont.Dispose();
        }
        else
        {
            Font textfont = GetStandardFont(_uiProvider.DrawFontSize / 2);
            Graph.PrintAlignedText(Text, TextSquare, textfont, textbrush, ContentAlignment.MiddleLeft, 0, false);
            textfont.Dispose();
            
            
        }
        textbrush.Dispose();


    }

    

  }
}
