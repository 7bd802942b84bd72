using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Personalization: AP number and tax number, OK sends them with Personalize.
    /// </summary>
    public class Megszemelyesites : Form
    {
        public Tuple<int, string> asdasd;

        public Megszemelyesites()
        {
            TextBox ap = Dialogs.Field(this, "AP szám");
            TextBox tpid = Dialogs.Field(this, "Adószám");
            Dialogs.Buttons(this, "Megszemélyesítés", () => { asdasd = NR330.Personalize(ap.Text, tpid.Text); return true; });
        }
    }
}
