/*
 * Edits one payment medium. Beolvas reads it into the boxes, and OK parses the number and the two
 * integer flags before calling SetPaymentMedia with the four texts. Because the number box starts
 * at 1, medium 1 is read when the form opens.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Programs one payment medium, prefilled from medium 1. Beolvasás reads the medium in the box.
    /// </summary>
    public class setvaluta : Form
    {
        public Tuple<int, string> valasz;
        /// <summary>
        /// These fields are shared by the constructor's handlers and Beolvas, so both work on the
        /// same boxes.
        /// </summary>
        TextBox szam, f1024, nyitott, f287, nev, arfolyam, ertek;

        public setvaluta()
        {
            szam = Dialogs.Field(this, "Fizetőeszköz szám", "1");
            f1024 = Dialogs.Field(this, "1024-es jelző");
            nyitott = Dialogs.Field(this, "Nyitott");
            f287 = Dialogs.Field(this, "287-es jelző");
            nev = Dialogs.Field(this, "Név");
            arfolyam = Dialogs.Field(this, "Árfolyam");
            ertek = Dialogs.Field(this, "Érték");
            Dialogs.Button(this, "Beolvasás", (s, e) =>
            {
                // Beolvas returns true whenever the number parses, so this box shows only register
                // errors.
                if (Beolvas() && valasz.Item1 != 0)
                    MessageBox.Show(valasz.Item2, Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            });
            Dialogs.Buttons(this, "Fizetőeszköz programozás", () =>
            {
                int n, f, o;
                // If any of the three fails to parse, nothing is sent and the dialog stays open;
                // the later boxes are then not checked.
                if (!Dialogs.Number(szam, out n) || !Dialogs.Number(f1024, out f) || !Dialogs.Number(nyitott, out o))
                    return false;
                valasz = NR330.SetPaymentMedia(n, f, o, f287.Text, nev.Text, arfolyam.Text, ertek.Text);
                return true;
            });
            Beolvas();
        }

        bool Beolvas()
        {
            int n, f = 0, o = 0;
            if (!Dialogs.Number(szam, out n))
                return false;
            StringBuilder a = new StringBuilder(), b = new StringBuilder(), c = new StringBuilder(), d = new StringBuilder();
            valasz = NR330.GetPaymentMedia(n, ref f, ref o, a, b, c, d);
            // On an error answer the boxes keep their previous text.
            if (valasz.Item1 == 0)
            {
                f1024.Text = f.ToString();
                nyitott.Text = o.ToString();
                f287.Text = a.ToString();
                nev.Text = b.ToString();
                arfolyam.Text = c.ToString();
                ertek.Text = d.ToString();
            }
            return true;
        }
    }
}
