using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Reads a data table; an error answer is shown in place of the value. Needs nothing
    /// from its caller, which shows it from a worker thread.
    /// </summary>
    public class AdattablaLekerdezes : Form
    {
        public AdattablaLekerdezes()
        {
            TextBox szam = Dialogs.Field(this, "Adattábla száma", "1");
            TextBox ertek = Dialogs.Field(this, "Érték");
            ertek.ReadOnly = true;
            Dialogs.Query(this, szam, "Adattábla lekérdezése", n =>
            {
                StringBuilder v = new StringBuilder(1024);
                Tuple<int, string> valasz = NR330.GetDataTable(n, v);
                ertek.Text = valasz.Item1 == 0 ? v.ToString() : valasz.Item2;
            });
        }
    }
}
