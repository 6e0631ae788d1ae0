using System.Drawing;
using System.Windows.Forms;
using SYMEVIO.Components;
using SYMEVIO.Layouts;

namespace SYMEVIO.Code
{
    /// <summary>
    /// Floating tool window (WinManager.OpenInfo) that shows one part inside a SinglePart. The
    /// part belongs to the given layout as a non-primary part, so it shows and changes that
    /// layout's client, receives its updates, and the layout allows one such window per part type.
    /// </summary>
    public class frmPartDisplayer : Form
    {
        private SinglePart singlePart1;
        private symevioLayout _parentLayout;
        private PartType _typ;
        private symevioPart _part;

        public symevioLayout ParentLayout { get { return _parentLayout; } }
        public PartType Typ { get { return _typ; } }

        public frmPartDisplayer()
        {
            InitializeComponent();
            Opacity = Properties.Settings.Default.ToolFormOpacity / 100d;
        }

        public void Init(symevioLayout Layout, PartType Part)
        {
            _parentLayout = Layout;
            _typ = Part;
            singlePart1.Init(Layout.ParentWindow, Part);

            // The last part of the SinglePart is the one LoadPart created; none for a type the
            // factory does not know.
            symevioPart pt = singlePart1.Parts[singlePart1.Parts.Count - 1];
            if (pt == singlePart1.ClientPanel)
                return;
            _part = pt;
            Layout.Parts.Add(_part, Layout, false);
            _part.Init(PartUpdateMode.ClientChanged);

            // Captions hold "German;English;German".
            Text = symevioTools.GetLocalizedString(_part.Caption, symevioTools.GetCurrentUILanguageInt() - 1);
            ClientSize = _part.OptimalSize;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _part != null)
            {
                _parentLayout.Parts.Remove(_part);
                _part.DeInit();
                _part = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.singlePart1 = new SinglePart();
            this.SuspendLayout();
            // 
            // singlePart1
            // 
            this.singlePart1.Dock = DockStyle.Fill;
            this.singlePart1.Name = "singlePart1";
            // 
            // frmPartDisplayer
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(400, 400);
            this.Controls.Add(this.singlePart1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "frmPartDisplayer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
