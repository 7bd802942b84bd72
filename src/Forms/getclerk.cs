/*
 * Looks up a clerk by number through Dialogs.Query: Beolvasás and OK both call GetClerk with the
 * parsed number and show the name it returns.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Reads a clerk name. OK reads the number in the box.
    /// </summary>
    public class getclerk : Form
    {
        public Tuple<int, string> valasz;

        public getclerk()
        {
            TextBox szam = Dialogs.Field(this, "Pénztáros száma", "1");
            TextBox nev = Dialogs.Field(this, "Név");
            nev.ReadOnly = true;
            Dialogs.Query(this, szam, "Pénztáros lekérdezése", n =>
            {
                StringBuilder v = new StringBuilder(256);
                valasz = NR330.GetClerk(n, v);
                // The name box is filled even on an error answer; only valasz holds the status.
                nev.Text = v.ToString();
            });
        }
    }
}
