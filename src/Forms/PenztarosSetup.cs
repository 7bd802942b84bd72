/*
 * Collects a clerk number, name and PIN and calls SetClerk once the number parses; a parse error
 * keeps the dialog open, and otherwise OK always closes it.
 */
using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Sets a clerk name and PIN.
    /// </summary>
    public class PenztarosSetup : Form
    {
        public Tuple<int, string> valasz;

        public PenztarosSetup()
        {
            TextBox szam = Dialogs.Field(this, "Pénztáros száma");
            TextBox nev = Dialogs.Field(this, "Név");
            TextBox pin = Dialogs.Field(this, "PIN");
            Dialogs.Buttons(this, "Pénztáros beállítása", () =>
            {
                if (!Dialogs.Number(szam, out int n))
                    return false;
                // Name and PIN are sent as typed, with no length or format check here.
                valasz = NR330.SetClerk(n, nev.Text, pin.Text);
                return true;
            });
        }
    }
}
