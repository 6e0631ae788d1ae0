/*
 * A button whose text shows a chosen place. Clicking opens a position editor seeded with the
 * current place and date. If the edit is accepted, the new place is stored, the text is refreshed
 * and ValueChanged is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorraVex.Date;
using Infragistics.Win.Misc;
using SYMEVIOCore;

namespace SYMEVIO.Controls
{
    public class PositionBoxEx : UltraButton
    {
        private ClientPosition _value;
        
        /// <summary>
        /// 文本框中的地点
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ClientPosition Value
        {
            get { return _value; }
            // Every set refreshes the text and raises ValueChanged, even when the value is null or
            // unchanged.
            set { _value = value; DisplayPosition(); if (ValueChanged != null) ValueChanged(this, new EventArgs()); }
        }

        private AstroDate _valueDate = AstroDate.Now;
        /// <summary>
        /// 文本框中的日期
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public AstroDate ValueDate
        {
            get { return _valueDate; }
            // The date only seeds the editor: setting it neither updates the text nor raises
            // ValueChanged.
            set { _valueDate = value; }
        }

        public event System.EventHandler ValueChanged;

        public PositionBoxEx()
        {
            _value = null;
            this.Text = Lang.PromptEnterPlace;
        }

        /// <summary>
        /// 单击时
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            frmPositionEdit f = new frmPositionEdit();
            f.ValuePosition = _value;
            f.ValueDate = _valueDate;
            //显示
            if (f.StartEdit(PointToScreen(new Point(0, -180))))
                this.Value = f.ValuePosition;
            f.Dispose();
        }

        private void DisplayPosition()
        {
            if (_value != null)
                this.Text = _value.ToString();
            else
                this.Text = Lang.PromptEnterPlace;
        }
    }
}
