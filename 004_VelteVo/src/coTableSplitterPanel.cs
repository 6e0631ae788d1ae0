/*
 * Provides a TableLayoutPanel whose column and row borders can be dragged with the mouse, and
 * whose nested layout can be saved to XML and rebuilt from it. A mouse down near a border creates
 * a TableSplitterDrag, which holds the start point and a TableSplitterProperties snapshot of the
 * track sizes in pixels. Mouse moves then resize the two tracks next to that border from the
 * snapshot and rewrite every style as a percentage, until mouse up ends the drag. Dragging sets
 * IsDirty; SaveToXml clears it on this panel and all nested panels, and CheckChildsDirty checks
 * the whole tree. LoadFromXml builds panels recursively and moves existing controls, found by
 * name, into their cells.
 */
namespace VelteVo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using TorraVex;
    using System.Xml;
    using System.IO;
    using System.Xml.Xsl;


    public class coTableSplitterPanel : TableLayoutPanel
    {
        #region DefinedConst
        /// <summary>
        /// Used as the pixel margin on each side of a cell that faces another cell, so two
        /// neighbours are separated by twice this value.
        /// </summary>
        public const Int32 SplitterWidth = 1;
        #endregion

        #region Members
        /// <summary>
        /// Non-null only between a mouse down on a border and the next mouse up.
        /// </summary>
        private TableSplitterDrag dragger;
        /// <summary>
        /// Set by any mouse move during a drag, even one that leaves the sizes unchanged.
        /// </summary>
        private Boolean _isDirty = false;
        #endregion

        #region Getters & Setters & Indexers
        public Boolean IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        #endregion

        #region Constructors & Destructors


        public coTableSplitterPanel() : base()
        {

        }
        #endregion

        #region Protected Methods
        #endregion

        #region Public Methods

        /// <summary>
        /// The list includes this panel itself, because SearchChildSplitter adds the starting panel
        /// first.
        /// </summary>
        public Boolean CheckChildsDirty()
        {
            List<coTableSplitterPanel> childs = new List<coTableSplitterPanel>();
            
            // alle Childs einsammeln
            SearchChildSplitter(childs, this);

            // und auf denden DirtyFlag testen
            foreach (coTableSplitterPanel panel in childs)
            {
                if(panel.IsDirty)
                {
                    return true;
                }
            }
            return false;

        }


        #endregion

        #region Private Methods
        // DesignRecursiv vom ControlSplitter
        private void SearchChildSplitter(List<coTableSplitterPanel> Panels, coTableSplitterPanel Panel)
        {
            Panels.Add(Panel);
            // Only direct children of type coTableSplitterPanel are searched further; a panel
            // inside some other container is not collected.
            foreach (Control ctrl in Panel.Controls)
            {
                if (ctrl is coTableSplitterPanel)
                {
                    SearchChildSplitter(Panels, (ctrl as coTableSplitterPanel));
                }
            }
        }

        /// <summary>
        /// A border counts as hit within 4 pixels on either side, because both comparisons are
        /// strict. Example: column widths 100, 150 and 200 put borders at 100 and 250, so X=103
        /// hits index 0 while X=105 hits nothing. The outer edge is never tested because the loop
        /// stops at Length - 1. Columns are checked before rows, so where two borders cross, the
        /// column border wins.
        /// </summary>
        TableSplitterProperties GetSplitterPropsFromPoint(Point P)
        {
            // Säulen finden

            int[] w = GetColumnWidths();
            int[] h = GetRowHeights();

            int xPos = 0;
            for (int index = 0; index < w.Length - 1; index++)
            {
                xPos += w[index];
                if (P.X > (xPos - 5) && P.X < (xPos + 5))
                {
                    // The index names the track left of or above the border; the width array is
                    // kept as the pixel sizes at the start of the drag.
                    return new TableSplitterProperties(ColumnStyles[index], index, w);
                }
            }

            int yPos = 0;
            for (int index = 0; index < h.Length - 1; index++)
            {
                yPos += h[index];
                if (P.Y > (yPos - 5) && P.Y < (yPos + 5))
                {
                    return new TableSplitterProperties(RowStyles[index], index, h);
                }
            }

            return null;
        }
        /// <summary>
        /// Passt die Spalten an die neue Width an
        /// </summary>
        void SetColumnWidth(TableSplitterDrag Dragger, Int32 X)
        {
            Int32[] w = GetColumnWidths();
            // The change is measured from the drag start and applied to the snapshot sizes, so
            // repeated moves do not add up. Example: start widths 100 and 200 with the mouse 30 px
            // right give 130 and 170. Only the shrinking side is clamped at 0, so dragging by -150
            // gives 0 and 350.
            Int32 change = X - Dragger.StartPoint.X;
            w[Dragger.Splitter.Index] = Math.Max(0, Dragger.Splitter.PixelSize[Dragger.Splitter.Index] + change);
            w[Dragger.Splitter.Index + 1] = Math.Max(0, Dragger.Splitter.PixelSize[Dragger.Splitter.Index + 1] - change);

            // Every column is rewritten as a share of the pixel total. Example: widths 130, 170
            // and 200 sum to 500 and become 26, 34 and 40.
            float sizeSumPx = 0;
            for (int i = 0; i < w.Length; i++)
            {
                sizeSumPx += w[i];
            }

            for (int i = 0; i < w.Length; i++)
            {
                ColumnStyles[i].Width = Math.Max(0, (float)w[i] / sizeSumPx) * 100;
            }
        }

        /// <summary>
        /// passt die Zeilenhöhe vert. an
        /// </summary>
        void SetRowHeight(TableSplitterDrag Dragger, Int32 Y)
        {
            // Works the same way as SetColumnWidth, using the Y offset and the row heights.
            Int32[] h = GetRowHeights();
            Int32 change = Y - Dragger.StartPoint.Y;
            h[Dragger.Splitter.Index] = Math.Max(0, Dragger.Splitter.PixelSize[Dragger.Splitter.Index] + change);
            h[Dragger.Splitter.Index + 1] = Math.Max(0, Dragger.Splitter.PixelSize[Dragger.Splitter.Index + 1] - change);

            float sizeSumPx = 0;
            for (int i = 0; i < h.Length; i++)
            {
                sizeSumPx += h[i];
            }

            for (int i = 0; i < h.Length; i++)
            {
                RowStyles[i].Height = Math.Max(0, (float)h[i] / sizeSumPx) * 100;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A new drag can only start when no drag is active.
            if (dragger == null)
            {
                Point P = new Point(e.X, e.Y);
                TableSplitterProperties prop = GetSplitterPropsFromPoint(P);
                if (prop != null)
                {
                    dragger = new TableSplitterDrag(P, prop);
                }
            }

            // The base call still raises the normal MouseDown event whether or not a drag started.
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragger != null)
            {
                _isDirty = true;
                // Vertical means a column border (see TableSplitterProperties), so the X position
                // drives the resize.
                switch (dragger.Splitter.Orientation)
                {
                    case (Orientation.Vertical):
                        SetColumnWidth(dragger, e.X);
                        break;
                    case (Orientation.Horizontal):
                        SetRowHeight(dragger, e.Y);
                        break;
                }
            }
            else
            {
                // While no drag is active, hovering only changes the cursor to show which kind of
                // border is under it.
                TableSplitterProperties prop = GetSplitterPropsFromPoint(new Point(e.X, e.Y));

                if (prop != null)
                {

                    switch (prop.Orientation)
                    {
                        case (Orientation.Vertical):
                            Cursor = Cursors.VSplit;
                            break;
                        case (Orientation.Horizontal):
                            Cursor = Cursors.HSplit;
                            break;
                    }
                }
                else
                {
                    Cursor = Cursors.Default;
                }

            }


            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ends any drag on release of any button.
            dragger = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Only the cursor is reset here; an active drag stays active until mouse up.
            Cursor = Cursors.Default;
            base.OnMouseLeave(e);
        }
        #endregion

        #region Public Static Methods

        /// <summary>
        /// lädt aus einem XMl Doc eine komplette Panelstruktur
        /// </summary>
        public static coTableSplitterPanel LoadFromXml(string XmlSource, Control MasterControl, Control[] HandledControls)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, no external resources are fetched while the XML is parsed.
            doc.XmlResolver = null;
            doc.LoadXml(XmlSource);

            XmlElement Root = doc.DocumentElement;
            // Any other root name gives null instead of a panel.
            if (Root.Name == "SplitterPanel")
            {
                return LoadSplitterPanel(Root, MasterControl, HandledControls);
            }
            return null;

        }

        /// <summary>
        /// Lädt das geforderte Panel
        /// </summary>
        static coTableSplitterPanel LoadSplitterPanel(XmlElement SplitterRoot, Control MasterControl, Control[] HandledControls)
        {
            coTableSplitterPanel P = new coTableSplitterPanel();

            P.Margin = new Padding(0);
            P.Padding = new Padding(0);
            XmlNodeList nl;
            // Row and column styles are created in document order as percentages taken from the
            // Height and Width attributes.
            nl = SplitterRoot.SelectNodes("Rows/Row");
            P.RowCount = nl.Count;

            foreach (XmlElement e in nl)
            {
                RowStyle style = new RowStyle(SizeType.Percent, Conv.ToFloat(e.Attributes["Height"].Value));
                P.RowStyles.Add(style);
            }

            nl = SplitterRoot.SelectNodes("Columns/Col");
            P.ColumnCount = nl.Count;
            foreach (XmlElement e in nl)
            {
                ColumnStyle style = new ColumnStyle(SizeType.Percent, Conv.ToFloat(e.Attributes["Width"].Value));
                P.ColumnStyles.Add(style);
            }

            // mögliche Elemente, Control ODER Panel mit childs
            nl = SplitterRoot.SelectNodes("Controls/*");
            foreach (XmlElement e in nl)
            {
                Control c = null;

                if (e.Name == "Ctrl")
                {
                    string ctrlName = e.Attributes["Name"].Value;

                    // Without a list, MasterControl's whole control tree is searched by name, and
                    // the entry is skipped unless there is exactly one match. With a list, the
                    // first control in it with that name is used.
                    if (HandledControls == null)
                    {
                        // nicht angegeben, also suchen
                        Control[] ctrls = MasterControl.Controls.Find(ctrlName, true);
                        if (ctrls.Length != 1)
                        {
                            continue;

                        }
                        c = ctrls[0];
                    }
                    else
                    {
                        for (Int32 i = 0; i < HandledControls.Length; i++)
                        {
                            if (HandledControls[i].Name == ctrlName)
                            {
                                c = HandledControls[i];
                                break;
                            }
                        }
                        if (c == null)
                        {
                            continue;
                        }


                    }

                    // Control wurde gefunden!

                    // Controls von aktuellem Parent löschen
                    c.Parent.Controls.Remove(c);
                }
                else if (e.Name == "SplitterPanel")
                {
                    // Panel laden
                    c = LoadSplitterPanel(e, MasterControl, HandledControls);
                    if (c == null)
                    {
                        continue;
                    }

                }
                else
                {
                    continue;
                }

                // The Col and Row attributes hold "start;span", for example "1;2"; if either
                // cannot be parsed into an array, the control is not placed.
                Int32[] colSpan = Conv.StringToIntArray(e.Attributes["Col"].Value, ';', 1);
                Int32[] rowSpan = Conv.StringToIntArray(e.Attributes["Row"].Value, ';', 1);

                if (colSpan != null && rowSpan != null)
                {
                    P.Controls.Add(c, colSpan[0], rowSpan[0]);
                    
                    if (colSpan.Length == 2)
                    {
                        P.SetColumnSpan(c, colSpan[1]);
                    }
                    if (rowSpan.Length == 2)
                    {
                        P.SetRowSpan(c, rowSpan[1]);
                    }


                    c.Padding = new Padding(0);
                    // Example: Col "1;2" in a three-column panel gives lastCol 2, the last column,
                    // so there is no right margin but a left margin of SplitterWidth.
                    Int32 lastCol = (colSpan.Length>1) ? colSpan[0] + colSpan[1] - 1 : colSpan[0] ;
                    Int32 lastRow = (rowSpan.Length>1) ? rowSpan[0] + rowSpan[1] - 1 : rowSpan[0];
                    Int32 mLeft = 0;
                    Int32 mTop = 0;
                    Int32 mRight = 0;
                    Int32 mBottom = 0;
                    // Margins go only on sides that face another cell, so cells along the panel
                    // edges sit flush with it.
                    if (colSpan[0] > 0) mLeft = SplitterWidth;
                    if (rowSpan[0] > 0) mTop = SplitterWidth;
                    if (lastCol < P.ColumnCount - 1) mRight = SplitterWidth;
                    if (lastRow < P.RowCount - 1) mBottom = SplitterWidth;

                    c.Margin = new Padding( mLeft,mTop,mRight,mBottom  );


                    c.Dock = DockStyle.Fill;

                }

            } // foreach Control

            return P;

        }

        /// <summary>
        /// Speichert die Instanz als XmlString
        /// </summary>
        public String SaveToXml()
        {
            
            // Xml erstellen
            XmlDocument doc = new XmlDocument();
            // The root is named SplitterPanel to match what LoadFromXml expects.
            XmlElement root = doc.CreateElement("SplitterPanel");
            doc.AppendChild(root);

            SaveSplitterPanel(doc, root, this);

            StringWriter sw = new StringWriter();
            doc.Save(sw);
            String output = sw.GetStringBuilder().ToString();
            sw.Close();
            // After serializing, the dirty flag is cleared on this panel and on every nested panel
            // found by SearchChildSplitter.
            List<coTableSplitterPanel> panels = new List<coTableSplitterPanel>();
            SearchChildSplitter(panels, this);
            foreach (coTableSplitterPanel panel in panels)
            {
                panel._isDirty = false;
            }
            return output;
        }



        /// <summary>
        /// speichert das übergebene Panel als Child ins Element
        /// </summary>
        private static void SaveSplitterPanel(XmlDocument Doc, XmlElement SplitterPanelElement, coTableSplitterPanel Panel)
        {
            XmlElement node;
            XmlElement rowsEle = Doc.CreateElement("Rows");

            foreach (RowStyle s in Panel.RowStyles)
            {
                node = Doc.CreateElement("Row");
                node.SetAttribute("Height", Conv.FloatToString(s.Height, 4));
                rowsEle.AppendChild(node);
            }
            SplitterPanelElement.AppendChild(rowsEle);


            XmlElement colsEle = Doc.CreateElement("Columns");
            foreach (ColumnStyle s in Panel.ColumnStyles)
            {
                node = Doc.CreateElement("Col");
                node.SetAttribute("Width", Conv.FloatToString(s.Width, 4));
                colsEle.AppendChild(node);
            }
            SplitterPanelElement.AppendChild(colsEle);

            XmlElement ctrlsEle = Doc.CreateElement("Controls");
            // Nested panels are written recursively; any other control is stored only by its Name,
            // so reloading needs controls with the same names.
            foreach (Control c in Panel.Controls)
            {
                if (c is coTableSplitterPanel)
                {
                    // SplitterPanel Control wurde gefunden

                    node = Doc.CreateElement("SplitterPanel");
                    SaveSplitterPanel(Doc, node, c as coTableSplitterPanel);

                }
                else
                {
                    node = Doc.CreateElement("Ctrl");
                    node.SetAttribute("Name", c.Name);
                }

                // die Position ist die gleiche, Panel wie Controls
                node.SetAttribute("Row", Panel.GetRow(c).ToString() + ";" + Panel.GetRowSpan(c).ToString());
                node.SetAttribute("Col", Panel.GetColumn(c).ToString() + ";" + Panel.GetColumnSpan(c).ToString());
                ctrlsEle.AppendChild(node);
            }
            SplitterPanelElement.AppendChild(ctrlsEle);

        }
        #endregion



    }


    /// <summary>
    /// Describes one border found by a hit test: its orientation, the index of the track before it,
    /// and the track sizes in pixels when it was found.
    /// </summary>
    public class TableSplitterProperties
    {
        private Orientation _orientation;
        private Int32 _index;
        private SizeType _sizeType;
        private Int32[] _pixelSize;

        public Orientation Orientation
        {
            get
            {
                return _orientation;
            }
        }
        public Int32 Index
        {
            get
            {
                return _index;
            }
        }
        public SizeType SizeType
        {
            get
            {
                return _sizeType;
            }
        }
        public Int32[] PixelSize
        {
            get
            {
                return _pixelSize;
            }
        }

        public TableSplitterProperties(TableLayoutStyle SplitterLayout, Int32 SplitterIndex, Int32[] PixelSize)
        {
            // ColumnStyle becomes Vertical; any other style, meaning a RowStyle here, becomes
            // Horizontal.
            if (SplitterLayout is ColumnStyle)
                _orientation = Orientation.Vertical;
            else
                _orientation = Orientation.Horizontal;

            _pixelSize = PixelSize;

            _index = SplitterIndex;
            _sizeType = SplitterLayout.SizeType;
        }
    }

    /// <summary>
    /// Holds the state of one drag: the point where the mouse went down and the border being moved.
    /// </summary>
    public class TableSplitterDrag
    {
        private Point _startPoint, _currentPoint;
        private TableSplitterProperties _splitter;

        public Point StartPoint
        {
            get
            {
                return _startPoint;
            }
        }

        public Point CurrentPoint
        {
            get
            {
                return _currentPoint;
            }
            set
            {
                SetCurrentPoint(value);
            }
        }
        public TableSplitterProperties Splitter
        {
            get
            {
                return _splitter;
            }
        }

        public TableSplitterDrag(Point StartPoint, TableSplitterProperties SplitterProperties)
        {
            _startPoint = StartPoint;
            // The current point starts equal to the start point.
            _currentPoint = StartPoint;
            _splitter = SplitterProperties;
        }

        public void SetCurrentPoint(Point CurrentPoint)
        {
            _currentPoint = CurrentPoint;
        }
    }
}
