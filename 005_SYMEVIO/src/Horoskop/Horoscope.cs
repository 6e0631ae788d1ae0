/*
 * Renders a chart built from a HoroskopBase, laid out by a HoroskopUIProvider, into a cached
 * bitmap that OnPaint copies to the screen. The cache is freed on a client size change, when the
 * handle is destroyed and when the HoroskopBase raises KundaliInvalid. The next paint then
 * rebuilds it. Mouse clicks and moves are hit-tested through the provider and raised as HorClick
 * or HorMove only when the hit test succeeds. A drag icon is drawn at the top-left corner on mouse
 * enter and erased on mouse leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CologicPdf;
using SYMEVIOCore;
using SYMEVIO.Properties;

namespace SYMEVIO.Horoskop
{
  public class Horoscope : Control
  {
    private HoroskopBase _hkBase;
    private HoroskopUIProvider _uiProvider;
    /// <summary>
    /// Written by the renderer and only refreshed when the canvas is rebuilt with a usable size.
    /// </summary>
    private bool _grahaOverflow;
    /// <summary>
    /// Null means the next paint must render again.
    /// </summary>
    private Bitmap CacheCanvas;
    static private System.Drawing.Image DragDropBmp;

    public HoroskopBase HkBase
    {
      get { return _hkBase; }
    }

    public HoroskopUIProvider UiProvider
    {
      get { return _uiProvider; }
    }

    public bool GrahaOverflow
    {
      get { return _grahaOverflow; }
    }

    /// <summary>
    /// Fixed in the constructor from the SmoothFonts setting.
    /// </summary>
    KundaliRenderMode _renderMode;
    #region Events

    [Description("Liefert Infos, wenn auf das Horoskop geklickt wird.")]
    [Category("Mouse")]
    public event SYMEVIO.Horoskop.HorClickEventHandler HorClick;

    [Description("Liefert Infos, wenn die Maus über das Horoskop geht.")]
    [Category("Mouse")]
    public event SYMEVIO.Horoskop.HorClickEventHandler HorMove;

    /// <summary>
    /// Returns null when the hit test misses, and callers then raise no event.
    /// </summary>
    HorClickEventArgs GetKlickEventArgs(System.Windows.Forms.MouseEventArgs e)
    {
      var x = e.X;
      var y = e.Y;

      int? blockNr = null;
      int? bhava = null;
      int? raashiNr = null;
      int? rotatedBhava = null;
      int? rotatedRaashi = null;

      bool isOverRaashi = false;
      dalvinorUIObject clickedUi = null;

      // blockNr is filled by the hit test but not passed on to the event arguments.
      if (!_uiProvider.HitTest(e.X, e.Y, _hkBase, out blockNr, out bhava, out raashiNr, out rotatedBhava, out rotatedRaashi, out isOverRaashi, out clickedUi))
        return null;
      return new HorClickEventArgs(e.X, e.Y, bhava, raashiNr, rotatedBhava, rotatedRaashi, isOverRaashi, clickedUi, e.Button);
    }

    private void BaseMouseClick(object sender, MouseEventArgs e)
    {
      if (HorClick == null)
        return;

      var klickArgs = GetKlickEventArgs(e);
      if (klickArgs == null)
        return;

      HorClick(this, klickArgs);
    }

    private void BaseMouseMove(object sender, MouseEventArgs e)
    {
      if (HorMove == null)
        return;

      var klickArgs = GetKlickEventArgs(e);
      if (klickArgs == null)
        return;

      HorMove(this, klickArgs);
    }
    #endregion

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);

      if(!string.IsNullOrEmpty(_hkBase.FixedCaption) || _hkBase.IsDisplayingSpecialBhavas)
        return;

      // Drawn straight to the screen, not into CacheCanvas, so any repaint of that corner removes
      // it.
      using (var g = CreateGraphics())
        g.DrawImageUnscaled(DragDropBmp, 1, 1);
    }
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      // Repaints only the anchor-sized square at the origin, restoring the cached image over the
      // icon.
      Invalidate(new Rectangle(0, 0, HoroskopRenderer.DragAnchorSize, HoroskopRenderer.DragAnchorSize));
    }

    /// <summary>
    /// Loaded once and shared by all instances.
    /// </summary>
    static Horoscope()
    {
      DragDropBmp = SYMEVIO.Properties.Resources.DragDrop;
    }

    public Horoscope()
      : base()
    {
      this.BackColor = System.Drawing.Color.White;

      this.DoubleBuffered = true;
      this.ResizeRedraw = true;
      this.MouseClick += new MouseEventHandler(this.BaseMouseClick);
      this.MouseMove += new MouseEventHandler(this.BaseMouseMove);

      _renderMode = KundaliRenderMode.HighQuality;
      if (!Settings.Default.SmoothFonts)
        _renderMode = KundaliRenderMode.Fast;

      _hkBase = new HoroskopBase(SYMEVIOCore.KundaliTypes.Find(KTyp.Janma));
      _uiProvider = HoroskopUIProvider.CreateUIProvider((KundaliDrawStyle)Settings.Default.KundaliDrawStyle, _renderMode);

      _hkBase.KundaliInvalid += _hkBase_KundaliInvalid;
    }

    private void _hkBase_KundaliInvalid(object sender, EventArgs e)
    {
      FreeCanvas();
      this.Invalidate();
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
      FreeCanvas();
      base.OnHandleDestroyed(e);
    }
    /// <summary>
    /// True when no canvas exists or the client size differs from the canvas size.
    /// </summary>
    private bool SizeHasChanged()
    {
      if (CacheCanvas == null)
        return true;

      if (ClientRectangle.Width != CacheCanvas.Width)
        return true;
      if (ClientRectangle.Height != CacheCanvas.Height)
        return true;

      return false;
    }

    public void FreeCanvas()
    {
      if (CacheCanvas != null)
        CacheCanvas.Dispose();
      CacheCanvas = null;
    }

    private bool CreateCanvas()
    {
      FreeCanvas();

      // The provider must take the new dimensions before minSize is read.
      _uiProvider.SetNewDimensions(new SizeF(ClientRectangle.Width, ClientRectangle.Height));
      if (_uiProvider.minSize < 16)
      {
        // Below a minSize of 16 a blank 10x10 bitmap is stored, so OnPaint still has an image to
        // draw, and _grahaOverflow keeps its old value.
        CacheCanvas = new Bitmap(10, 10);
        return false;
      }

      CacheCanvas = new Bitmap(Convert.ToInt32(_uiProvider.FullSz.Width), Convert.ToInt32(_uiProvider.FullSz.Height));
      var g2 = System.Drawing.Graphics.FromImage(CacheCanvas);
      var g = new GdiGraphicsProxy(g2);

      HoroskopRenderer.RenderToSurface(_hkBase, _uiProvider, g, _renderMode, out _grahaOverflow);

      g2.Flush();
      g2.Dispose();

      return true;
    }

    protected override void OnClientSizeChanged(EventArgs e)
    {
      // Freed here so the next paint rebuilds the canvas at the new size.
      FreeCanvas();
      base.OnClientSizeChanged(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (!this.Visible)
        return;

      var g = e.Graphics;
      // Rendering happens lazily here, so several invalidations in a row cost one render.
      if (SizeHasChanged())
        CreateCanvas();

      e.Graphics.DrawImageUnscaled(CacheCanvas, ClientRectangle.Left, ClientRectangle.Top);
    }
  }
}
