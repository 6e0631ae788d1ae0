/*
 * Shows one Prashna record of the current client, with its date, question and editable werdegang
 * text, and writes edits back through the record's Save. The PrashnaDirty flag ties editing to
 * saving. TextChanged sets it, DisplayPrashna clears it after loading, and SavePrashna writes only
 * while it is set and clears it afterward. Saves are triggered by leaving the text box, by DeInit
 * and by the parent form closing, so repeated triggers after one edit write only once.
 */
using System;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIOCore;
using TorraVex.Date;

namespace SYMEVIO.Parts
{
    public partial class PrashnaUC : symevioPart
    {
        /// <summary>
        /// Set by any change to WerdegangM.Text, including assignments made in code.
        /// </summary>
        bool PrashnaDirty = false;
        public PrashnaUC()
        {
            _typ = PartType.Prashna;
            Caption = "Prashna;Prashna;Prashna";
            OptimalSize.Width = 420;
            OptimalSize.Height = 205;
            InitializeComponent();
            // ParentForm is not yet known in the constructor, so the FormClosing hook waits until
            // the control is placed on a form.
            ParentChanged += new EventHandler(PrashnaUC_ParentChanged);
        }

        private void PrashnaUC_ParentChanged(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
            }
        }

        void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SavePrashna();
        }

        public override void DeInit()
        {
            SavePrashna();
            base.DeInit();
        }

        public override void Init(PartUpdateMode Mode)
        {
            base.Init(Mode);
            // Only a client change with a Prashna client reloads the fields. Other update modes
            // keep the current text and dirty state.
            if (Client != null && Client is symevioPrashnaClientItem && Mode == PartUpdateMode.ClientChanged)
            {
                DisplayPrashna();
            }
        }

        private void DisplayPrashna()
        {
            if (Client is symevioPrashnaClientItem)
            {
                symevioPrashnaClientItem client = (symevioPrashnaClientItem)Client;
                WerdegangM.Enabled = true;
                labDatum.Text = client.Prashna.Datum.ToDateTimeString(
                    AstroDate.AstroDateFormatLevel.ddmmyyyyHHmmss);
                labFrage.Text = client.Prashna.Row.frage;
                // A null werdegang column is shown as an empty box.
                if (!client.Prashna.Row.IswerdegangNull())
                {
                    WerdegangM.Text = client.Prashna.Row.werdegang;
                }
                else
                {
                    WerdegangM.Text = "";
                }
            }
            else
            {
                // For a non-Prashna client the box is disabled and the method returns before the
                // dirty flag is touched.
                labFrage.Text = Lang.PromptNoPrashnaLoaded;
                WerdegangM.Enabled = false;
                return;
            }
            // This must come after the Text assignments, because setting WerdegangM.Text fires
            // TextChanged, which marks the record dirty again.
            PrashnaDirty = false;

        }
        private void SavePrashna()
        {
            if (PrashnaDirty && Client != null && Client is symevioPrashnaClientItem)
            {
                symevioPrashnaClientItem client = (symevioPrashnaClientItem)Client;

                // The box text is copied into the record first, so Save writes the edited value.
                client.Prashna.UpdateText(WerdegangM.Text);
                client.Prashna.Save(TorraVex.SqlWriteMode.InsertOrUpdatePrioInsert);
                PrashnaDirty = false;
            }
        }

        private void WerdegangM_TextChanged(object sender, EventArgs e)
        {
            PrashnaDirty = true;
        }

        private void WerdegangM_Leave(object sender, EventArgs e)
        {
            SavePrashna();
        }
    }
}
