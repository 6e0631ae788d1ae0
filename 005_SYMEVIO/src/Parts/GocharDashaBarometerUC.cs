using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIOCore;
using SYMEVIOCore.GDB;
using TorraVex.Date;

namespace SYMEVIO.Parts
{
	/// <summary>
	/// Part of the Gochar-Dasha barometer window: the maha, antar and pratyantar dasha lords running at the client's
	/// transit date (or in the middle of the dasha selected beside it), one row for each with its events
	/// (tblgrahadates) over the running antar dasha: a lane for each kind of event, its states as bars along the time axis.
	/// </summary>
	public class GocharDashaBarometerUC : symevioPart
	{
		internal const int LabelWidth = 150, AxisHeight = 20, LaneHeight = 16, RowGap = 8;
		internal static readonly Color[] Palette = { Color.LightSkyBlue, Color.PaleGreen, Color.Khaki, Color.LightSalmon, Color.Plum,
			Color.PaleTurquoise, Color.Wheat, Color.LightPink };

		private Label labCaption;
		// the lords from the maha dasha down, their events, and the running antar dasha in UT Julian days
		private List<DashaNode> _lords = new List<DashaNode>();
		private List<DataTable> _events = new List<DataTable>();
		private double _begin, _end;

		public GocharDashaBarometerUC()
		{
			InitializeComponent();
			_typ = PartType.GocharDashaBarometer;
			Caption = "Gochar-Dasha-Barometer;Gochar-Dasha barometer;Gochar-Dasha-Barometer";
		}

		public override void Init(PartUpdateMode Mode)
		{
			base.Init(Mode);
			labCaption.Text = (Client == null) ? Lang.GocharDashaBarometer : Lang.GocharDashaBarometer + ": " + Client.DisplayName;
			if (Client != null)
				ShowDate(Client.BirthData.PlaceLocal.GetLocalDate(Client.GocharData.PlaceLocal.GetUTCDate()));
		}

		/// <summary>
		/// Shows the lords running in the middle of the dasha Node (its begin may fall into the dasha before it).
		/// </summary>
		public void ShowDasha(DashaNode Node)
		{
			if (Client != null)
				ShowDate(Node.Begin.AddDays(Node.Duration / 2));
		}

		// Date: local time of the birth place, as the dashas count it
		private void ShowDate(AstroDate Date)
		{
			Cursor.Current = Cursors.WaitCursor;
			_lords.Clear();
			_events.Clear();
			new dalvinorDashas(Client.BirthData.PlaceLocal).GetMahaDashas().OpenDate(Date, _lords);
			_lords.RemoveRange(3, _lords.Count - 3);
			_begin = Client.BirthData.PlaceLocal.GetUTCDate(_lords[1].Begin).JD;
			_end = _begin + _lords[1].Duration;
			foreach (DashaNode n in _lords)
				_events.Add(TblGrahaDates.Read(n.Graha, _begin, _end));
			Invalidate();
		}

		internal Rectangle Lane(int Lord, int Kind)
		{
			return new Rectangle(LabelWidth, labCaption.Bottom + AxisHeight + Lord * (GrahaEventsDBCreator.Kinds.Length * LaneHeight + RowGap) + Kind * LaneHeight,
				ClientSize.Width - LabelWidth - 4, LaneHeight - 2);
		}

		private float X(double Jd)
		{
			Rectangle r = Lane(0, 0);
			return r.Left + (float)((Math.Min(Math.Max(Jd, _begin), _end) - _begin) / (_end - _begin) * r.Width);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_lords.Count == 0)
				return;
			Graphics g = e.Graphics;
			for (int i = 0; i <= 4; i++)
			{
				double jd = _begin + (_end - _begin) * i / 4;
				string date = new AstroDate(jd).ToDateString();
				g.DrawString(date, Font, Brushes.Black, X(jd) - g.MeasureString(date, Font).Width * i / 4, labCaption.Bottom + 2);
			}
			for (int l = 0; l < _lords.Count; l++)
			{
				using (Font bold = new Font(Font, FontStyle.Bold))
					g.DrawString(vedStrings.DashaLevelToString(l + 1) + " " + vedStrings.GrahaToString(_lords[l].Graha, vedStrings.UseSanskrit), bold, Brushes.Black, 4, Lane(l, 0).Top);
				for (int k = 0; k < GrahaEventsDBCreator.Kinds.Length; k++)
				{
					Rectangle lane = Lane(l, k);
					g.DrawString(GrahaEventsDBCreator.Kinds[k].ToString(), Font, Brushes.DimGray, LabelWidth - 70, lane.Top);
					g.DrawRectangle(Pens.Gainsboro, lane);
					DataRow[] rows = _events[l].Select("eventtyp = " + (int)GrahaEventsDBCreator.Kinds[k], "jd");
					for (int i = 0, j; i < rows.Length; i = j)
					{
						int v = (int)rows[i]["value"];
						for (j = i + 1; j < rows.Length && (int)rows[j]["value"] == v; j++) ;
						string text = Text(GrahaEventsDBCreator.Kinds[k], v, _lords[l].Graha);
						float x0 = X((double)rows[i]["jd"]), x1 = j < rows.Length ? X((double)rows[j]["jd"]) : lane.Right;
						if (text == "" || x1 <= x0)
							continue;
						RectangleF bar = new RectangleF(x0, lane.Top, x1 - x0, lane.Height);
						using (Brush b = new SolidBrush(Palette[v % Palette.Length]))
							g.FillRectangle(b, bar);
						g.DrawString(text, Font, Brushes.Black, bar, new StringFormat(StringFormatFlags.NoWrap));
					}
				}
			}
			float now = X(Client.GocharData.PlaceLocal.GetUTCDate().JD);
			g.DrawLine(Pens.Red, now, labCaption.Bottom + AxisHeight, now, Lane(_lords.Count, 0).Top);
		}

		// The text of a state; none for the states of no kopa, yuddha or sandhi
		private static string Text(GrahaEventsDBCreator.EventTyp Kind, int Value, Planets Graha)
		{
			switch (Kind)
			{
				case GrahaEventsDBCreator.EventTyp.Raashi: return vedStrings.RaashiToString(Value, vedStrings.UseSanskrit);
				case GrahaEventsDBCreator.EventTyp.Nakshatra: return vedStrings.NakshatraToString((NakshatraType)Value);
				case GrahaEventsDBCreator.EventTyp.Yuddha: return Value == 0 ? "" : vedStrings.GrahaWarMeaningToString((GrahaWar)Value);
				case GrahaEventsDBCreator.EventTyp.Dignity: return vedStrings.DignityToString((GrahaDignity)Value, Graha);
				case GrahaEventsDBCreator.EventTyp.Character: return ((GrahaNature)Value).ToString();
				default: return Value == 0 ? "" : Kind.ToString();
			}
		}

		public override string GetPrintableOutput(int Width, int Height)
		{
			if (Client == null)
				return "";
			return Lang.GocharDashaBarometer + ": " + Client.DisplayName;
		}

		private void InitializeComponent()
		{
			this.labCaption = new Label();
			this.SuspendLayout();
			// 
			// labCaption
			// 
			this.labCaption.Dock = DockStyle.Top;
			this.labCaption.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labCaption.Height = 26;
			this.labCaption.Name = "labCaption";
			this.labCaption.Text = Lang.GocharDashaBarometer;
			this.labCaption.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// GocharDashaBarometerUC
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			this.Controls.Add(this.labCaption);
			this.DoubleBuffered = true;
			this.Name = "GocharDashaBarometerUC";
			this.ResizeRedraw = true;
			this.ResumeLayout(false);
		}
	}
}
