/*
 * Edits one PLU or department record through up to fourteen indexed text boxes that mirror the
 * parameters of GetPLU_bynum and GetDepartment. Beolvas fills the boxes from the register, and Ok
 * parses them back and sends them with the matching set call. The array index, the cimkek label
 * and the parameter position must stay aligned. The record is read once when the form is built,
 * and subclasses can hook both steps.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Programs one PLU (plu) or department: the number and the record fields, prefilled from the
    /// record read first. Beolvasás reads the record whose number is in the box.
    /// </summary>
    public class SetDeptFrm : Form
    {
        // Field order of GetPLU_bynum; a department has neither the name (0) nor the link (12, 13).
        static readonly string[] cimkek = { "PLU név", "Ár", "Osztály név", "Adótábla (ár)", "Adótábla (súlyos)",
            "Adótábla (tranzakció tiltás)", "Adótábla (negatív tiltás)", "Adótábla (hozzáadás tiltás)", "Súlyos",
            "Tranzakció tiltás", "Negatív tiltás", "Hozzáadás tiltás", "Kapcsolt szám", "Kapcsolt PLU" };

        public Tuple<int, string> valasz;
        protected TextBox szam;
        /// <summary>
        /// Index i holds field i of the PLU layout; the slots a department does not use stay null,
        /// and Beolvas and Ok skip them.
        /// </summary>
        protected TextBox[] t = new TextBox[14];
        bool plu;

        /// <summary>
        /// Indices 1 and 8 through 12 are integers: field 8 (Súlyos) is parsed as a number, while
        /// field 2 is passed as text.
        /// </summary>
        static bool Egesz(int i) { return i == 1 || i >= 8 && i <= 12; }

        public SetDeptFrm(bool plu) : this(plu, 1) { }

        protected SetDeptFrm(bool plu, int n)
        {
            this.plu = plu;
            szam = Dialogs.Field(this, plu ? "PLU szám" : "Osztály szám", n.ToString());
            // A department uses indices 1 to 11 and a PLU uses 0 to 13, so for a department slots
            // 0, 12 and 13 stay null.
            for (int i = plu ? 0 : 1; i < (plu ? 14 : 12); i++)
                t[i] = Dialogs.Field(this, cimkek[i]);
            Dialogs.Button(this, "Beolvasás", (s, e) =>
            {
                // Beolvas returns true whenever the number parses, so this box shows only a
                // register error; a bad number was already reported by Number.
                if (Beolvas() && valasz.Item1 != 0)
                    MessageBox.Show(valasz.Item2, Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            });
            Dialogs.Buttons(this, plu ? "PLU programozás" : "Osztály programozás", Ok);
            // Prefills the fields on open; a failed read leaves them empty and shows no message.
            Beolvas();
        }

        /// <summary>
        /// Reads the record into the fields; false if the number does not parse.
        /// </summary>
        protected virtual bool Beolvas()
        {
            int n;
            if (!Dialogs.Number(szam, out n))
                return false;
            StringBuilder[] s = new StringBuilder[14];
            int[] v = new int[14];
            for (int i = 0; i < 14; i++)
                s[i] = new StringBuilder();
            valasz = plu ? NR330.GetPLU_bynum(n, s[0], ref v[1], s[2], s[3], s[4], s[5], s[6], s[7], ref v[8], ref v[9], ref v[10], ref v[11], ref v[12], s[13])
                : NR330.GetDepartment(n, ref v[1], s[2], s[3], s[4], s[5], s[6], s[7], ref v[8], ref v[9], ref v[10], ref v[11]);
            // On an error answer the boxes are left as they were.
            if (valasz.Item1 == 0)
                for (int i = 0; i < 14; i++)
                    if (t[i] != null)
                        t[i].Text = Egesz(i) ? v[i].ToString() : s[i].ToString();
            return true;
        }

        protected virtual bool Ok()
        {
            int n;
            int[] v = new int[14];
            if (!Dialogs.Number(szam, out n))
                return false;
            for (int i = 0; i < 14; i++)
                if (t[i] != null && Egesz(i) && !Dialogs.Number(t[i], out v[i]))
                    return false;
            // Null slots become empty strings, so every text parameter gets a non-null value.
            string[] s = Array.ConvertAll(t, b => b == null ? "" : b.Text);
            valasz = plu ? NR330.SetPLU_bynum(n, s[0], v[1], s[2], s[3], s[4], s[5], s[6], s[7], v[8], v[9], v[10], v[11], v[12], s[13])
                : NR330.SetDepartment_bynum(n, v[1], s[2], s[3], s[4], s[5], s[6], s[7], v[8], v[9], v[10], v[11]);
            return true;
        }
    }
}
