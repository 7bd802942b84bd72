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
        Tuple<int, string> asdasd;

        public AdattablaLekerdezes()
        {
            TextBox szam = Dialogs.Field(this, "Adattábla száma", "1");
            TextBox ertek = Dialogs.Field(this, "Érték");
            ertek.ReadOnly = true;
            Func<bool> olvas = () =>
            {
                if (!Dialogs.Number(szam, out int n))
                    return false;
                StringBuilder v = new StringBuilder(1024);
                asdasd = NR330.GetDataTable(n, v);
                ertek.Text = asdasd.Item1 == 0 ? v.ToString() : asdasd.Item2;
                return true;
            };
            Dialogs.Button(this, "Beolvasás", (s, e) => olvas());
            Dialogs.Buttons(this, "Adattábla lekérdezése", () => asdasd != null || olvas());
        }
    }
}
