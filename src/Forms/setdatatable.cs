using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// One data table entry: table number and value, OK sends them with SetDataTable.
    /// </summary>
    public class setdatatable : Form
    {
        public Tuple<int, string> valasz;

        public setdatatable()
        {
            TextBox szam = Dialogs.Field(this, "Tábla szám");
            TextBox ertek = Dialogs.Field(this, "Érték");
            Dialogs.Buttons(this, "Adattábla programozás", () =>
            {
                int n;
                if (!Dialogs.Number(szam, out n))
                    return false;
                valasz = NR330.SetDataTable(n, ertek.Text);
                return true;
            });
        }
    }
}
