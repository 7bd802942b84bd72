using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// AP number (data table 44): shows the current one, OK sends the new one.
    /// </summary>
    public class APszamprogramozas : Form
    {
        public Tuple<int, string> valasz;

        public APszamprogramozas()
        {
            StringBuilder sb = new StringBuilder();
            valasz = NR330.GetDataTable(44, sb);
            TextBox ap = Dialogs.Field(this, "AP szám", sb.ToString());
            Dialogs.Buttons(this, "AP szám programozás", () => { valasz = NR330.SetDataTable(44, ap.Text); return true; });
        }
    }
}
