using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Tax number: OK sends it with SetTPID.
    /// </summary>
    public class adoszam : Form
    {
        public Tuple<int, string> valasz;

        public adoszam()
        {
            TextBox tpid = Dialogs.Field(this, "Adószám");
            Dialogs.Buttons(this, "Adószám programozás", () => { valasz = NR330.SetTPID(tpid.Text); return true; });
        }
    }
}
