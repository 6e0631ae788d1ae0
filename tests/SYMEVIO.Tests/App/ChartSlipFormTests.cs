using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Controls;
using SYMEVIO.Horoskop;
using SYMEVIO.Parts;
using SYMEVIO.Tests.Core;
using SYMEVIO.Tests.CoreData;
using SYMEVIO.ToolForms;
using SYMEVIOCore;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class ChartSlipFormTests
    {
        // The standard window as the program opens it for one client; the Gochar part then moves the gochar date.
        [Fact]
        public void StandardWindow_TransitChart_ShowsTheGrahasAtTheGocharDate()
        {
            Program.IsInDesignerMode = false;
            int version = ConfigLayout.Default.Version;                  // loads the views' layouts, as the program's start does
            Program.Tips = Program.Tips ?? new global::VelteVo.ToolTipProvider(8000, 350);
            try
            {
                using (new TestData())
                using (var frm = new Form { Width = 1200, Height = 900 })
                {
                    Program.WinManager = new symevioWindowManager(frm, null);
                    Program.KundaliHelpSet = new HelpKundaliSet(2);                    // the help texts the lists show
                    Program.KundaliHelpSet.LoadKundaliHelpTexts(DataCmd.Item.DataStrings);
                    var layout = new Layouts.ClientStandard { Dock = DockStyle.Fill };
                    frm.Controls.Add(layout);
                    frm.Show();
                    symevioClientItem c = ChartSlipTests.NewClient();
                    layout.SetClientInfo(null, PartUpdateMode.ClientChanged, c);
                    layout.SetClientInfo(null, PartUpdateMode.ClientDateChanged, c.BirthData.PlaceLocal.Date);
                    ((GocharUC)layout.Controls.Find("gocharUC1", true).Single()).SetClientInfo(PartUpdateMode.GocharDateChanged, AstroDate.FromAstroDate(2024, 1, 1, 12));

                    dalvinorKundaliDataView transit = ((KundaliUC)layout.Controls.Find("kundaliUC5", true).Single()).Horoskop.HkBase.PrimaryView;
                    Assert.Equal(KTyp.Transit, transit.KundaliTyp.ID);
                    Assert.Equal(c.GocharData.Kundali.Moon.Longitude.FloatDeg, transit.Items.FindGraha(Planets.Moon).Position.FloatDeg, 3);
                }
            }
            finally
            {
                Program.WinManager = null;
                Program.IsInDesignerMode = true;
            }
        }
    }
}
