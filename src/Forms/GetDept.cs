/*
 * Shows one department read-only: a number box and eleven read-only fields, which GetDepartment
 * fills each time Beolvasás or OK is pressed. The eleven labels are paired by index with the
 * values array built after the call, so the two lists must keep the same order.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Reads a department with all its fields. OK reads the number in the box.
    /// </summary>
    public class GetDept : Form
    {
        public Tuple<int, string> valasz;

        public GetDept()
        {
            TextBox szam = Dialogs.Field(this, "Gyűjtő száma", "1");
            TextBox[] f = Array.ConvertAll(new[] { "Ár", "Név", "Adótábla: ár", "Adótábla: súly", "Adótábla: tranzakció",
                "Adótábla: negatív", "Adótábla: hozzáadás", "Súly", "Tiltott tranzakció", "Tiltott negatív", "Tiltott hozzáadás" },
                c => { TextBox b = Dialogs.Field(this, c); b.ReadOnly = true; return b; });
            Dialogs.Query(this, szam, "Gyűjtő lekérdezése", n =>
            {
                int ar = 0, suly = 0, tr = 0, neg = 0, hozz = 0;
                // Six buffers take the six text outputs that lie between the price and the weight
                // value.
                StringBuilder[] t = new StringBuilder[6];
                for (int i = 0; i < t.Length; i++)
                    t[i] = new StringBuilder(256);
                valasz = NR330.GetDepartment(n, ref ar, t[0], t[1], t[2], t[3], t[4], t[5], ref suly, ref tr, ref neg, ref hozz);
                // The fields are overwritten even when valasz reports an error, so they then show
                // whatever the call left in the buffers and integers.
                object[] v = { ar, t[0], t[1], t[2], t[3], t[4], t[5], suly, tr, neg, hozz };
                for (int i = 0; i < v.Length; i++)
                    f[i].Text = v[i].ToString();
            });
        }
    }
}
