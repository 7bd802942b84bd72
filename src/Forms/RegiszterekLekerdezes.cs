using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Reads a register; an error answer is shown in place of the value.
    /// </summary>
    public class RegiszterekLekerdezes : Form
    {
        public RegiszterekLekerdezes()
        {
            TextBox szam = Dialogs.Field(this, "Regiszter száma", "1");
            TextBox ertek = Dialogs.Field(this, "Érték");
            ertek.ReadOnly = true;
            Dialogs.Query(this, szam, "Regiszterek lekérdezése", n =>
            {
                StringBuilder v = new StringBuilder(1024);
                Tuple<int, string> valasz = NR330.GetRegister(0, n, 1, v);
                ertek.Text = valasz.Item1 == 0 ? v.ToString() : valasz.Item2;
            });
        }
    }
}
