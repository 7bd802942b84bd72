/*
 * Reads the status once when the dialog is built and shows it read-only; OK only closes, so a
 * fresh reading needs a new dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Shows the status read when the dialog opens.
    /// </summary>
    public class StatusLekerdezes : Form
    {
        public Tuple<int, string> valasz;

        public StatusLekerdezes()
        {
            StringBuilder status = new StringBuilder(1024);
            valasz = NR330.GetStatus(status);
            Dialogs.Field(this, "Státusz", status.ToString(), true).ReadOnly = true;
            Dialogs.Buttons(this, "Státusz lekérdezése", () => true);
        }
    }
}
