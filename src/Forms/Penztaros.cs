/*
 * Collects a clerk number and a PIN, and calls ClerkLogin only when the number parses, leaving the
 * answer in valasz.
 */
using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Logs a clerk in.
    /// </summary>
    public class Penztaros : Form
    {
        public Tuple<int, string> valasz;

        public Penztaros()
        {
            TextBox szam = Dialogs.Field(this, "Pénztáros száma");
            TextBox pin = Dialogs.Field(this, "PIN");
            // The PIN is masked on screen only; the text itself is sent unchanged.
            pin.PasswordChar = '*';
            Dialogs.Buttons(this, "Pénztáros bejelentkezés", () =>
            {
                if (!Dialogs.Number(szam, out int n))
                    return false;
                valasz = NR330.ClerkLogin(n, pin.Text);
                return true;
            });
        }
    }
}
