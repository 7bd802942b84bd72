/*
 * Drives the main window's dialogs end to end against the register the harness connects to. Each
 * test queues answers for the dialog that a menu item or a named click handler opens, then fires
 * it. It then checks the last register line (LastLine), the whole command log (Log) or the
 * messages shown (Seen). Values written by a programming dialog are checked by a later query
 * handler that reads them back, so each set is paired with a get.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace service.Tests
{
    /// <summary>
    /// The programming, query, service and clerk dialogs: opened from their menu items (items hidden
    /// in CZ through their handlers), answered by the harness, the values read back from the register.
    /// </summary>
    public class DialogTests
    {
        /// <summary>Puts n in the first box, presses Beolvasás, keeps the boxes' texts, then presses button.</summary>
        static Action<Form> Read(string n, string[][] got, string button = "OK")
        {
            // got is a one-slot array because a lambda cannot capture a ref or out parameter, so
            // the test reads the snapshot from got[0] afterwards.
            return f =>
            {
                Ui.Boxes(f)[0].Text = n;
                Ui.Press("Beolvasás")(f);
                // The snapshot is taken after Beolvasás and before the closing button. It
                // therefore holds what the register returned, not what was typed.
                got[0] = Ui.Boxes(f).Select(b => b.Text).ToArray();
                Ui.Press(button)(f);
            };
        }

        [Fact]
        public void ProgrammingItemsSetWhatTheQueriesRead()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                ui.Then(Ui.Fill("AP-20")).Item("aPSzámToolStripMenuItem");
                Assert.EndsWith("SetDataTable(44, \"AP-20\"): OK", ui.LastLine);
                ui.Item("aPSzámToolStripMenuItem"); // opened again (prefilled) and cancelled: the read is logged
                Assert.Equal("AP szám programozás: AP-20", ui.Seen.Last());
                Assert.EndsWith("GetDataTable(44): OK, AP-20", ui.LastLine);

                ui.Then(Ui.Fill("CZ20202020")).Item("adószámToolStripMenuItem");
                ui.Then(Ui.Fill("Hlava 20\r\nPata 20")).Item("fejlécLáblécToolStripMenuItem");
                ui.Then(Ui.Fill("A 21,00")).Item("áFAAdatokToolStripMenuItem");
                // Call runs the click handler by name instead of going through a menu item.
                ui.Then(Ui.Fill("2030.01.01 00:00", "B 12,00")).Call("autoÁFAAdatokToolStripMenuItem_Click");
                ui.Then(Ui.Fill("2030.01.01", "2030.02.01", "2030.03.01", "25,00")).Call("euróDátumokToolStripMenuItem_Click");
                // Each "1_Click" handler is the query counterpart of a programming item above.
                // Each one adds a Get line to the log, and those lines are checked below.
                foreach (string h in new[] { "adószám", "áFAAdatok", "autoÁFAAdatok", "euróDátumok", "fejlécLábléc" })
                    ui.Call(h + "ToolStripMenuItem1_Click");
                string log = ui.Log;
                Assert.Contains("GetTPID(0, 1): OK, CZ20202020", log);
                Assert.Contains("GetVat(): OK, A 21,00", log);
                Assert.Contains("GetAutoVat(): OK, 2030.01.01 00:00; B 12,00", log);
                Assert.Contains("GetEuroSwitchDate(): OK, 2030.01.01; 2030.02.01; 2030.03.01; 25,00", log);
                // The header and footer read is checked on the shown message, with its CRLF kept,
                // rather than on the log.
                Assert.Contains("Fejléc és lábléc lekérdezése: Hlava 20\r\nPata 20", ui.Seen);

                // One dialog sets both the AP number and the tax number. Reading them in this
                // order puts the two Get lines next to each other, joined by "\n".
                ui.Then(Ui.Fill("AP-21", "CZ21212121")).Item("megszemélyesitésToolStripMenuItem");
                ui.Call("aPSzámToolStripMenuItem1_Click").Call("adószámToolStripMenuItem1_Click");
                Assert.Contains("GetDataTable(44): OK, AP-21\nGetTPID(0, 1): OK, CZ21212121", ui.Log);
            });
        }

        [Fact]
        public void TableOptionAndDateReadBack()
        {
            Ui.Run(ui =>
            {
                string[][] got = new string[1][];
                ui.Connect();
                ui.Then(Ui.Fill("40", "Tabulka 40")).Item("adattáblaToolStripMenuItem");
                Assert.EndsWith("SetDataTable(40, \"Tabulka 40\"): OK", ui.LastLine);
                ui.Then(Read("40", got)).Call("adattáblaToolStripMenuItem1_Click"); // dialog on a worker thread
                // Index 1 is the second box, the table text, after the read filled it.
                Assert.Equal("Tabulka 40", got[0][1]);

                ui.Then(Ui.Fill("20", "1")).Item("rendszeropciókToolStripMenuItem");
                // Option 21 read, the box changed to 20, OK: the read of the number in the box is logged.
                ui.Then(f => { Ui.Boxes(f)[0].Text = "21"; Ui.Press("Beolvasás")(f); Ui.Fill("20")(f); }).Call("rendszeropciókToolStripMenuItem1_Click");
                Assert.EndsWith("GetSysOpt(20): OK, 1", ui.LastLine);

                // A number that does not parse: the message, and the dialog stays open until cancelled.
                bool open = false;
                // open records whether the form was still visible after the rejected OK, which
                // shows that a bad number does not close it.
                ui.Then(Ui.Later(f => { Ui.Boxes(f)[0].Text = "x"; Ui.Press("OK")(f); open = f.Visible; Ui.Press("Mégse")(f); }), Ui.Press("OK"));
                ui.Item("rendszeropciókToolStripMenuItem");
                Assert.True(open);
                Assert.Equal(Languages.GetString("Mess_Error") + ": x", ui.Seen.Last());
                // The last register line is still the earlier read, so the rejected and cancelled
                // dialog sent no command.
                Assert.EndsWith("GetSysOpt(20): OK, 1", ui.LastLine);

                ui.Then(Ui.Fill("2030.05.06 07:08")).Item("dátumÉsIdőToolStripMenuItem");
                ui.Call("dátumÉsIdőToolStripMenuItem1_Click");
                Assert.EndsWith("GetDateTime(): OK, 2030.05.06 07:08", ui.LastLine);
                ui.Then(Ui.Fill()).Item("dátumÉsIdőToolStripMenuItem"); // back to now, as the dialog offers it
                // Only the end is checked because the time sent is the current one.
                Assert.EndsWith("): OK", ui.LastLine);
            });
        }

        [Fact]
        public void RecordsReadBack()
        {
            Ui.Run(ui =>
            {
                string[][] got = new string[1][];
                ui.Connect();
                ui.Then(Ui.Fill("5", "1", "0", "P5", "Stravenky", "1,00", "100")).Item("programmingToolStripMenuItem1");
                ui.Then(Ui.Fill("5")).Call("pénzeszközökToolStripMenuItem1_Click");
                // Record 5 is read back with its fields joined by "; " in the log.
                Assert.EndsWith("GetPaymentMedia(5): OK, 1; 0; P5; Stravenky; 1,00; 100", ui.LastLine);

                ui.Then(Ui.Fill("20", "Rohlík", "3", "Pečivo", "A", "", "", "", "", "1", "0", "0", "0", "0", "")).Item("programmingToolStripMenuItem");
                // got[0] below holds the 15 boxes as the read filled them. The empty strings show
                // that blank fields come back blank.
                ui.Then(Read("20", got, "Mégse")).Item("programmingToolStripMenuItem"); // cancelled: the read is logged
                Assert.Equal(new[] { "20", "Rohlík", "3", "Pečivo", "A", "", "", "", "", "1", "0", "0", "0", "0", "" }, got[0]);
                Assert.EndsWith("GetPLU_bynum(20): OK, Rohlík; 3; Pečivo; A; ; ; ; ; 1; 0; 0; 0; 0; ", ui.LastLine);

                ui.Then(Ui.Press("OK")).Set("txtCode", "x").Item("programmingToolStripMenuItem2"); // not a number: no dialog
                // The bad code is reported with Mess_Error before any dialog opens.
                Assert.Equal(Languages.GetString("Mess_Error") + ": x", ui.Seen.Last());
                ui.Set("txtCode", "21");
                // The first answer is null and the sent line carries 21, so the department number
                // comes from txtCode.
                ui.Then(Ui.Fill(null, "150", "Pečivo", "B", "", "", "", "", "0", "1", "0", "0")).Item("programmingToolStripMenuItem2");
                // The department write goes out as a semicolon line in the same style as the PLU
                // file lines.
                Assert.EndsWith("setdepartment_bynum;21;150;Pečivo;B;;;;;0;1;0;0;", ui.LastLine);
                ui.Then(Ui.Fill("21")).Call("departmentToolStripMenuItem_Click");
                Assert.EndsWith("GetDepartment(21): OK, 150; Pečivo; B; ; ; ; ; 0; 1; 0; 0", ui.LastLine);
            });
        }

        [Fact]
        public void EmptyPortIsRefusedThenGyartasConnects()
        {
            Ui.Run(ui =>
            {
                bool open = false;
                // The empty port must be refused with the form left open. After that, COM1 must be
                // accepted and shown in label10.
                ui.Then(Ui.Later(f =>
                {
                    ComboBox port = Ui.All(f).OfType<ComboBox>().First();
                    port.Text = "";
                    Ui.Press("OK")(f);
                    open = f.Visible;
                    port.Text = "COM1";
                    Ui.Press("OK")(f);
                }), Ui.Press("OK")).Item("kapcsolódásToolStripMenuItem");
                Assert.True(open);
                Assert.Contains(Languages.GetString("Mess_Error") + ": " + Languages.GetString("PortSelect_Mess_NotConnected"), ui.Seen);
                Assert.Equal("COM1", ui.Get<Label>("label10").Text);
            });
        }

        [Fact]
        public void ClerkSetupAndLogin()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                // This sets up clerk 20 with a name and PIN 2020. The matching login and the
                // wrong-PIN attempt below both use it.
                ui.Then(Ui.Fill("20", "Jana", "2020")).Call("beállításokToolStripMenuItem_Click");
                ui.Then(Ui.Fill("20")).Call("getSetupToolStripMenuItem_Click");
                Assert.EndsWith("GetClerk(20): OK, Jana", ui.LastLine);
                ui.Then(Ui.Fill("20", "2020")).Call("bekijelentekzésToolStripMenuItem_Click");
                Assert.EndsWith("ClerkLogin(20, \"2020\"): OK", ui.LastLine);
                ui.Call("státuszToolStripMenuItem_Click");
                Assert.Contains("clerk 20 Jana", ui.Seen.Last());
                ui.Then(Ui.Fill("20", "0000")).Call("bekijelentekzésToolStripMenuItem_Click");
                // A wrong PIN ends up as a logged result, not an exception, so the test can still
                // log out.
                Assert.EndsWith("ClerkLogin(20, \"0000\"): wrong PIN", ui.LastLine);
                ui.Call("kijelentkezésToolStripMenuItem_Click");
            });
        }

        [Fact]
        public void ServiceMenuDialogs()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                // This ticks the only option by taking the first CheckBox and clicks AcceptButton
                // directly instead of looking the button up by its text.
                ui.Then(f => { Ui.All(f).OfType<CheckBox>().First().Checked = true; Ui.Click((Control)f.AcceptButton); }).Item("gyakorlóÜzemmódToolStripMenuItem");
                Assert.EndsWith("PracticeMode(True): OK", ui.LastLine);
                ui.Call("státuszToolStripMenuItem_Click");
                Assert.Contains("practice mode on", ui.Seen.Last());
                // Opening the dialog again with no answers ends in PracticeMode(False), as the
                // next assert shows.
                ui.Then(Ui.Fill()).Item("gyakorlóÜzemmódToolStripMenuItem");
                Assert.EndsWith("PracticeMode(False): OK", ui.LastLine);

                ui.Then(Ui.Fill("20", "Výměna papíru")).Item("szervizTevékenységToolStripMenuItem");
                Assert.EndsWith("ServiceActivity(20, \"Výměna papíru\"): OK", ui.LastLine);
                ui.Then(Ui.Fill("12:34:56")).Item("mACCímBetöltésToolStripMenuItem");
                // The register refuses a three-group MAC, so only the start of its message is
                // checked.
                Assert.StartsWith("SetMAC(\"12:34:56\"): MAC must be", ui.LastLine);

                ui.Item("névjegyToolStripMenuItem1");
                // GetEntryAssembly can return null, so the NR330 assembly supplies the name and
                // version instead.
                System.Reflection.AssemblyName a = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(NR330).Assembly).GetName();
                Assert.Equal("Névjegy: " + a.Name + "|" + a.Version, ui.Seen.Last());
            });
        }

        [Fact]
        public void DayCloseThenFmListAndUsbSave()
        {
            Ui.Run(ui =>
            {
                string[][] before = new string[1][], after = new string[1][];
                ui.Connect();
                // Box 1 of register 2 is read before and after the day close and must grow by
                // exactly one.
                ui.Then(Read("2", before)).Call("regiszterekToolStripMenuItem_Click");
                ui.Item("napzárásToolStripMenuItem");
                // The Z number is cut from the DayClose line. For example, "DayClose(): OK, Z 7,
                // ..." gives "7", which is then used as both ends of the range below.
                string z = Regex.Match(ui.LastLine, @"^DayClose\(\): OK, Z (\d+),").Groups[1].Value;
                ui.Then(Read("2", after)).Call("regiszterekToolStripMenuItem_Click");
                Assert.Equal(int.Parse(before[0][1]) + 1, int.Parse(after[0][1]));

                ui.Then(Ui.Fill(z, z)).Call("fMListaToolStripMenuItem_Click");
                Assert.StartsWith("FMList(" + z + ", " + z + "): OK, Z " + z + ", ", ui.LastLine);

                ui.Then(Ui.Fill(z, z)).Item("aEENaplófájlokUSBreStartMentésStartToolStripMenuItem");
                Assert.EndsWith("XML2USB_start(" + z + ", " + z + "): OK", ui.LastLine);
                ui.Item("aEENaplófájlokMentésStátuszToolStripMenuItem");
                // While the save runs, the status reads 1 with the range; after the stop, it reads
                // 0 (idle).
                Assert.EndsWith(": 1 (saving Z " + z + "-" + z + ")", ui.Seen.Last());
                ui.Item("aEENaplófájlokMentésStopToolStripMenuItem").Item("aEENaplófájlokMentésStátuszToolStripMenuItem");
                // The log ends with a newline, which is trimmed so that the cancel and status
                // lines are the last two.
                Assert.EndsWith("XML2USB_cancel(): OK\nXML2USB_status(): OK, idle", ui.Log.TrimEnd('\n'));
                Assert.EndsWith(": 0 (idle)", ui.Seen.Last());
            });
        }
    }
}
