/*
 * Checks VelteVo's WinForms helpers. These cover ActionManager's shared click and enabled state
 * for bound menu and toolbar items, and ControlCheckManager's input checks and messages. They also
 * cover coTableSplitterPanel's XML layout round trip, the Texte resources, and the frmQueryInput,
 * coMessages and ToolTipProvider dialogs and tips. Modal dialogs are answered through Answer,
 * which hooks Application.Idle. The tooltip test uses VisibleTip to find the single visible tip
 * form.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using VelteVo;
using VelteVo.Forms;
using Xunit;

namespace SYMEVIO.Tests.VelteVo
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, not in parallel with each other.
    /// </summary>
    [Collection("VelteVo")]
    public class ControlsTests
    {
        [Fact]
        public void ActionManager_RoutesClicksOfBoundItemsToTheHandler()
        {
            ToolStripMenuItem menu = new ToolStripMenuItem("Neuer Ordner");
            ToolStripButton button = new ToolStripButton("Neuer Ordner");
            // Both items are bound to one ActionItem. A click on either, or PerformClick on the
            // action itself, reaches the same handler.
            ActionItem action = new ActionManager().Add(menu, button);
            int clicks = 0;
            action.Click += (s, e) => clicks++;
            menu.PerformClick();
            button.PerformClick();
            action.PerformClick();
            Assert.Equal(3, clicks);
            // Enabled state is shared too: disabling the menu item disables the button.
            menu.Enabled = false;
            Assert.False(button.Enabled);
        }

        [Fact]
        public void ControlCheckManager_ChecksNumbersAndLengthsWithinInclusiveBounds()
        {
            TextBox age = new TextBox { Text = "abc" }, name = new TextBox { Text = "ab" };
            ControlCheckManager checks = new ControlCheckManager();
            checks.RegisterIntegerTextBox(age, "Alter", 0, 120);
            // A null maximum leaves the length unbounded above.
            checks.RegisterStringTextBox(name, "Name", 3, null);
            string msg;
            Assert.False(checks.CheckAll(out msg));
            // Messages come in registration order and are joined with no separator.
            Assert.Equal("- Das Feld 'Alter' enthält keine gültigen Ziffern!- Das Feld 'Name' enthält zu wenig Zeichen. Minimum ist 3!", msg);
            age.Text = "121";
            name.Text = "abc";
            Assert.False(checks.CheckAll(out msg));
            Assert.Equal("- Das Feld 'Alter' enthält einen zu großen Wert. Maximum ist 120!", msg);
            // Bounds are inclusive: 121 fails while 120 passes. A passing check leaves an empty
            // message.
            age.Text = "120";
            Assert.True(checks.CheckAll(out msg));
            Assert.Equal("", msg);
        }

        [Fact]
        public void SplitterPanel_StoredLayoutReadsBack()
        {
            string xml = "<SplitterPanel><Rows><Row Height=\"40\"/><Row Height=\"60\"/></Rows><Columns><Col Width=\"25.5\"/><Col Width=\"74.5\"/></Columns><Controls>"
                + "<Ctrl Name=\"chart\" Row=\"0;2\" Col=\"0;1\"/>"
                + "<SplitterPanel Row=\"0;1\" Col=\"1;1\"><Rows><Row Height=\"100\"/></Rows><Columns><Col Width=\"50\"/><Col Width=\"50\"/></Columns>"
                + "<Controls><Ctrl Name=\"list\" Row=\"0;1\" Col=\"1;1\"/></Controls></SplitterPanel>"
                + "<Ctrl Name=\"missing\" Row=\"1;1\" Col=\"1;1\"/></Controls></SplitterPanel>";
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture uses a decimal comma, so reading and writing "25.5" here shows that
            // the layout numbers ignore the current culture. The finally block restores the
            // culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Form master = new Form())
                {
                    Label chart = new Label { Name = "chart" }, list = new Label { Name = "list" };
                    master.Controls.AddRange(new Control[] { chart, list });
                    // Controls are looked up by name on master and moved into the panel. Row="0;2"
                    // puts chart at row 0 spanning two rows. The nested panel sits at row 0,
                    // column 1, and takes list into its own column 1.
                    coTableSplitterPanel panel = coTableSplitterPanel.LoadFromXml(xml, master, null);
                    Assert.Same(panel, chart.Parent);
                    Assert.Equal(2, panel.GetRowSpan(chart));
                    Assert.Equal(new Padding(0, 0, 1, 0), chart.Margin);
                    Assert.Equal(1, ((coTableSplitterPanel)list.Parent).GetColumn(list));
                    // The third Ctrl names a control that master does not have, so it is skipped,
                    // leaving chart and the nested panel.
                    Assert.Equal(2, panel.Controls.Count);

                    master.Controls.Add(panel);
                    // Reloading the saved XML moves chart into the new panel. Saving that panel
                    // again must give the same text, so the round trip is stable.
                    string saved = panel.SaveToXml();
                    coTableSplitterPanel again = coTableSplitterPanel.LoadFromXml(saved, master, null);
                    Assert.Same(again, chart.Parent);
                    Assert.Equal(25.5f, again.ColumnStyles[0].Width);
                    Assert.Equal(saved, again.SaveToXml());
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Texte_LoadsInEnglishAndGerman()
        {
            ResourceManager rm = new ResourceManager("VelteVo.Texte", typeof(ActionManager).Assembly);
            // The invariant culture reads the English resources. Both de-DE and neutral de find
            // the German ones.
            Assert.Equal("No time range set", rm.GetString("TimelineDrawProvider_NoTimeRange", CultureInfo.InvariantCulture));
            Assert.Equal("Kein Zeitbereich festgelegt", rm.GetString("TimelineDrawProvider_NoTimeRange", new CultureInfo("de-DE")));
            Assert.Equal("Abbrechen", rm.GetString("frmQueryInput_Cancel", new CultureInfo("de")));
        }

        // Answers each modal dialog of type T from the dialog's own message loop, until removed.
        static EventHandler Answer<T>(Action<T> Act) where T : Form
        {
            // A modal dialog runs its own message loop, which raises Application.Idle, so this
            // handler runs while ShowDialog blocks the test. Only a visible form whose
            // DialogResult is still None is taken, so a form that has already been answered and is
            // closing is not acted on twice.
            EventHandler idle = (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.DialogResult == DialogResult.None);
                if (f != null) Act(f);
            };
            Application.Idle += idle;
            // The handler is returned so the caller can remove it in a finally block; left
            // attached, it would keep answering dialogs in later tests.
            return idle;
        }

        [Fact]
        public void QueryInput_ReturnsTheTextOrNullOnCancel()
        {
            bool ok = true;
            // ok is read inside the lambda each time, so changing it switches the next answer from
            // accept to cancel.
            EventHandler idle = Answer<frmQueryInput>(f => ((Button)(ok ? f.AcceptButton : f.CancelButton)).PerformClick());
            try
            {
                Assert.Equal("Geburt", frmQueryInput.Show(null, "Zeit", "Name:", "Geburt"));
                ok = false;
                // Cancelling gives null, while accepting returned the given default text.
                Assert.Null(frmQueryInput.Show(null, "Zeit", "Name:", "Geburt"));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Fact]
        public void Messages_AreNotShownAgainOnceTheUserTurnedThemOff()
        {
            coMessages messages = new coMessages();
            int shown = 0;
            EventHandler idle = Answer<frmCOMessageBox>(f =>
            {
                shown++;
                // Ticks the dialog's single checkbox before accepting.
                f.Controls[0].Controls.OfType<CheckBox>().Single().Checked = true;
                ((Button)f.AcceptButton).PerformClick();
            });
            try
            {
                messages.ShowMsg("Text", "Titel", "Kopf", true);
                messages.ShowMsg("Text", "Titel", "Kopf", true);
            }
            finally
            {
                Application.Idle -= idle;
            }
            // Only the first call showed a dialog; the second, with the same text and title, was
            // suppressed.
            Assert.Equal(1, shown);
        }

        static frmTooltip VisibleTip()
        {
            // SingleOrDefault throws if two tips are visible, so each use also checks that at most
            // one tip is shown.
            return Application.OpenForms.OfType<frmTooltip>().SingleOrDefault(f => f.Visible);
        }

        [Fact]
        public void ToolTipProvider_ShowsOneTipUntilCancelledOrHidden()
        {
            // A tip that another test's window left up stays for its AutoPopDelay.
            foreach (frmTooltip f in Application.OpenForms.OfType<frmTooltip>().ToList())
                f.Hide();
            using (Form frm = new Form())
            using (ToolTipProvider tips = new ToolTipProvider(8000, 350))
            {
                Button btn = new Button();
                frm.Controls.Add(btn);
                frm.Show();
                MouseEventArgs mouse = new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0);
                // Registered with an empty title and text; each TriggerMouseMove below supplies
                // the text to show.
                ToolTipProviderItem item = tips.RegisterControl(frm, btn, ToolTipProvider.TipShowMode.MouseMove, "", "");
                int hidden = 0;
                item.HideTip += (s, e) => hidden++;

                item.TriggerMouseMove(new ToolTipMouseMoveEventArgs(mouse, "Graha", "Text 1", 350));
                Assert.Equal("Text 1", VisibleTip().Controls["labText"].Text);
                // A cancelled move hides the tip and raises HideTip once.
                item.TriggerMouseMove(new ToolTipMouseMoveEventArgs(mouse, "", "") { Cancel = true });
                Assert.Null(VisibleTip());
                Assert.Equal(1, hidden);

                // A sticky tip ignores further moves of its control until HideTip.
                item.TriggerMouseMove(new ToolTipMouseMoveEventArgs(mouse, "Lordship", "sticky", 350, 0, true));
                // Unlike before, the cancelled move leaves the sticky tip up. Only the provider's
                // HideTip removes it, which raises the event a second time.
                item.TriggerMouseMove(new ToolTipMouseMoveEventArgs(mouse, "", "") { Cancel = true });
                Assert.Equal("sticky", VisibleTip().Controls["labText"].Text);
                tips.HideTip();
                Assert.Null(VisibleTip());
                Assert.Equal(2, hidden);

                Label lab = new Label();
                frm.Controls.Add(lab);
                ToolTipProviderItem always = tips.RegisterControl(frm, lab, ToolTipProvider.TipShowMode.ShowAlways, "Speichern", "Tip");
                // TooltipsEnabled is static and shared by all providers, so it is restored in the
                // finally block. While it is off, MouseMove-mode tips stay hidden, but ShowAlways
                // tips still appear.
                ToolTipProvider.TooltipsEnabled = false;
                try
                {
                    item.TriggerMouseMove(new ToolTipMouseMoveEventArgs(mouse, "Graha", "Text 2"));
                    Assert.Null(VisibleTip());
                    always.TriggerMouseMove(new ToolTipMouseMoveEventArgs(mouse, "Speichern", "Tip"));
                    Assert.NotNull(VisibleTip());
                }
                finally
                {
                    ToolTipProvider.TooltipsEnabled = true;
                }

                // LeftBottom places the tip below its control.
                ToolTipProviderItem below = tips.RegisterControl(frm, btn, ToolTipProvider.TipShowMode.LeftBottom, "", "");
                below.TriggerMouseMove(new ToolTipMouseMoveEventArgs(mouse, "Zoom", "Vergrößern"));
                // The tip's top edge is compared with the button's bottom edge in screen
                // coordinates. VisibleTip also proves that this tip replaced the label's.
                Assert.True(VisibleTip().Top >= btn.PointToScreen(Point.Empty).Y + btn.Height);

                // btn had two registrations. RemoveTips for the form hides the tip and drops both,
                // so no item is found for btn afterwards.
                tips.RemoveTips(frm);
                Assert.Null(VisibleTip());
                Assert.Null(tips.FindItemByControl(btn));
            }
        }
    }
}
