/*
 * Takes a numeric service id and a description and calls ServiceActivity once the id parses,
 * storing the answer in valasz.
 */
using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Records a service activity.
    /// </summary>
    public class SzervizesTevekenyseg : Form
    {
        public Tuple<int, string> valasz;

        public SzervizesTevekenyseg()
        {
            TextBox azon = Dialogs.Field(this, "Szerviz azonosító");
            TextBox leiras = Dialogs.Field(this, "Leírás");
            Dialogs.Buttons(this, "Szervizes tevékenység", () =>
            {
                // An id that is not a whole number shows an error and keeps the dialog open.
                if (!Dialogs.Number(azon, out int n))
                    return false;
                valasz = NR330.ServiceActivity(n, leiras.Text);
                return true;
            });
        }
    }
}
