using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Header and footer lines: shows the current ones, OK sends the edited text.
    /// </summary>
    public class setfejlec : Form
    {
        public Tuple<int, string> valasz;

        public setfejlec()
        {
            StringBuilder sb = new StringBuilder();
            valasz = NR330.GetHeader(sb);
            TextBox sorok = Dialogs.Field(this, "Fejléc / lábléc sorok", sb.ToString(), true);
            sorok.AcceptsReturn = true;
            Dialogs.Buttons(this, "Fejléc / lábléc programozás", () => { valasz = NR330.SetHeader(sorok.Text); return true; });
        }
    }
}
