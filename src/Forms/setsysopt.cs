using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// One system option: option number and value, OK sends them with SetSysOpt.
    /// </summary>
    public class setsysopt : Form
    {
        public Tuple<int, string> valasz;

        public setsysopt()
        {
            TextBox szam = Dialogs.Field(this, "Opció szám");
            TextBox ertek = Dialogs.Field(this, "Érték");
            Dialogs.Buttons(this, "Rendszeropciók", () =>
            {
                int n;
                if (!Dialogs.Number(szam, out n))
                    return false;
                valasz = NR330.SetSysOpt(n, ertek.Text);
                return true;
            });
        }
    }
}
