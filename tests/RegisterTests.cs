/*
 * Drives the register through the main window's handlers and menus via Ui, and checks the results
 * in the log box and text fields. The first test reads a log from a window that never connected.
 * Because its delegate runs in another AppDomain, that log comes back through the domain's data
 * slot. The second test takes one receipt through sale, part payment, refused close, full payment
 * and close. It then checks that the X report and day close agree on the day's sales.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace service.Tests
{
    /// <summary>The register's rules, seen through the window's jobs.</summary>
    public class RegisterTests
    {
        /// <summary>
        /// Static so that DoCallBack can run it inside the new domain; the log text is handed back
        /// with SetData under "log".
        /// </summary>
        static void XReportUnconnected()
        {
            Ui.Run(ui => AppDomain.CurrentDomain.SetData("log", ui.Call("pénztárjelentésToolStripMenuItem_Click").Log));
        }

        [Fact]
        public void JobsBeforeConnectingLogNoConnection()
        {
            // A fresh domain: the register of the other tests is already connected.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = System.IO.Path.GetDirectoryName(typeof(NR330).Assembly.Location) };
            AppDomain d = AppDomain.CreateDomain("unconnected", null, setup);
            d.DoCallBack(XReportUnconnected);
            Assert.Equal("XReport(): no connection\n", d.GetData("log"));
            AppDomain.Unload(d);
        }

        [Fact]
        public void ReceiptClosesWhenPaidAndDayCloseZeroesTheSales()
        {
            Ui.Run(ui =>
            {
                // Quantity 2 at 1.99 makes 3.98, and paying 1 of it leaves 2.98 in the remaining
                // field.
                ui.Connect().Set("_txtQuantity", "2").Set("_txtUnitPrice", "1.99").Set("textBoxPaymentType", "1").Set("_txtOsszeg", "1");
                ui.Call("_btnOpenReceipt_Click").Call("SellItem_Click").Call("_btnGetSubtotal_Click").Call("_bntCloseItems_Click").Call("_btnPay_Click");
                Assert.Equal("2,98", ui.Get<System.Windows.Forms.TextBox>("_txtMegfennmarado").Text);
                ui.Call("_btnCloseReceipt_Click");
                // Closing is refused while an amount is still unpaid.
                Assert.Equal("CloseReceipt(): not paid", ui.LastLine);
                // Paying 5 covers the 2.98 left, so the remaining field drops to 0 and the close
                // goes through.
                ui.Set("_txtOsszeg", "5").Call("_btnPay_Click").Call("_btnCloseReceipt_Click");
                Assert.Equal("0", ui.Get<System.Windows.Forms.TextBox>("_txtMegfennmarado").Text);
                // Paying the rest with a payment type that is not a number: the message, nothing sent.
                ui.Set("textBoxPaymentType", "x").Then(Ui.Press("OK")).Call("button2_Click");
                Assert.Equal(Languages.GetString("Mess_Error") + ": " + Languages.GetString("Main_Mess_PaymentNotValid"), ui.Seen[ui.Seen.Count - 1]);
                // The last log line is still the close from before, so button2_Click sent nothing.
                Assert.StartsWith("CloseReceipt(): OK", ui.LastLine);

                ui.Item("pénztárjelentésToolStripMenuItem");
                string sales = Regex.Match(ui.LastLine, "day sales ([0-9]+(,[0-9]+)?)").Groups[1].Value;
                // The check is "at least 3.98" because other tests may have added sales on the
                // same connected register.
                Assert.True(decimal.Parse(sales) >= 3.98m);
                ui.Item("napzárásToolStripMenuItem");
                // The day close reports the same sales figure as the X report just before it.
                Assert.EndsWith(", day sales " + sales, ui.LastLine);
                ui.Item("pénztárjelentésToolStripMenuItem");
                // After the day close, a new X report starts from zero receipts and zero sales.
                Assert.Contains("receipts 0, day sales 0,", ui.LastLine);
            });
        }
    }
}
