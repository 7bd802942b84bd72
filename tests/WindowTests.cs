/*
 * Checks the main window's behaviour through Ui, each test in a fresh window from Ui.Run. The
 * tests cover Load's CZ menu trimming, connecting, the sign of a sale, refused cash amounts, PLU
 * deletion lists and saving payment media to a file. Ui answers dialogs in the order they open. So
 * each Then queues its answers before the call that opens those dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace service.Tests
{
    public class WindowTests
    {
        [Fact]
        public void LoadTrimsTheMenusForCz()
        {
            Ui.Run(ui =>
            {
                // The title is built from the entry assembly's version followed by the CZ suffix.
                Assert.Equal("Teszt v" + System.Reflection.Assembly.GetEntryAssembly().GetName().Version + " CZ", ui.W.Text);
                Assert.False(ui.Get<ToolStripMenuItem>("lekérdezésToolStripMenuItem").Available);
                Assert.False(ui.Get<GroupBox>("gBOpenReceipt").Visible);
                Assert.True(ui.Get<ToolStripMenuItem>("aPSzámToolStripMenuItem").Available);
                Assert.Equal("Servis", ui.Get<ToolStripMenuItem>("tesztToolStripMenuItem").Text);
            });
        }

        [Fact]
        public void ConnectShowsThePort()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                Assert.Equal("COM1", ui.Get<Label>("label10").Text);
                // The private field decs is read by reflection; two decimals match amounts shown
                // as 4,98.
                Assert.Equal(2, ui.Get<int>("decs"));
            });
        }

        [Fact]
        public void CheckBox1SetsTheSignOfTheSale()
        {
            Ui.Run(ui =>
            {
                // 2.5 × 1.99 = 4.975, which is shown rounded to two decimals as 4,98.
                ui.Connect().Set("_txtQuantity", "2.5").Set("_txtUnitPrice", "1.99").Call("_btnOpenReceipt_Click").Call("SellItem_Click");
                Assert.Equal("4,98", ui.Get<TextBox>("_txtBValue").Text);
                // Checking the box negates the quantity text, and unchecking it restores the
                // positive value.
                ui.Get<CheckBox>("checkBox1").Checked = true;
                Assert.Equal("-2,5", ui.Get<TextBox>("_txtQuantity").Text);
                ui.Call("SellItem_Click");
                Assert.Equal("-4,98", ui.Get<TextBox>("_txtBValue").Text);
                ui.Get<CheckBox>("checkBox1").Checked = false;
                Assert.Equal("2,5", ui.Get<TextBox>("_txtQuantity").Text);
                ui.Call("_btnGetSubtotal_Click").Call("_bntCloseItems_Click").Call("_btnCloseReceipt_Click");
                // The sale of 4,98 and its negative twin cancel, so the receipt closes with a
                // total of 0,00.
                Assert.EndsWith(", total 0,00", ui.Log.TrimEnd('\n'));
            });
        }

        [Fact]
        public void CashInAndOutNeedAWholeAmount()
        {
            Ui.Run(ui =>
            {
                // 12,5 is not a whole amount, so both cash in and cash out must refuse it.
                ui.Connect().Set("textBox11", "12,5");
                string log = ui.Log;
                // Each handler opens one error box, and each box gets one OK; the unchanged log
                // shows nothing was sent.
                ui.Then(Ui.Press("OK"), Ui.Press("OK")).Call("_btnPenzBe_Click").Call("_btnPenzKi_Click");
                Assert.Equal(log, ui.Log);
                Assert.Equal(2, ui.Seen.Count(s => s == Languages.GetString("Mess_Error") + ": " + Languages.GetString("Main_Mess_PaymentNotValid")));
            });
        }

        [Fact]
        public void DeletePluTakesListsAndRangesBelowWebeiB()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                // Programs PLU 15 named Voda first, so there is an item to delete and read back
                // later.
                ui.Then(Ui.Fill("15", "Voda", "20", "Nápoje", "A")).Item("programmingToolStripMenuItem");
                // The list mixes a single code, a range, the code 10000 and a range ending at
                // 10000.
                ui.Then(Ui.Press("Yes")).Set("txtCode", "15,10-12,10000,11-10000").Item("deletePLUToolStripMenuItem");
                string log = ui.Log;
                // Codes below the limit are sent: 15 on its own and 10–12 as one range.
                Assert.Contains("SetPLUDelete(15): OK\nPLUDelete(10, 12): OK", log);
                Assert.Contains(Languages.GetString("Conf_PLUDelete") + ": 10000", log);
                // Entries reaching 10000 are not sent; they are logged with the confirmation texts
                // instead.
                Assert.Contains(Languages.GetString("Conf_PLURange") + ": 11-10000", log);
                // A range with no end and a blank or non-numeric entry are refused, and the list goes on.
                ui.Then(Ui.Press("Yes")).Set("txtCode", "17-,x,,16").Item("deletePLUToolStripMenuItem");
                // Each refused entry is logged with blank lines after it, and the valid 16 at the
                // end is still deleted.
                Assert.EndsWith(Languages.GetString("Conf_PLURange") + ": 17-\n\n\n" + Languages.GetString("Conf_PLUDelete") + ": x\n\n\n" + Languages.GetString("Conf_PLUDelete") + ": \n\nSetPLUDelete(16): OK", ui.Log.TrimEnd('\n'));
                // Reads PLU 15 back in the programming dialog with Beolvasás and then cancels.
                ui.Then(f => { Ui.Boxes(f)[0].Text = "15"; Ui.Press("Beolvasás")(f); Ui.Press("Mégse")(f); }).Item("programmingToolStripMenuItem");
                // Only the log written since the snapshot is searched, so the earlier programming
                // of Voda does not count.
                Assert.DoesNotContain("Voda", ui.Log.Substring(log.Length));
            });
        }

        [Fact]
        public void PaymentMediaSaveWritesSetpaymentmediaLines()
        {
            Ui.Run(ui =>
            {
                // A unique temp file name keeps test runs apart.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                ui.Connect();
                ui.Then(Ui.Fill("3", "1", "0", "P3", "Karta", "1,00", "50")).Item("programmingToolStripMenuItem1");
                // The save answers three dialogs in order: the file path, the range 3 to 3, and a
                // closing OK.
                ui.Then(Ui.File(file), Ui.Fill("3", "3"), Ui.Press("OK")).Item("saveAllToFileToolStripMenuItem");
                // Exactly one semicolon-separated line with CRLF is written for medium 3.
                Assert.Equal("setpaymentmedia_bynum;3;1;0;P3;Karta;1,00;50;\r\n", File.ReadAllText(file));
                // A file that cannot be written: the error is shown and the progress label hidden.
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
                    ui.Then(Ui.Later(Ui.File(file)), Ui.Press("OK"), Ui.Fill("3", "3"), Ui.Press("OK")).Item("saveAllToFileToolStripMenuItem");
                // Later runs the file answer after the tick, so the error box it opens is answered
                // by the next queued OK.
                Assert.StartsWith(Languages.GetString("Mess_Error") + ": Sharing violation", ui.Seen.Last());
                // The progress label is hidden again after the failed write.
                Assert.False(ui.Get<Label>("lbFolyamat").Visible);
            });
        }
    }
}
