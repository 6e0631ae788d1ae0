/*
 * Drives dialogs of the program modally through their Start or StartEdit entry points, pressing
 * buttons from the Shown event so each modal loop ends without a user, then checks what the
 * dialogs return or store. The language and date-range dialogs are checked by their return values.
 * The part displayer is checked for how it registers its part in a layout and drops it on dispose.
 * The birth-time dialog and the export and import round trip run against a fresh TestData database
 * and read back the rows written through DataCmd, and tests that change Program statics restore
 * them in finally blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Controls;
using SYMEVIO.Exchange;
using SYMEVIO.ToolForms;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class FormTests
    {
        // Clicks the named button as soon as the modal dialog is shown.
        static void ClickWhenShown(Form Dialog, string Button)
        {
            // Controls.Find searches nested containers too, and indexing [0] throws if no control
            // has that name; the handler runs once the modal loop is running, so the click happens
            // inside the shown dialog as a user's would.
            Dialog.Shown += (s, e) => ((Button)Dialog.Controls.Find(Button, true)[0]).PerformClick();
        }

        [Fact]
        public void Language_ReturnsTheChosenLanguage_OrNothingWhenClosed()
        {
            using (var frm = new frmLanguage())
            {
                // Pressing the English button must make Start return 2.
                ClickWhenShown(frm, "btnEnglish");
                Assert.Equal(2, frm.Start());
            }
            using (var frm = new frmLanguage())
            {
                // Closing the window from Shown leaves no language chosen, and Start must then
                // return 0.
                frm.Shown += (s, e) => frm.Close();
                Assert.Equal(0, frm.Start());
            }
        }

        [Fact]
        public void DateRange_KeepsAnEmptyOptionalEnd_AndStartsAMissingRequiredEndAtItsDefault()
        {
            // The begin date is built straight from a Julian day value, and both blocks compare JD
            // values rather than formatted dates.
            AstroDate birth = new AstroDate(2442606.1);
            // The end may stay empty and has no default, so after OK the begin must take its
            // default and ValueEnd must stay null.
            using (var frm = new frmDateRange { ValueBeginDefault = birth, ValueEndNullable = true })
            {
                ClickWhenShown(frm, "btnOK");
                Assert.True(frm.StartEdit(null));
                Assert.Equal(birth.JD, frm.ValueBegin.Value.JD);
                Assert.Null(frm.ValueEnd);
            }
            // Here the end is required and StartEdit gets no value, so after OK ValueEnd must hold
            // ValueEndDefault, 120 years after the begin.
            using (var frm = new frmDateRange { ValueBeginDefault = birth, ValueEndDefault = birth.AddYears(120) })
            {
                ClickWhenShown(frm, "btnOK");
                Assert.True(frm.StartEdit(null));
                Assert.Equal(birth.AddYears(120).JD, frm.ValueEnd.Value.JD);
            }
        }

        [Fact]
        public void PartDisplayer_HostsThePartAsASecondaryPartOfTheLayout_UntilItCloses()
        {
            // Layouts build their panels only outside the designer; the client panel registers tooltips.
            Program.IsInDesignerMode = false;
            // The provider is disposed and cleared again in finally, so later tests find
            // Program.Tips null.
            Program.Tips = new global::VelteVo.ToolTipProvider(8000, 350);
            try
            {
                var layout = new symevioLayout();
                var frm = new frmPartDisplayer();
                // Init must create the Varshphal part inside this form and add it to the layout's
                // parts; the asserts check the host form, the back link to the layout, the part
                // list and the form's Typ.
                frm.Init(layout, PartType.Varshphal);

                symevioPart part = layout.Parts.Single(p => p.Typ == PartType.Varshphal);
                Assert.IsType<Parts.VarshphalUC>(part);
                Assert.Same(frm, part.FindForm());
                Assert.Same(layout, part.ParentLayout);
                Assert.True(layout.Parts.HasPartType(PartType.Varshphal, true));
                Assert.Equal(PartType.Varshphal, frm.Typ);

                // Disposing the form is what must take the part out of the layout's list again.
                frm.Dispose();
                Assert.False(layout.Parts.HasPartType(PartType.Varshphal, false));
            }
            finally
            {
                Program.Tips.Dispose();
                Program.Tips = null;
                Program.IsInDesignerMode = true;
            }
        }

        [Fact]
        public void BTRSaveAsBirthTime_StoresTheRectifiedTimeAsTheNewBirthTime_KeepingTheOldOne()
        {
            // TestData provides a fresh database for this block and is disposed at its end.
            using (new TestData())
            {
                AstroDate birth = AstroDate.FromAstroDate(1975, 7, 12, 14.5);
                // A client with a date row and a place row is set up, so symevioClientItem.FromID
                // can load a complete client for the dialog.
                int id = DataCmd.Item.insertClient(null, "Weber", "Anna", 0, 2, 0, null, 1, 2);
                ClientDate.FromValues(id, birth, (byte)1).Save(SqlWriteMode.Insert);
                ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(SqlWriteMode.Insert, id);

                using (var frm = new frmBTRSaveAsBirthTime())
                {
                    ClickWhenShown(frm, "btnSave");
                    // The rectified time is 0.125 hours, i.e. 7.5 minutes, after the birth;
                    // pressing Save must make StartEdit return true.
                    Assert.True(frm.StartEdit(birth.AddHours(0.125), symevioClientItem.FromID(id)));
                }
                // The birth date must now equal the rectified time to six decimal places of the
                // JD, while tbldates holds two rows for the client: the new time and the old one
                // kept.
                Assert.Equal(birth.AddHours(0.125).JD, ClientDate.FromClientBirthdate(id).Datum.JD, 6);
                Assert.Equal(2, DataCmd.Item.DataPersonen.ExecQueryScalarInt("SELECT COUNT(*) FROM tbldates WHERE clientid = " + id).Value);
            }
        }

        [Fact]
        public void ExportedPerson_IsImportedAgain_WithItsBirthTimeAndTheCoordinatesOfAtlasAndUserPlaces()
        {
            using (var db = new TestData())
            {
                DataCmd data = DataCmd.Item;
                AstroDate birth = AstroDate.FromAstroDate(1975, 7, 12, 14.5);
                int id = data.insertClient(null, "Weber", "Anna", 0, 2, 0, null, 1, 2);
                ClientDate.FromValues(id, birth, (byte)1).Save(SqlWriteMode.Insert);
                ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(SqlWriteMode.Insert, id);
                // A user city is made from atlas city 2 under a new name; its id is kept to
                // compare with the imported place.
                int userCity = data.Atlas.CreateUserCityFromAtlasCity(2, "München-Pasing").Value;
                ClientPosition.FromValues(id, "München-Pasing", "Bayern", "Deutschland", userCity, 1, 0, 0).Save(SqlWriteMode.Insert, id);

                string file = Path.Combine(db.Folder, "person.dalvinor");
                // Export writes the client to a file in the TestData folder and must report
                // success.
                Assert.True(new APAIO().Export(id, file));
                // ReadImportData parses the export file into a DataSet, which Import then takes
                // together with the indexes of the records to import, here only record 0.
                DataSet set = new ExchangeDALVINORProvider(null).ReadImportData(file, false, false);
                APAIO io = new APAIO();
                using (frmProgress progress = new frmProgress())
                {
                    // The user closes the progress window while the import goes on.
                    io.ProgressChanged += (s, args) => { progress.DoProgressEvent(args); progress.Close(); };
                    // Start(true) shows the progress window before Import runs; the handler closes
                    // it on the first progress event, and Import must still return true.
                    progress.Start(true);
                    Assert.True(io.Import(set, new IntegerCollection { 0 }, true));
                }

                // The imported person is a new client row, so it has the highest id and must
                // differ from the exported one.
                int copy = data.DataPersonen.ExecQueryScalarInt("SELECT MAX(id) FROM tblclients").Value;
                Assert.NotEqual(id, copy);
                // The birth time must survive export and import to six decimal places of the JD.
                Assert.Equal(birth.JD, ClientDate.FromClientBirthdate(copy).Datum.JD, 6);
                // Berlin is found in the atlas again, the user's own place by its coordinates.
                DataTable places = data.DataPersonen.ExecQuery("SELECT city, atlascityid, isusercity FROM tblpositions WHERE clientid = " + copy + " ORDER BY city");
                // Rows are ordered by city: the atlas place must keep atlas id 1 with isusercity
                // 0, and the user place must map back to the same user city id with isusercity 1.
                Assert.Equal(new[] { ("Berlin", 1, 0), ("München-Pasing", userCity, 1) }, places.Rows.Cast<DataRow>()
                    .Select(r => ((string)r["city"], Convert.ToInt32(r["atlascityid"]), Convert.ToInt32(r["isusercity"]))));
            }
        }
    }
}
