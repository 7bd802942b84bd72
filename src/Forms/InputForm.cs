using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Asks for a range. The caller sets formText, Par1 and Par2 before showing it; OK puts the two
    /// numbers back into Par1 and Par2.
    /// </summary>
    public class InputForm : Form
    {
        public string formText, Par1, Par2;
        TextBox tol, ig;

        public InputForm()
        {
            tol = Dialogs.Field(this, "Tól");
            ig = Dialogs.Field(this, "Ig");
            Dialogs.Buttons(this, "", () =>
            {
                int n;
                if (!Dialogs.Number(tol, out n) || !Dialogs.Number(ig, out n))
                    return false;
                Par1 = tol.Text;
                Par2 = ig.Text;
                return true;
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = formText;
            tol.Text = Par1;
            ig.Text = Par2;
            base.OnLoad(e);
        }
    }
}
