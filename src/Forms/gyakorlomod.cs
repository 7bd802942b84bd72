/*
 * Sends the checkbox state to PracticeMode on OK and always closes; the box starts unchecked and
 * is not read from the register.
 */
using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Switches practice mode on or off.
    /// </summary>
    public class gyakorlomod : Form
    {
        public Tuple<int, string> valasz;

        public gyakorlomod()
        {
            CheckBox be = new CheckBox { Text = "Gyakorló üzemmód be", Left = 170, Top = 12, Width = 250 };
            Controls.Add(be);
            Dialogs.Buttons(this, "Gyakorló üzemmód", () => { valasz = NR330.PracticeMode(be.Checked); return true; });
        }
    }
}
