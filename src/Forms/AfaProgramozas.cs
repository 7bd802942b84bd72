using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// VAT data, or with auto the automatic VAT change (start time and data). Shows the current values first.
    /// </summary>
    public class AfaProgramozas : Form
    {
        public Tuple<int, string> valasz;

        public AfaProgramozas(bool auto)
        {
            StringBuilder start = new StringBuilder(), data = new StringBuilder();
            valasz = auto ? NR330.GetAutoVat(start, data) : NR330.GetVat(data);
            TextBox kezdet = auto ? Dialogs.Field(this, "Kezdő időpont", start.ToString()) : null;
            TextBox adat = Dialogs.Field(this, "ÁFA adatok", data.ToString(), true);
            adat.AcceptsReturn = true;
            Dialogs.Buttons(this, auto ? "Automatikus ÁFA programozás" : "ÁFA programozás", () =>
            {
                valasz = auto ? NR330.SetAutoVat(kezdet.Text, adat.Text) : NR330.SetVat(adat.Text);
                return true;
            });
        }
    }
}
