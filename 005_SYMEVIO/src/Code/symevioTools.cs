using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TorraVex;
using TorraVex.Date;
using SYMEVIOCore;
using SYMEVIO.Layouts;

namespace SYMEVIO.Code
{
    /// <summary>
    /// Static tools class for application-wide helper functions
    /// </summary>
    public static class symevioTools
    {

        /// <summary>
        /// Opens a new modeless tutor form at the given X/Y position on every call, owned by the
        /// current window so that it stays in front of it.
        /// </summary>
        public static void ShowTutor (symevioClientItem Client, int X, int Y, int? BhavaNr, int? RaashiNr, dalvinorGraha Graha)
        {
            ToolForms.TutorForm f;

            f = new ToolForms.TutorForm();
            f.Left = X;
            f.Top = Y;
            f.DisplayInfos (Client, BhavaNr, RaashiNr, Graha);
            // Shows the form only if DisplayInfos has not already made it visible.
            if (!f.Visible)
                f.Show (Program.WinManager.CurrentWindow);
        }

        /// <summary>
        /// A form opened with ShowDialog is not disposed when it closes, so it is disposed here
        /// once the dialog returns.
        /// </summary>
        public static void ShowFormVollversion ()
        {
            SYMEVIO.ToolForms.frmFullVersionInfo f;

            f = new SYMEVIO.ToolForms.frmFullVersionInfo();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Placeholders have the form [%row_column%], with 1-based row numbers; row 2, column
        /// "city" replaces "[%2_city%]". Doubles use the "n" format of the current culture (1234.5
        /// gives "1,234.50" in en-US and "1.234,50" in de-DE) and are not HTML-encoded. All other
        /// values are HTML-encoded. Placeholders without a matching row stay in the text.
        /// </summary>
        public static string FillTemplate (DataTable Tab, string Template)
        {
            int rowCount;
            int q;
            string dbcol;
            string val;

            rowCount = 1;
            foreach (DataRow Row in Tab.Rows)
            {
                for (q = 0; q < Tab.Columns.Count; q++)
                {
                    dbcol = "[%" + rowCount + "_" + Tab.Columns[q].ColumnName + "%]";
                    val = "";
                    if (Row[q] is double)
                        val = ((double)Row[q]).ToString ("n");
                    else
                        val = Conv.HtmlEncode (Row[q].ToString());
                    // Replace is ordinal and case-sensitive, so the column name must match the
                    // table's spelling exactly.
                    Template = Template.Replace (dbcol, val);
                }
                rowCount += 1;
            }
            return Template;
        }

        /// <summary>
        /// Gets the language text components.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="Sprache">The sprache.</param>
        /// <returns></returns>
        public static string GetLocalizedString (string s, SYMEVIOCore.Sprachen Sprache)
        {
            // The enum's numeric value is used as the index, so the enum order must match the
            // order of the texts.
            return GetLocalizedString (s, (int)Sprache);
        }

        /// <summary>
        /// Gets the language text components.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="Sprache">The sprache.</param>
        /// <returns></returns>
        public static string GetLocalizedString (string s, int Sprache)
        {
            // Variants are separated by ';' and indexed from zero, so "de;en" with index 1 gives
            // "en". A text cannot contain ';'. An index past the last variant throws
            // IndexOutOfRangeException.
            return s.Split (';') [Sprache];
        }

        /// <summary>
        /// Displays the time preview in textboxes.
        /// </summary>
        /// <param name="Pos">The current position.</param>
        /// <param name="Datum">The current birth date.</param>
        /// <param name="txtTime">The text box to show timezone and DST in.</param>
        /// <param name="txtDate">The text box to show the astro date (with JD fraction) in.</param>
        /// <returns>true, if there is a city data row, else false</returns>
        public static bool DisplayTimePreview (ClientPosition Pos, AstroDate? Datum, Control txtTime, Control txtDate)
        {
            // Returns false only when Pos is null or no time data is found. With no date it shows
            // the prompt and returns true. Either text box may be null.
            string prompt;
            DatePosition? time;

            prompt = Lang.PromptBirthday;
            if (Pos == null)
                return false;
            else
            {
                if (Datum != null)
                {
                    // Zone und DST setzen
                    time = DataCmd.Item.Atlas.GetTimeData (Pos.Row.atlascityid, Pos.Row.isusercity == 1, Datum.Value);
                    // Zone and DST are looked up for the given date. On failure both boxes keep
                    // their previous text.
                    if (time == null)
                        return false;
                    if (txtTime != null)
                        txtTime.Text = Lang.TimezoneShort + ": " + time.Value.TimeZoneString + " | " + Lang.DSTShort + ": " + time.Value.DST.ToString();
                }
                else
                {
                    if (txtTime != null)
                        txtTime.Text = prompt;
                }
                // The date box is filled whether or not a time box was passed.
                if (txtDate != null && Datum != null)
                    txtDate.Text = Datum.Value.ToDateTimeString (AstroDate.AstroDateFormatLevel.MinutesOfEachHour);
                else if (txtDate != null)
                    txtDate.Text = prompt;
                return true;
            }
        }

        /// <summary>
        /// Displays the places in the given context menu and attaches the given event to each place item.
        /// </summary>
        /// <param name="Client">The client.</param>
        /// <param name="Menu">The menu items.</param>
        /// <param name="EventProc">The event procedure to use for menu items.</param>
        public static void DisplayClientPositionsInMenu (symevioClientItem Client, ToolStripItemCollection Menu, EventHandler EventProc)
        {
            ToolStripItem tsi;
            SYMEVIOCore.DataSets.DBDefinitions.tblpositionsDataTable positions;

            Menu.Clear();

            if (Client == null)
                return;

            // first add client places, than the link for place editing
            positions = ClientPosition.FromClient (Client.ClientID);
            foreach (SYMEVIOCore.DataSets.DBDefinitions.tblpositionsRow Row in positions)
            {
                tsi = new ToolStripMenuItem (Row.country + ", " + Row.city);
                tsi.Tag = Row.posid;

                // icon flags:
                // green: is currently selected in the client info parts
                // orange: is client default for transits

                if (Client.GocharData.Pos.Row.posid == Row.posid)
                    tsi.Image = SYMEVIO.Properties.Resources.ico_ok16;
                // Later icon assignments override earlier ones, so a place that is both selected
                // and the transit default gets the combined icon.
                if (Row.isgochardefault == 1)
                    tsi.Image = SYMEVIO.Properties.Resources.ico_ok_orange16;
                if (Row.isgochardefault == 1 && Client.GocharData.Pos.Row.posid == Row.posid)
                    tsi.Image = SYMEVIO.Properties.Resources.ico_ok_orgr16;

                tsi.Click += EventProc;
                Menu.Add (tsi);
            }
            tsi = new ToolStripMenuItem (Lang.PromptEditPlaces);
            tsi.Click += EventProc;
            Menu.Add (tsi);
            // The items hold only copied text and the int posid, so the table can be disposed
            // here.
            positions.Dispose();
        }

        /// <summary>
        /// Evaluates the click event on a client-related place menu and updates the ClientInfo display part repectively.
        /// </summary>
        /// <param name="sender">The selected menu item.</param>
        /// <param name="ParentLayout">The current client layout.</param>
        /// <param name="Client">The current client.</param>
        public static void ClientPositionMenuClick (object sender, IPartDisplayer ParentLayout, symevioClientItem Client)
        {
            ToolForms.ClientEditForm f;
            ToolStripItem ti;
            ClientPosition Pos;
            bool bresult;

            ti = sender as ToolStripItem;
            if (ti.Tag is int)
            {
                Pos = ClientPosition.FromPosID ((int)ti.Tag);
                if (Pos != null)
                {
                    ParentLayout.SetClientInfo (null, PartUpdateMode.GocharPlaceChanged, Pos);
                }
            }
            else
            {
                // open edit page
                f = new SYMEVIO.ToolForms.ClientEditForm();
                f.Init (Client.ClientID, SYMEVIO.ToolForms.ClientEditForm.EditPage.Orte, out bresult);
                // Windows showing this client are refreshed only when Init reports success through
                // bresult.
                if (bresult)
                    Program.WinManager.UpdateClientsInWindows (Client.ClientID);
                f.Dispose();
            }
        }

        /// <summary>
        /// Starts the application manual PDF.
        /// </summary>
        public static void StartManual ()
        {
            string fn;

            // Looks for Manual.de.pdf or Manual.en.pdf in the start directory and opens it with
            // the desktop's viewer.
            fn = Path.Combine (Program.StartDirectory, string.Format ("Manual.{0}.pdf", GetCurrentUILanguage()));
            if (!File.Exists (fn))
            {
                MessageBox.Show (string.Format (Lang.FileNotFoundLong, fn), Lang.FileNotFoundShort, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            OpenTarget (fn);
        }

        /// <summary>
        /// Starts the time optimizer manual.
        /// </summary>
        public static void StartTimeOptimizerManual ()
        {
            string fn;

            fn = Path.Combine (Program.StartDirectory, string.Format ("TimeOptimizer.{0}.pdf", GetCurrentUILanguage()));
            if (!File.Exists (fn))
            {
                MessageBox.Show (string.Format (Lang.FileNotFoundLong, fn), Lang.FileNotFoundShort, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            OpenTarget (fn);
        }

        /// <summary>
        /// Opens a file, mailto: or web address with the desktop's program for it: xdg-open on Unix, the shell elsewhere.
        /// </summary>
        public static void OpenTarget (string Target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start (new ProcessStartInfo ("xdg-open", "\"" + Target + "\"") { UseShellExecute = false });
            else
                Process.Start (Target);
        }

        /// <summary>
        /// Leaving a box commits its typed number, limited to Minimum..Maximum, as on Windows: Mono's NumericUpDown
        /// keeps a typed value out of Value when the text it last wrote was the same.
        /// </summary>
        public static void CommitTypedValue (params NumericUpDown[] Boxes)
        {
            foreach (NumericUpDown box in Boxes)
                box.Leave += delegate
                {
                    decimal v;
                    if (decimal.TryParse (box.Text, out v))
                        box.Value = Math.Max (box.Minimum, Math.Min (box.Maximum, v));
                };
        }

        /// <summary>
        /// Since languages are postfixed to resource file names, each resource reference depends on the UI language until restart. This is used
        /// to return the current UI language in the same way as the resource file names, i.e. as string variable.
        /// </summary>
        /// <returns>de/en</returns>
        public static string GetCurrentUILanguage ()
        {
            string sl;
            sl = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Every UI language other than German maps to English.
            if (sl != "de")
                sl = "en";
            return sl;
        }

        /// <summary>
        /// Returns 1 for German and 2 for English, the numbering SetCurrentLanguage takes, not the
        /// zero-based index GetLocalizedString uses.
        /// </summary>
        public static int GetCurrentUILanguageInt ()
        {
            int sl = 1;
            string s;
            s = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            if (s != "de")
                sl = 2;
            return sl;
        }

        /// <summary>
        /// Returns the current program language as string variable.
        /// </summary>
        /// <returns>de/en</returns>
        public static string GetCurrentLanguage ()
        {
            string sl;
            // Reads the formatting culture, which differs from the UI culture after
            // SetCurrentLanguage was called with SetUICultureOnly.
            sl = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToLower();
            if (sl != "de")
                sl = "en";
            return sl;
        }

        public static int GetCurrentLanguageInt ()
        {
            int sl = 1;
            string s;
            s = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToLower();
            if (s != "de")
                sl = 2;
            return sl;
        }



        /// <summary>
        /// Sets the current program language.
        /// </summary>
        /// <param name="Language">1 -de, 2 - en</param>
        public static void SetCurrentLanguage (int Language, bool SetUICultureOnly)
        {
            // Any value other than 1 selects English. Only the calling thread's cultures change.
            if (Language == 1)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo ("de-DE");
                if (!SetUICultureOnly)
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo ("de-DE");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo ("en-US");
                if (!SetUICultureOnly)
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo ("en-US");
            }
        }

    }
}
