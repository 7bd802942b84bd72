using System;
using System.Globalization;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Date and time, filled with the current time; OK sends it with SetDateTime.
    /// </summary>
    public class datumido : Form
    {
        public Tuple<int, string> valasz;

        public datumido()
        {
            TextBox ido = Dialogs.Field(this, "Dátum (éééé.hh.nn óó:pp)", DateTime.Now.ToString("yyyy.MM.dd HH:mm", CultureInfo.InvariantCulture));
            Dialogs.Buttons(this, "Dátum és idő", () => { valasz = NR330.SetDateTime(ido.Text); return true; });
        }
    }
}
