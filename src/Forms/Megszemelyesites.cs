using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Personalization: AP number and tax number, OK sends them with Personalize.
    /// </summary>
    public class Megszemelyesites : Form
    {
        public Tuple<int, string> valasz;

        public Megszemelyesites()
        {
            TextBox ap = Dialogs.Field(this, "AP szám");
            TextBox tpid = Dialogs.Field(this, "Adószám");
            Dialogs.Buttons(this, "Megszemélyesítés", () => { valasz = NR330.Personalize(ap.Text, tpid.Text); return true; });
        }
    }
}
