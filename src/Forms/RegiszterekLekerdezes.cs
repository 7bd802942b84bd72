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
        Tuple<int, string> asdasd;

        public RegiszterekLekerdezes()
        {
            TextBox szam = Dialogs.Field(this, "Regiszter száma", "1");
            TextBox ertek = Dialogs.Field(this, "Érték");
            ertek.ReadOnly = true;
            Func<bool> olvas = () =>
            {
                if (!Dialogs.Number(szam, out int n))
                    return false;
                StringBuilder v = new StringBuilder(1024);
                asdasd = NR330.GetRegister(0, n, 1, v);
                ertek.Text = asdasd.Item1 == 0 ? v.ToString() : asdasd.Item2;
                return true;
            };
            Dialogs.Button(this, "Beolvasás", (s, e) => olvas());
            Dialogs.Buttons(this, "Regiszterek lekérdezése", () => asdasd != null || olvas());
        }
    }
}
