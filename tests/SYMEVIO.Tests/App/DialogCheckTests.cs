/*
 * Drives the program's dialogs from inside their Shown events, typing into controls and clicking
 * buttons found by name, and checks whether each dialog stays open, keeps its input or enables its
 * OK button. A handler on Application.Idle answers any message box that appears, using button
 * texts queued before the dialog opens, and counts the boxes. Click and the tests' own checks
 * append flags to one list in step order, so each assertion compares the whole sequence. xUnit
 * creates a new instance for every test, so the queue, list and counter start empty and Dispose
 * unhooks the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Controls;
using SYMEVIO.Tests.CoreData;
using SYMEVIO.ToolForms;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.App
{
    // A dialog whose check fails stays open with its input; it closes only once the check passes.
    public class DialogCheckTests : IDisposable
    {
        /// <summary>
        /// Button texts, written without the access-key ampersand, used in order for the message
        /// boxes; once empty, each box gets its first button.
        /// </summary>
        readonly Queue<string> _answers = new Queue<string>();
        /// <summary>
        /// Holds, in step order, whether a dialog stayed open after a click, and also the other
        /// true/false checks that the tests add themselves.
        /// </summary>
        readonly List<bool> _openAfterClick = new List<bool>();
        int _messages;

        public DialogCheckTests()
        {
            // Dialogs and message boxes run their own message loop, which raises Idle too, so
            // boxes are answered while the test is blocked inside ShowDialog or PerformClick.
            Application.Idle += AnswerMessageBox;
        }

        public void Dispose()
        {
            // Application.Idle is static; left attached, the handler would keep answering boxes
            // during later tests.
            Application.Idle -= AnswerMessageBox;
        }

        // Answers each message box with the next queued button text, or its first button.
        void AnswerMessageBox(object sender, EventArgs e)
        {
            // Finds the box by its form type's name among the visible open forms; on an Idle pass
            // with no box there is nothing to answer.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
            if (box == null)
                return;
            _messages++;
            string text = _answers.Count > 0 ? _answers.Dequeue() : null;
            // First throws when no button carries the queued text, so a wrong answer text fails
            // the test instead of clicking some other button.
            box.Controls.OfType<Button>().First(b => text == null || b.Text.Replace("&", "") == text).PerformClick();
        }

        // Clicks the named button of the dialog and notes whether the dialog stayed open.
        void Click(Form Dialog, string Button)
        {
            bool closed = false;
            // The flag is set only by a FormClosed raised while PerformClick runs, because the
            // handler is removed straight after the click.
            FormClosedEventHandler onClosed = (s, e) => closed = true;
            Dialog.FormClosed += onClosed;
            ((Button)Dialog.Controls.Find(Button, true)[0]).PerformClick();
            Dialog.FormClosed -= onClosed;
            _openAfterClick.Add(!closed);
        }

        [Fact]
        public void NewFolder_StaysOpenWithoutATitle()
        {
            using (var frm = new ClientNodeForm())
            {
                frm.Shown += (s, e) =>
                {
                    // The first OK comes with an empty title and must leave the dialog open; the
                    // second, after a title is typed, must close it.
                    Click(frm, "OKB");
                    frm.TitelE.Text = "Familie";
                    Click(frm, "OKB");
                };
                // ShowDialog blocks, and the Shown handler runs inside its modal loop.
                Assert.Equal(DialogResult.OK, frm.ShowDialog());
            }
            Assert.Equal(new[] { true, false }, _openAfterClick);
            // Exactly one message box: the failed check's; the passing OK shows none.
            Assert.Equal(1, _messages);
        }

        // The date dialog tells of a correction only once a date that does not exist was entered.
        [Fact]
        public void DateDialog_ShowsTheCorrectionNoteOnlyForACorrectedDate()
        {
            // 29.02.2020 exists, as 2020 is a leap year, so the note must start hidden.
            using (var frm = new frmAstroDateEdit { ValueDate = AstroDate.FromAstroDate(2020, 2, 29, 12) })
            {
                Control note = frm.Controls.Find("labAutoCorrect", true)[0];
                frm.Shown += (s, e) =>
                {
                    _openAfterClick.Add(note.Visible);
                    ((ComboBox)frm.Controls.Find("cmbTag", true)[0]).SelectedIndex = 30;
                    // The day picked at index 30 is expected to give a February date that does not
                    // exist, which the dialog corrects and then shows the note.
                    _openAfterClick.Add(note.Visible);
                    frm.Close();
                };
                frm.StartEdit();
            }
            Assert.Equal(new[] { false, true }, _openAfterClick);
        }

        // A number typed into the city editor's time zone counts once the box is left (Mono kept it out of the value).
        [Fact]
        public void CityEditor_TakesATypedTimeZone()
        {
            using (var frm = new frmCityEdit())
            {
                var zone = (TimeZoneUC)frm.Controls.Find("timeZoneUC1", true)[0];
                var hours = (NumericUpDown)zone.Controls.Find("nudHours", true)[0];
                frm.Shown += (s, e) =>
                {
                    ((RadioButton)frm.Controls.Find("rbManual", true)[0]).Checked = true;
                    // The hours box is focused first so that moving the focus to the DST box
                    // afterwards makes it lose focus, the moment the typed "4" should be taken.
                    hours.Select();
                    // The text goes into the NumericUpDown's inner TextBox, as typing would, not
                    // through its Value.
                    hours.Controls.OfType<TextBox>().Single().Text = "4";
                    frm.Controls.Find("nudDST", true)[0].Select();
                    _openAfterClick.Add(zone.TimeDecimal == 4);
                    frm.Close();
                };
                frm.ShowDialog();
            }
            Assert.Equal(new[] { true }, _openAfterClick);
        }

        [Fact]
        public void CityEditor_TakesATypedCountryButNotThePrompts()
        {
            using (new TestData())
            using (var frm = new frmCityEdit())
            {
                Button ok = (Button)frm.Controls.Find("btnOk", true)[0];
                frm.Shown += (s, e) =>
                {
                    frm.Controls.Find("txtName", true)[0].Text = "Neustadt";
                    ((RadioButton)frm.Controls.Find("rbManual", true)[0]).Checked = true;
                    // With only a name and manual entry, OK stays disabled: what the country and
                    // province boxes show at the start does not count as input.
                    _openAfterClick.Add(ok.Enabled);
                    frm.Controls.Find("cmbCountry", true)[0].Text = "Atlantis";
                    frm.Controls.Find("cmbProvince", true)[0].Text = "Nord";
                    frm.Controls.Find("txtName", true)[0].Text = "Neustadt am See";
                    // Once a country and a province are typed, OK must be enabled.
                    _openAfterClick.Add(ok.Enabled);
                    frm.Close();
                };
                frm.Start(null);
            }
            Assert.Equal(new[] { false, true }, _openAfterClick);
        }

        [Fact]
        public void TimeZone_ShowsAnOffsetOfThirteenHours()
        {
            using (var zone = new TimeZoneUC())
            {
                // -13 hours must be read back unchanged, so the control's range has to reach that
                // far.
                zone.TimeDecimal = -13f;
                Assert.Equal(-13f, zone.TimeDecimal);
            }
        }

        [Fact]
        public void PositionDialog_StaysOpenWithoutAPlace()
        {
            using (var frm = new frmPositionEdit())
            {
                frm.Shown += (s, e) =>
                {
                    Click(frm, "btnOk");
                    frm.Close();
                };
                // StartEdit returns false, as the dialog was closed by Close and not by a passing
                // OK.
                Assert.False(frm.StartEdit());
            }
            Assert.Equal(new[] { true }, _openAfterClick);
        }

        [Fact]
        public void PersonEditor_CancelInTheSaveQuestionKeepsTheEdits()
        {
            using (new TestData())
            {
                int id = TestData.NewClient("Weber", AstroDate.FromAstroDate(1975, 7, 12, 14.5)).ClientID;
                // Answers the save question of the first cancel: Cancel keeps the editor open with
                // the edit.
                _answers.Enqueue("Cancel");
                // Answers the save question of the second cancel: No closes the editor without
                // saving.
                _answers.Enqueue("No");
                using (var frm = new ClientEditForm())
                {
                    frm.Shown += (s, e) =>
                    {
                        frm.Controls.Find("VornameE", true)[0].Text = "Berta";
                        Click(frm, "AbbrechenB");
                        _openAfterClick.Add(frm.Controls.Find("VornameE", true)[0].Text == "Berta");
                        Click(frm, "AbbrechenB");
                    };
                    Assert.False(frm.Init(id, ClientEditForm.EditPage.Person, out bool reload));
                }
                // Open after the first cancel, the edit still there, closed after the second.
                Assert.Equal(new[] { true, true, false }, _openAfterClick);
                // The stored first name is still the original one, so the edit was never written.
                Assert.Equal("Anna", symevioClientItem.FromID(id).FirstName);
            }
        }

        [Fact]
        public void PersonEditor_OpensAPersonWithoutBirthTime()
        {
            using (new TestData())
            {
                int id = DataCmd.Item.insertClient(null, "Weber", "Anna", 0, 2, 0, null, 1, 2);
                // Only a position is saved, with no ClientDate row, so the client has no birth
                // time; the editor must still open and close on cancel.
                ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(SqlWriteMode.Insert, id);
                using (var frm = new ClientEditForm())
                {
                    frm.Shown += (s, e) => Click(frm, "AbbrechenB");
                    Assert.False(frm.Init(id, ClientEditForm.EditPage.Person, out bool reload));
                }
            }
        }

        [Fact]
        public void BTREvent_AFailedCheckKeepsTheInput_AndANegativeDSTIsSaved()
        {
            using (new TestData())
            {
                AstroDate birth = AstroDate.FromAstroDate(1975, 7, 12, 14.5);
                int id = TestData.NewClient("Weber", birth).ClientID;
                AstroDate wedding = AstroDate.FromAstroDate(2001, 5, 3, 10);
                BTREvent saved;
                using (var frm = new frmBTREventEdit())
                {
                    frm.Shown += (s, e) =>
                    {
                        frm.Controls.Find("txtDescription", true)[0].Text = "Heirat";
                        // With only a description and no date, the check must fail and leave the
                        // description in place.
                        Click(frm, "OKB");
                        _openAfterClick.Add(frm.Controls.Find("txtDescription", true)[0].Text == "Heirat");
                        ((AstroDateBoxEx)frm.Controls.Find("boxDate", true)[0]).Value = wedding;
                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)frm.Controls.Find("txtDST", true)[0]).Value = -1;
                        Click(frm, "OKB");
                    };
                    saved = frm.Init(symevioClientItem.FromID(id), null);
                }
                Assert.Equal(new[] { true, true, false }, _openAfterClick);
                Assert.Equal(-1, saved.Row.dst);
                // The expected UTC is the local wedding JD shifted by tz + 1 hours, the +1 being
                // the negated saved DST; a DST saved as 0 instead of -1 would put the time off by
                // one hour.
                Assert.Equal(wedding.JD + (saved.Row.tz + 1) / 24, saved.Time.UTCDate.JD, 6);
            }
        }

        // Text outside the DST box's limits is not kept silently: left, the box shows the value that it holds.
        [Fact]
        public void BTREvent_ShowsTheHeldDSTOnceAnEntryOutsideItsLimitsIsLeft()
        {
            using (new TestData())
            {
                int id = TestData.NewClient("Weber", AstroDate.FromAstroDate(1975, 7, 12, 14.5)).ClientID;
                using (var frm = new frmBTREventEdit())
                {
                    Control dst = frm.Controls.Find("txtDST", true)[0];
                    frm.Shown += (s, e) =>
                    {
                        dst.Select();
                        // Typed while the box has focus; selecting the description box then makes
                        // it settle its text.
                        dst.Text = "-1";
                        frm.Controls.Find("txtDescription", true)[0].Select();
                        // The box is expected to show its held value 0, not the rejected -1.
                        _openAfterClick.Add(dst.Text == "0");
                        frm.Close();
                    };
                    frm.Init(symevioClientItem.FromID(id), null);
                }
                Assert.Equal(new[] { true }, _openAfterClick);
            }
        }

        [Fact]
        public void PrashnaSearch_OpensOnlyWithAPrashnaSelected()
        {
            using (new TestData())
            {
                int id = DataCmd.Item.insertClient(null, "Weber", "Anna", 0, 2, 0, null, 1, 2);
                PrashnaItem.FromValues(null, id, 0, AstroDate.FromAstroDate(2020, 1, 1, 12), "Umzug?", "", 1).Save(SqlWriteMode.Insert);
                // Answers the confirmation that the delete button asks for.
                _answers.Enqueue("Yes");
                using (var frm = new frmSearchPrashna())
                {
                    var ok = (Button)frm.Controls.Find("OKB", true)[0];
                    var list = (ListView)frm.Controls.Find("Liste", true)[0];
                    frm.Shown += (s, e) =>
                    {
                        // OK starts disabled, as no prashna is selected.
                        _openAfterClick.Add(ok.Enabled);
                        // "Umzug" is a prefix of the saved question "Umzug?", so the one saved
                        // prashna can stay in the list.
                        frm.Controls.Find("FrageE", true)[0].Text = "Umzug";
                        list.Items[0].Selected = true;
                        _openAfterClick.Add(ok.Enabled);
                        list.Items[0].Selected = false;
                        _openAfterClick.Add(ok.Enabled);
                        list.Items[0].Selected = true;
                        ((Button)frm.Controls.Find("btnDeletePrashna", true)[0]).PerformClick();
                        // After the deletion nothing is selected, so OK must be disabled again.
                        _openAfterClick.Add(ok.Enabled);
                        frm.Close();
                    };
                    // Init returns null because the dialog was closed without a prashna being
                    // chosen.
                    Assert.Null(frm.Init());
                }
                Assert.Equal(new[] { false, true, false, false }, _openAfterClick);
            }
        }
    }
}
