/*
 * A single-field dialog that sends the trimmed text to SetMAC on OK and always closes, leaving the
 * answer in valasz.
 */
using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Sets the MAC address (XX:XX:XX:XX:XX:XX).
    /// </summary>
    public class MAC_Printer : Form
    {
        public Tuple<int, string> valasz;

        public MAC_Printer()
        {
            TextBox mac = Dialogs.Field(this, "MAC cím");
            Dialogs.Buttons(this, "MAC cím betöltése", () => { valasz = NR330.SetMAC(mac.Text.Trim()); return true; });
        }
    }
}
