using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Shows the header and footer lines read when the dialog opens.
    /// </summary>
    public class getfejlec : Form
    {
        public Tuple<int, string> valasz;

        public getfejlec()
        {
            StringBuilder sorok = new StringBuilder(1024);
            valasz = NR330.GetHeader(sorok);
            Dialogs.Field(this, "Fejléc és lábléc", sorok.ToString(), true).ReadOnly = true;
            Dialogs.Buttons(this, "Fejléc és lábléc lekérdezése", () => true);
        }
    }
}
