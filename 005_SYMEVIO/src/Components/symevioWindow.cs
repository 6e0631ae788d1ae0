/*
 * Builds a grid of layout controls inside WindowMasterTable from the window properties selected by
 * the window type stored in a settings item, then forwards sync, repaint, save and print requests
 * to each layout. Init must run first, because _layouts stays null until CreateWindowLayout fills
 * it. The caption is derived from the created layouts and announced through WindowCaptionChanged.
 */
using System;
using System.Windows.Forms;
using SYMEVIO.Code;
using TorraVex.Xml;

namespace SYMEVIO.Components
{
    public partial class symevioWindow : UserControl, IPrintableSurface, ILayoutDisplayer, ISettingsControl
    {

        private WindowType _typ;
        /// <summary>
        /// Holds one entry per non-Space layout type, in the order the grid cells are visited,
        /// which is also the order of saved child settings.
        /// </summary>
        private symevioLayout[] _layouts;
        private SettingsItem _settings;
        private string _caption;
        public event WindowCaptionChangedEventHandler WindowCaptionChanged;


        public delegate void WindowCaptionChangedEventHandler(object sender, EventArgs e);

        public WindowType Typ
        {
            get { return _typ; }
        }

        public symevioLayout[] Layouts
        {
            get { return _layouts; }
        }

        public SettingsItem Settings
        {
            get { return _settings; }
        }

        public string Caption
        {
            get
            {
                return _caption;
            }
        }

        /// <summary>
        /// Only layouts that currently have a Client receive the date sync.
        /// </summary>
        public void Sync(object Executor,TorraVex.Date.AstroDate Datum)
        {
            foreach (symevioLayout l in _layouts)
            {
                if (l != null)
                {
                    if (l.Client != null)
                    {
                        l.SetClientInfo(Executor, PartUpdateMode.GocharDateSync,Datum);
                    }
                }
            }
        }



        public symevioWindow()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Each layout is deinitialised before it is disposed; the array entries themselves are not
        /// cleared.
        /// </summary>
        public void ClearLayouts()
        {
            for (int i = 0; i < _layouts.Length; i++)
            {
                if (_layouts[i] != null)
                {
                    _layouts[i].DeInit();
                    _layouts[i].Dispose();
                }
            }
        }

        private void CreateWindowLayout()
        {
            WindowMasterTable.SuspendLayout();
            // The properties list is indexed by the integer value of the window type.
            symevioWindowProperties p = Program.WinManager.WindowProperties[(int)_typ];

            //Hinweis: Nur Layouts, die keine LeerLayouts sind zählen
            //mit..
            LayoutType[] ltyps = p.GetLayouts();

            WindowMasterTable.RowStyles.Clear();
            WindowMasterTable.ColumnStyles.Clear();


            // Counts the real layouts, e.g. types {A, Space, B, C} give lp = 3.
            int lp = 0;

            foreach (LayoutType lt in ltyps)
            {
                if (lt != LayoutType.Space)
                { lp++; }
            }

            _layouts = new symevioLayout[lp];


            // Equal percentage share used when no explicit sizes exist, e.g. 4 rows give 25% each.
            float rh = 100.0f / p.Rows;
            float rw = 100.0f / p.Columns;

            WindowMasterTable.ColumnCount = p.Columns;
            WindowMasterTable.RowCount = p.Rows;

            // n walks every grid cell in ltyps, while z advances only when a layout is created.
            int n = 0;
            int z = 0;

            // Columns form the outer loop, so ltyps is read column by column: with 2 columns and 2
            // rows, n = 0, 1, 2, 3 map to cells (0,0), (0,1), (1,0), (1,1).
            for (int c = 0; c < p.Columns; c++)
            {
                float tc;

                if (p.ColumnGroessen != null)
                {
                    tc = p.ColumnGroessen[c];
                }
                else
                {
                    tc = rw;
                }

                WindowMasterTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, tc));

                for (int r = 0; r < p.Rows; r++)
                {
                    float tr;

                    if (p.RowGroessen != null)
                    {
                        tr = p.RowGroessen[r];
                    }
                    else
                    {
                        tr = rh;
                    }

                    WindowMasterTable.RowStyles.Add(new RowStyle(SizeType.Percent, tr));

                    if (ltyps[n] != LayoutType.Space)
                    {
                        symevioLayout l = symevioObjectFactory.CreateLayout(ltyps[n]);

                        _layouts[z] = l;

                        l.Dock = DockStyle.Fill;
                        WindowMasterTable.Controls.Add(l, c, r);

                        // The logo is shown only on the layout in the top row of the last column,
                        // and not at all if that cell is Space.
                        if (r == 0)
                        {
                            if (c == p.Columns - 1)
                            {
                                l.ClientPanel.pbLogo.Visible = true;
                            }
                        }

                        z++;

                    }
                    n++;
                }
            }
            // The caption is computed only after all layouts exist, since GetCaption receives the
            // layout array.
            UpdateCaption();

            WindowMasterTable.ResumeLayout();


        }

        public void UpdateCaption()
        {
            _caption = Program.WinManager.WindowProperties[(int)_typ].GetCaption(_layouts);
            if (WindowCaptionChanged !=null)
            {
                WindowCaptionChanged(this, new EventArgs());
            }
        }

        internal void Init(SettingsItem Config)
        {
            // The type must be set before CreateWindowLayout, which uses it to pick the window
            // properties.
            _typ = (WindowType)Convert.ToInt32(Config.Value);
            _settings = Config;

            CreateWindowLayout();

            for (int i = 0; i < _layouts.Length; i++)
            {
                SettingsItem s = null;

                // Layouts without a stored child setting are initialised with null settings.
                if (i < _settings.ChildValues.Count)
                {
                    s = _settings.ChildValues[i];
                }
                _layouts[i].Init(this, s);
            }
        }

        internal virtual void DeInit()
        {
            ClearLayouts();
        }

        public virtual SettingsItem SaveSettings()
        {
            // Child settings are added in _layouts order, so Init can pair child i back with
            // layout i.
            SettingsItem s = new SettingsItem(SettingsItemType.Window, (int)_typ);

            for (int i = 0; i < _layouts.Length; i++)
            {
                s.AddChild(_layouts[i].SaveSettings());
            }
            return s;
        }

        public virtual void Repaint(object Executor)
        {
            for (int i = 0; i < _layouts.Length; i++)
            {
                if (_layouts[i] != null)
                {
                    _layouts[i].SetClientInfo(Executor, PartUpdateMode.Repaint, null);
                }
            }
        }


        /// <summary>
        /// Appends each output that comes from a layout with a Client, followed by a break tag;
        /// returns an empty string if no layout has a Client.
        /// </summary>
        public virtual string GetPrintableOutput(int Width, int Height)
        {
            string outp = "";

            foreach (symevioLayout l in _layouts)
            {
                if (l != null)
                {
                    if (l.Client != null)
                    {
                        outp = outp + l.GetPrintableOutput(Width, Height) + "<br/>";
                    }
                   

                }

            }


            return outp;

        }


    }
}
