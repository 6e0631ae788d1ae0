/*
 * Turns parts into printable HTML. A WinForms control is rendered to a bitmap, the bitmap is saved
 * as a PNG and referenced by an img tag, and a page separator string is provided.
 * symevioPrintPartPlaceholder hosts one part for a given client outside the normal layout. It acts
 * as that part's IPartDisplayer, so the part can be initialised and its printable output can be
 * requested at a chosen size.
 */
namespace SYMEVIO.Code {
    public static class symevioPrinting {
        /// <summary>
        /// The control is undocked so its size can be changed. The requested Width and Height are
        /// then adjusted through CalcAspectedImageSize against the control's current size, and the
        /// control is resized, drawn, and given back its old size and dock.
        /// </summary>
        public static System.Drawing.Bitmap DrawControlToBitmap(System.Windows.Forms.Control Ctrl, int Width, int Height) {
            System.Drawing.Size OldSz = Ctrl.Size;
            System.Windows.Forms.DockStyle OldDock = Ctrl.Dock;
            Ctrl.Dock = System.Windows.Forms.DockStyle.None;
            TorraVex.Drawing.CalcAspectedImageSize(Ctrl.Width, Ctrl.Height, ref Width, ref Height);
            System.Drawing.Bitmap Bmp = new System.Drawing.Bitmap(Width, Height);
            System.Windows.Forms.Panel Panel = new System.Windows.Forms.Panel();
            Ctrl.Width = Width;
            Ctrl.Height = Height;
            Ctrl.DrawToBitmap(Bmp, new System.Drawing.Rectangle(0, 0, Width, Height));
            Ctrl.Size = OldSz;
            Ctrl.Dock = OldDock;
            return Bmp;
        }

        public static string IncludeBitmapInHtml(System.Drawing.Bitmap Bmp) {
            string Temp = TorraVex.StandardFct.GetRandomString(10) + ".png";
            string Path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\data\\" + Temp;
            Bmp.Save(Path, System.Drawing.Imaging.ImageFormat.Png);
            string Res = Path;
            Res = Res.Replace('\\', '/');
            return string.Format("<img src='file:///{0}' border='0' width='{1}' height='{2}' />", Res, Bmp.Width, Bmp.Height);
        }

        public static string NextPageString() {
            return "<br/><p>------------</p><br/>";
        }
    }

    public class PrintableObjectCollection : System.Collections.Generic.List<IPrintableSurface> {
    }


    /// <summary>
    /// Its IPartDisplayer answers are fixed: Config is null, GocharVisible is false, and
    /// SetClientInfo does nothing, so a hosted part receives no configuration and its client
    /// updates are dropped.
    /// </summary>
    public class symevioPrintPartPlaceholder : System.Windows.Forms.Control, IPartDisplayer {
        private SYMEVIO.Code.symevioPart Part;
        private SYMEVIOCore.symevioClientItem fClient;

        public SYMEVIOCore.symevioClientItem Client {
            get {
                return fClient;
            }
        }

        /// <summary>
        /// Returns null when the placeholder has no client.
        /// </summary>
        public SYMEVIOCore.dalvinorKundali Kundali {
            get {
                if (fClient != null) {
                    return fClient.BirthData.Kundali;
                }
                return null;
            }
        }

        public System.Collections.Hashtable Config {
            get {
                return null;
            }
        }

        public bool GocharVisible {
            get {
                return false;
            }
        }

        public void SetClientInfo(object Executor, SYMEVIO.Code.PartUpdateMode UpdateMode, object Value) {
        }


        public symevioPrintPartPlaceholder(SYMEVIOCore.symevioClientItem Client) {
            Part = null;
            fClient = Client;
        }

        /// <summary>
        /// The hosted part is disposed after the base control has been disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            if (Part != null) {
                Part.Dispose();
            }
        }

        public void PutPart(SYMEVIO.Code.PartType Typ) {
            PutPart(symevioObjectFactory.CreatePart(Typ));
        }

        /// <summary>
        /// Any previous part is disposed and the controls are cleared first. ParentLayout is set
        /// before the part is added and initialised with ClientChanged, so Init can already reach
        /// Client through this placeholder.
        /// </summary>
        public void PutPart(SYMEVIO.Code.symevioPart NewPart) {
            if (Part != null) {
                Part.Dispose();
            }
            this.Controls.Clear();
            Part = NewPart;
            Part.ParentLayout = this;
            this.Controls.Add(Part);
            Part.Init(SYMEVIO.Code.PartUpdateMode.ClientChanged);
        }

        /// <summary>
        /// Returns an empty string when no part is hosted. Otherwise the part is resized to the
        /// print size before its output is requested.
        /// </summary>
        public string GetPrintableOutput(int Width, int Height) {
            if (Part == null) {
                return "";
            }
            Part.Width = Width;
            Part.Height = Height;
            return Part.GetPrintableOutput(Width, Height);
        }
    }
}
