/*
 * Reads one payment medium through Dialogs.Query into six read-only boxes: two integers and four
 * texts returned by GetPaymentMedia.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Reads a payment medium. OK reads the number in the box.
    /// </summary>
    public class getvaluta : Form
    {
        public Tuple<int, string> valasz;

        public getvaluta()
        {
            TextBox szam = Dialogs.Field(this, "Fizetőeszköz száma", "1");
            // The label order must match the values array below, because the two are paired by
            // index.
            TextBox[] f = Array.ConvertAll(new[] { "1024-es mező", "Nyitott", "287-es mező", "Név", "Árfolyam", "Érték" },
                c => { TextBox b = Dialogs.Field(this, c); b.ReadOnly = true; return b; });
            Dialogs.Query(this, szam, "Fizetőeszköz lekérdezése", n =>
            {
                int f1024 = 0, nyitott = 0;
                StringBuilder f287 = new StringBuilder(256), nev = new StringBuilder(256), arf = new StringBuilder(256), ert = new StringBuilder(256);
                valasz = NR330.GetPaymentMedia(n, ref f1024, ref nyitott, f287, nev, arf, ert);
                // The boxes are overwritten even on an error answer; the two integers then show 0
                // unless the call set them.
                object[] v = { f1024, nyitott, f287, nev, arf, ert };
                for (int i = 0; i < v.Length; i++)
                    f[i].Text = v[i].ToString();
            });
        }
    }
}
