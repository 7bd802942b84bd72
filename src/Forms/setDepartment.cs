using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Department dept's fields, read first; OK sends them. utolsosor is the last call's result and
    /// utolsosortoutput the record as a "setdepartment_bynum;…" line. The plu number is not used.
    /// </summary>
    public class setDepartment : SetDeptFrm
    {
        public Tuple<int, string> utolsosor, utolsosortoutput;

        public setDepartment(int plu, int dept) : base(false, dept) { }

        void Sor()
        {
            utolsosor = valasz;
            string sor = "setdepartment_bynum;" + szam.Text + ";";
            for (int i = 1; i < 12; i++)
                sor += t[i].Text + ";";
            utolsosortoutput = Tuple.Create(0, sor);
        }

        protected override bool Beolvas()
        {
            bool ok = base.Beolvas();
            Sor();
            return ok;
        }

        protected override bool Ok()
        {
            if (!base.Ok())
                return false;
            Sor();
            return true;
        }
    }
}
