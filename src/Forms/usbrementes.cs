using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Starts saving the journal files of a Z report range to USB.
    /// </summary>
    public class usbrementes : Form
    {
        public Tuple<int, string> valasz;

        public usbrementes()
        {
            TextBox tol = Dialogs.Field(this, "Z számtól");
            TextBox ig = Dialogs.Field(this, "Z számig");
            Dialogs.Buttons(this, "AEE naplófájlok mentése USB-re", () =>
            {
                if (!Dialogs.Number(tol, out int a) || !Dialogs.Number(ig, out int b))
                    return false;
                valasz = NR330.XML2USB_start(a, b);
                return true;
            });
        }
    }
}
