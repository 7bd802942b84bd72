/*
 * Reads one system option through Dialogs.Query: Beolvasás and OK both call GetSysOpt with the
 * parsed option number and show the value read-only.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Reads a system option. OK reads the number in the box.
    /// </summary>
    public class getsysopt : Form
    {
        public Tuple<int, string> valasz;

        public getsysopt()
        {
            TextBox szam = Dialogs.Field(this, "Opció száma", "1");
            TextBox ertek = Dialogs.Field(this, "Érték");
            ertek.ReadOnly = true;
            Dialogs.Query(this, szam, "Rendszeropció lekérdezése", n =>
            {
                StringBuilder v = new StringBuilder(1024);
                valasz = NR330.GetSysOpt(n, v);
                // The box is written whatever the answer code is; only valasz tells an error apart
                // from an empty value.
                ertek.Text = v.ToString();
            });
        }
    }
}
