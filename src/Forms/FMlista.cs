/*
 * Asks for two Z report numbers and, once both parse, requests the fiscal memory list for that
 * range, leaving the answer in valasz.
 */
using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Lists the fiscal memory for a Z report range.
    /// </summary>
    public class FMlista : Form
    {
        public Tuple<int, string> valasz;

        public FMlista()
        {
            TextBox tol = Dialogs.Field(this, "Z számtól");
            TextBox ig = Dialogs.Field(this, "Z számig");
            Dialogs.Buttons(this, "FM lista", () =>
            {
                // A box that fails to parse shows an error and keeps the dialog open; the second
                // box is checked only if the first one parses.
                if (!Dialogs.Number(tol, out int a) || !Dialogs.Number(ig, out int b))
                    return false;
                valasz = NR330.FMList(a, b);
                return true;
            });
        }
    }
}
