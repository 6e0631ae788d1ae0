/*
 * A user control for fine-tuning a client's birth time with four sliders: hours (±48), minutes
 * (±60), seconds (±60) and milliseconds (±1000), each an offset from the client's default local
 * time. Every slider change adds the offsets to that default, passes the result to SetClientInfo,
 * and then redraws the clock gauge, the time label and the dashas-shift label from the updated
 * birth data. The Updating flag stops slider writes made during redraws from feeding back into
 * another date change. Reset returns to the default time, and the add button stores the current
 * time as a named client date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinEditors;
using VelteVo.Forms;

using SYMEVIO.Code;
using SYMEVIOCore;

namespace SYMEVIO.Parts
{
	/*
        Geburtsminuten und Geburtssekunden-Optimierung
	*/

	public class DateOptimizerUC : symevioPart
    {
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinGauge.UltraGauge ultraGauge1;
		private UltraTrackBar tbSeconds;
		private UltraTrackBar tbHours;
		private UltraTrackBar tbMinutes;
		private UltraTrackBar tbMilliseconds;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton btnReset;
		private Infragistics.Win.Misc.UltraButton btnAddDate;
		private Label labDashasShift;
		private Label labTime;
        /// <summary>
        /// True while DisplayDate writes gauge and slider values, so ValueChanged events raised by
        /// those writes return early instead of composing a new date.
        /// </summary>
        private bool Updating;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Designer-Code

		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DateOptimizerUC));
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup1 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement2 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop8 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement1 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup2 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement3 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop9 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop10 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop11 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop12 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale1 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle1 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement2 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement5 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale2 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle2 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement3 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale3 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis3 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle3 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement4 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop13 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop14 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop15 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop16 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement7 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement8 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement9 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbHours = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.tbMinutes = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.tbMilliseconds = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSeconds = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraGauge1 = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.labDashasShift = new System.Windows.Forms.Label();
            this.btnReset = new Infragistics.Win.Misc.UltraButton();
            this.btnAddDate = new Infragistics.Win.Misc.UltraButton();
            this.labTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMilliseconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.tbHours);
            this.ultraGroupBox2.Controls.Add(this.tbMinutes);
            this.ultraGroupBox2.Controls.Add(this.tbMilliseconds);
            this.ultraGroupBox2.Controls.Add(this.label4);
            this.ultraGroupBox2.Controls.Add(this.tbSeconds);
            this.ultraGroupBox2.Controls.Add(this.label3);
            this.ultraGroupBox2.Controls.Add(this.label2);
            this.ultraGroupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // tbHours
            // 
            this.tbHours.LargeChange = 10;
            resources.ApplyResources(this.tbHours, "tbHours");
            this.tbHours.MaxValue = 48;
            this.tbHours.MinValue = -48;
            this.tbHours.Name = "tbHours";
            this.tbHours.ValueChanged += new System.EventHandler(this.tbHours_ValueChanged);
            // 
            // tbMinutes
            // 
            this.tbMinutes.LargeChange = 10;
            resources.ApplyResources(this.tbMinutes, "tbMinutes");
            this.tbMinutes.MaxValue = 60;
            this.tbMinutes.MinValue = -60;
            this.tbMinutes.Name = "tbMinutes";
            this.tbMinutes.ValueChanged += new System.EventHandler(this.tbHours_ValueChanged);
            // 
            // tbMilliseconds
            // 
            this.tbMilliseconds.LargeChange = 100;
            resources.ApplyResources(this.tbMilliseconds, "tbMilliseconds");
            this.tbMilliseconds.MaxValue = 1000;
            this.tbMilliseconds.MinValue = -1000;
            this.tbMilliseconds.Name = "tbMilliseconds";
            this.tbMilliseconds.SmallChange = 10;
            this.tbMilliseconds.ValueChanged += new System.EventHandler(this.tbHours_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // tbSeconds
            // 
            this.tbSeconds.LargeChange = 10;
            resources.ApplyResources(this.tbSeconds, "tbSeconds");
            this.tbSeconds.MaxValue = 60;
            this.tbSeconds.MinValue = -60;
            this.tbSeconds.Name = "tbSeconds";
            this.tbSeconds.ValueChanged += new System.EventHandler(this.tbHours_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // ultraGauge1
            // 
            this.ultraGauge1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGauge1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            multiStopRadialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.CenterPoint")));
            colorStop1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            colorStop2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            colorStop2.Stop = 0.3413793F;
            colorStop3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            colorStop3.Stop = 1F;
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop1);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop2);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop3);
            multiStopRadialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.FocusScales")));
            multiStopRadialGradientBrushElement2.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.CenterPoint")));
            colorStop4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            colorStop5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            colorStop5.Stop = 0.03989592F;
            colorStop6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            colorStop6.Stop = 0.05030356F;
            colorStop7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            colorStop7.Stop = 0.1006071F;
            colorStop8.Color = System.Drawing.Color.White;
            colorStop8.Stop = 1F;
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop4);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop5);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop6);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop7);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop8);
            multiStopRadialGradientBrushElement2.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.FocusScales")));
            multiStopRadialGradientBrushElement2.RelativeBounds = new System.Drawing.Rectangle(4, 4, 93, 93);
            multiStopRadialGradientBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement1);
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement2);
            ((Infragistics.UltraGauge.Resources.GaugeObject)(radialGauge1.Dial)).BrushElements.Add(brushElementGroup1);
            solidFillBrushElement1.Color = System.Drawing.Color.Silver;
            ((Infragistics.UltraGauge.Resources.GaugeObject)(radialGauge1.Dial)).StrokeElement.BrushElements.Add(solidFillBrushElement1);
            multiStopRadialGradientBrushElement3.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement3.CenterPoint")));
            colorStop9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop10.Color = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop10.Stop = 0.3310345F;
            colorStop11.Color = System.Drawing.Color.Transparent;
            colorStop11.Stop = 0.3359606F;
            colorStop12.Color = System.Drawing.Color.Transparent;
            colorStop12.Stop = 1F;
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop9);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop10);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop11);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop12);
            multiStopRadialGradientBrushElement3.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement3.FocusScales")));
            brushElementGroup2.BrushElements.Add(multiStopRadialGradientBrushElement3);
            ((Infragistics.UltraGauge.Resources.GaugeObject)(radialGauge1.OverDial)).BrushElements.Add(brushElementGroup2);
            numericAxis1.EndValue = 12D;
            ((Infragistics.UltraGauge.Resources.GaugeScale)(radialGaugeScale1)).Axes.Add(numericAxis1);
            radialGaugeScale1.EndAngle = 630D;
            ((Infragistics.UltraGauge.Resources.GaugeCollectionObject)(radialGaugeScale1)).Key = "hour";
            solidFillBrushElement2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ((Infragistics.UltraGauge.Resources.LabelAppearance)(radialGaugeScale1.Labels)).BrushElements.Add(solidFillBrushElement2);
            ((Infragistics.UltraGauge.Resources.GaugeScaleLabelsAppearance)(radialGaugeScale1.Labels)).Extent = 65D;
            ((Infragistics.UltraGauge.Resources.LabelAppearance)(radialGaugeScale1.Labels)).Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            radialGaugeScale1.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Normal;
            ((Infragistics.UltraGauge.Resources.GaugeScaleLabelsAppearance)(radialGaugeScale1.Labels)).PostInitial = 1D;
            radialGaugeScale1.Labels.SpanMaximum = 16D;
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement1.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.DarkGray;
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MajorTickmarks)).BrushElements.Add(simpleGradientBrushElement1);
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MajorTickmarks)).EndExtent = 85D;
            radialGaugeScale1.MajorTickmarks.EndWidth = 5;
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MajorTickmarks)).StartExtent = 78D;
            radialGaugeNeedle1.Anchor.Radius = 5D;
            radialGaugeNeedle1.BackAnchor.Radius = 5D;
            simpleGradientBrushElement2.EndColor = System.Drawing.Color.Silver;
            simpleGradientBrushElement2.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement2.StartColor = System.Drawing.Color.Black;
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle1)).BrushElements.Add(simpleGradientBrushElement2);
            radialGaugeNeedle1.EndExtent = 55D;
            radialGaugeNeedle1.EndWidth = 1D;
            radialGaugeNeedle1.MidExtent = 0D;
            radialGaugeNeedle1.MidWidth = 4D;
            radialGaugeNeedle1.StartWidth = 4D;
            solidFillBrushElement3.Color = System.Drawing.Color.Silver;
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle1)).StrokeElement.BrushElements.Add(solidFillBrushElement3);
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle1)).Value = 7;
            ((Infragistics.UltraGauge.Resources.GaugeScale)(radialGaugeScale1)).Markers.Add(radialGaugeNeedle1);
            solidFillBrushElement4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MinorTickmarks)).BrushElements.Add(solidFillBrushElement4);
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MinorTickmarks)).EndExtent = 83D;
            radialGaugeScale1.MinorTickmarks.EndWidth = 1;
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MinorTickmarks)).Frequency = 0.2D;
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MinorTickmarks)).StartExtent = 81D;
            solidFillBrushElement5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            ((Infragistics.UltraGauge.Resources.GaugeScaleTickmarkAppearance)(radialGaugeScale1.MinorTickmarks)).StrokeElement.BrushElements.Add(solidFillBrushElement5);
            radialGaugeScale1.StartAngle = 270D;
            numericAxis2.EndValue = 60D;
            numericAxis2.TickmarkInterval = 0.5D;
            ((Infragistics.UltraGauge.Resources.GaugeScale)(radialGaugeScale2)).Axes.Add(numericAxis2);
            radialGaugeScale2.EndAngle = 630D;
            ((Infragistics.UltraGauge.Resources.GaugeCollectionObject)(radialGaugeScale2)).Key = "minute";
            radialGaugeNeedle2.Anchor.Radius = 5D;
            radialGaugeNeedle2.BackAnchor.Radius = 5D;
            simpleGradientBrushElement3.EndColor = System.Drawing.Color.Silver;
            simpleGradientBrushElement3.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement3.StartColor = System.Drawing.Color.Black;
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle2)).BrushElements.Add(simpleGradientBrushElement3);
            radialGaugeNeedle2.EndExtent = 76D;
            radialGaugeNeedle2.MidExtent = 0D;
            radialGaugeNeedle2.MidWidth = 3D;
            radialGaugeNeedle2.StartWidth = 3D;
            solidFillBrushElement6.Color = System.Drawing.Color.Silver;
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle2)).StrokeElement.BrushElements.Add(solidFillBrushElement6);
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle2)).Value = 4;
            radialGaugeNeedle2.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            ((Infragistics.UltraGauge.Resources.GaugeScale)(radialGaugeScale2)).Markers.Add(radialGaugeNeedle2);
            radialGaugeScale2.StartAngle = 270D;
            numericAxis3.EndValue = 60D;
            ((Infragistics.UltraGauge.Resources.GaugeScale)(radialGaugeScale3)).Axes.Add(numericAxis3);
            radialGaugeScale3.EndAngle = 630D;
            ((Infragistics.UltraGauge.Resources.GaugeCollectionObject)(radialGaugeScale3)).Key = "second";
            multiStopRadialGradientBrushElement4.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement4.CenterPoint")));
            colorStop13.Color = System.Drawing.Color.White;
            colorStop14.Color = System.Drawing.Color.White;
            colorStop14.Stop = 0.7700534F;
            colorStop15.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(222)))), ((int)(((byte)(92)))));
            colorStop15.Stop = 0.7754011F;
            colorStop16.Color = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(168)))), ((int)(((byte)(34)))));
            colorStop16.Stop = 1F;
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop13);
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop14);
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop15);
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop16);
            multiStopRadialGradientBrushElement4.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement4.FocusScales")));
            radialGaugeNeedle3.Anchor.BrushElements.Add(multiStopRadialGradientBrushElement4);
            radialGaugeNeedle3.Anchor.Radius = 5D;
            radialGaugeNeedle3.Anchor.RadiusMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            solidFillBrushElement7.Color = System.Drawing.Color.DimGray;
            radialGaugeNeedle3.Anchor.StrokeElement.BrushElements.Add(solidFillBrushElement7);
            radialGaugeNeedle3.Anchor.StrokeElement.Thickness = 2D;
            radialGaugeNeedle3.BackAnchor.Radius = 5D;
            solidFillBrushElement8.Color = System.Drawing.Color.Black;
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle3)).BrushElements.Add(solidFillBrushElement8);
            radialGaugeNeedle3.EndExtent = 78D;
            radialGaugeNeedle3.EndWidth = 1D;
            radialGaugeNeedle3.MidExtent = 0D;
            radialGaugeNeedle3.MidWidth = 1D;
            radialGaugeNeedle3.StartExtent = -20D;
            radialGaugeNeedle3.StartWidth = 1D;
            solidFillBrushElement9.Color = System.Drawing.Color.Gray;
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle3)).StrokeElement.BrushElements.Add(solidFillBrushElement9);
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle3)).StrokeElement.Thickness = 2D;
            ((Infragistics.UltraGauge.Resources.GaugeMarker)(radialGaugeNeedle3)).Value = 2;
            ((Infragistics.UltraGauge.Resources.GaugeScale)(radialGaugeScale3)).Markers.Add(radialGaugeNeedle3);
            radialGaugeScale3.StartAngle = 270D;
            radialGauge1.Scales.Add(radialGaugeScale1);
            radialGauge1.Scales.Add(radialGaugeScale2);
            radialGauge1.Scales.Add(radialGaugeScale3);
            this.ultraGauge1.Gauges.Add(radialGauge1);
            resources.ApplyResources(this.ultraGauge1, "ultraGauge1");
            this.ultraGauge1.Name = "ultraGauge1";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.labDashasShift);
            this.ultraGroupBox1.Controls.Add(this.ultraGauge1);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // labDashasShift
            // 
            this.labDashasShift.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labDashasShift, "labDashasShift");
            this.labDashasShift.Name = "labDashasShift";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnAddDate
            // 
            resources.ApplyResources(this.btnAddDate, "btnAddDate");
            this.btnAddDate.Name = "btnAddDate";
            this.btnAddDate.Click += new System.EventHandler(this.btnAddDate_Click);
            // 
            // labTime
            // 
            resources.ApplyResources(this.labTime, "labTime");
            this.labTime.Name = "labTime";
            // 
            // DateOptimizerUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labTime);
            this.Controls.Add(this.btnAddDate);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox2);
            resources.ApplyResources(this, "$this");
            this.Name = "DateOptimizerUC";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMilliseconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        public DateOptimizerUC()
            : base()
		{
			_typ = PartType.DateOptimizer;
            Caption = "Geburtszeitoptimierung;Date Optimizer;Geburtszeitoptimierung";

            OptimalSize.Width = 540;
            OptimalSize.Height = 491;

            InitializeComponent();

            // Registered after InitializeComponent, because the buttons exist only from that
            // point.
            Program.Tips.RegisterControl(this, btnAddDate , VelteVo.ToolTipProvider.TipShowMode.ShowAlways, Lang.Save, Lang.TipTOSave);
            Program.Tips.RegisterControl(this, btnReset, VelteVo.ToolTipProvider.TipShowMode.ShowAlways, Lang.Reset, Lang.TipTOReset);
        }

        public override void Init(PartUpdateMode Mode)
        {
            base.Init(Mode);

            // Only a complete update redraws, and never without a client.
            if (Client != null && (Mode == PartUpdateMode.Completely))
            {
                DisplayDate(true);
                DisplayDashasShift();
            }
        }


        public override void DeInit()
        {
            Program.Tips.RemoveTips(this);
            
            base.DeInit();

            // When the part closes, a shifted time is put back to the default, so the slider
            // offset does not remain on the client.
            if (Client.BirthData.DefaultTimeLocal != Client.BirthData.PlaceLocal.Date)
            {
                SetClientInfo(PartUpdateMode.ClientDateChanged, Client.BirthData.DefaultTimeLocal);
	        }
		}

        private void DisplayDate(bool ResetDate)
        {
            Updating = true;

            TorraVex.Date.AstroDate Date = Client.BirthData.PlaceLocal.Date;

            ((RadialGaugeNeedle)((RadialGauge)ultraGauge1.Gauges[0]).Scales[0].Markers[0]).Value = Date.FloatHour12;
            ((RadialGaugeNeedle)((RadialGauge)ultraGauge1.Gauges[0]).Scales[1].Markers[0]).Value = Date.FloatMinute;
            ((RadialGaugeNeedle)((RadialGauge)ultraGauge1.Gauges[0]).Scales[2].Markers[0]).Value = Date.Second;

            // The bracketed part is the difference between the shown time and the default time.
            labTime.Text = Date.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.Full) + " (" + (Date - Client.BirthData.DefaultTimeLocal).ToString() + ")";

            if (ResetDate)
            {
                // These assignments fire ValueChanged, which does nothing here because Updating is
                // set.
                tbHours.Value = 0;
                tbMinutes.Value = 0;
                tbSeconds.Value = 0;
                tbMilliseconds.Value = 0;
            }

            Updating = false;
        }

        private void DisplayDashasShift()
        {
            SYMEVIOCore.dalvinorDashas d = new SYMEVIOCore.dalvinorDashas(Client.OriginalBirthData.PlaceLocal);
            labDashasShift.Text = string.Format(Lang.DashasShiftLong, d.DaysShiftLater);
        }

        private TorraVex.Date.AstroDate ComposeDate()
        {
            // Offsets outside their natural range are added up by TimeSpan. For example, hours 1,
            // minutes -90, seconds 0 and ms 500 give -0:29:59.5.
            TimeSpan Diff = new TimeSpan(0, tbHours.Value, tbMinutes.Value, tbSeconds.Value, tbMilliseconds.Value);
            return Client.BirthData.DefaultTimeLocal.Add(Diff);
        }

        private void btnAddDate_Click(object sender, EventArgs e)
        {
            string Name = frmQueryInput.Show(this, Lang.QueryTimeInputTitle, Lang.QueryTimeInputPrompt, Lang.QueryTimeInputDefaultValue);
            // Null means the input dialog was cancelled, so nothing is saved.
            if (Name == null) {return;}

            // Stores the current, already shifted birth date, not a freshly composed one.
            ClientDate d = ClientDate.FromValues(Client.ClientID, Client.BirthData.PlaceLocal.Date, 0, Name);
            d.Save(TorraVex.SqlWriteMode.InsertOnlyIfNotExists);

            MessageBox.Show(string.Format (Lang.QueryTimeInputOkAdd, d.Datum.ToDateTimeString (TorraVex.Date.AstroDate.AstroDateFormatLevel.Date)), Lang.QueryTimeInputOkTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ClientDate Row = ClientDate.FromDateID(Client.BirthData.ClientDateID);
            if (Row == null)
            {
                MessageBox.Show(string.Format(Lang.QueryTimeInputEditError), Lang.Error);
                return;
            }

            Row.Datum = Client.BirthData.PlaceLocal.Date;
            Row.Save(TorraVex.SqlWriteMode.Update);

            Client.BirthData.LoadDateID(Row.Row.dateid);

            MessageBox.Show(string.Format(Lang.QueryTimeInputOkEdit, Row.Datum.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.Date)), Lang.QueryTimeInputOkTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Handles ValueChanged for all four sliders. SetClientInfo must run before DisplayDate,
        /// which reads the updated PlaceLocal date. Passing false keeps the sliders where the user
        /// put them.
        /// </summary>
        private void tbHours_ValueChanged(object sender, EventArgs e)
        {
            if (Updating) {  return;  }

            SetClientInfo(PartUpdateMode.ClientDateChanged, ComposeDate());
            DisplayDate(false);
            DisplayDashasShift();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Sets the default time again, then zeroes all four sliders through DisplayDate(true).
            SetClientInfo(PartUpdateMode.ClientDateChanged, Client.BirthData.DefaultTimeLocal);
            DisplayDate(true);
            DisplayDashasShift();
        }
	}
}
