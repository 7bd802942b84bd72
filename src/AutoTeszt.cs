using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace service
{
    /// <summary>
    /// Sends a saved file to the register: each line is "command;arg;arg;…;" as the save handler
    /// of the main window writes it.
    /// </summary>
    public static class AutoTeszt
    {
        /// <summary>
        /// A line with an unknown command, a bad number or an error answer is listed as failed,
        /// and the run goes on with the next line.
        /// </summary>
        public static void OpenTesztFile(ref Label lbFolyamat)
        {
            OpenFileDialog megnyifajl = new OpenFileDialog();
            megnyifajl.Filter = "CSV (*.csv)|*.csv|*.*|*.*";
            if (megnyifajl.ShowDialog() != DialogResult.OK)
                return;

            string[] sorok = File.ReadAllLines(megnyifajl.FileName);
            List<string> hibak = new List<string>();
            int futott = 0;
            lbFolyamat.Visible = true;
            for (int i = 0; i < sorok.Length; i++)
            {
                lbFolyamat.Text = (i + 1) + "/" + sorok.Length;
                Application.DoEvents();
                if (sorok[i].Trim() == "")
                    continue;
                futott++;
                Tuple<int, string> ret;
                try
                {
                    ret = Parancs(sorok[i].Split(';'));
                }
                catch (Exception ex)
                {
                    ret = new Tuple<int, string>(-1, ex.Message);
                }
                if (ret.Item1 != 0)
                    hibak.Add((i + 1) + ": " + sorok[i] + " - " + ret.Item2);
            }
            lbFolyamat.Visible = false;
            MessageBox.Show(Languages.GetString("AutoTeszt_Mess_Lines") + ": " + futott + "\n" + Languages.GetString("AutoTeszt_Mess_Failed") + ": " + hibak.Count + "\n" + string.Join("\n", hibak), Languages.GetString("Mess_Done"));
        }

        /// <summary>
        /// The columns follow the record fields in the order the save handler writes them.
        /// </summary>
        static Tuple<int, string> Parancs(string[] m)
        {
            Func<int, int> n = i => int.Parse(m[i]);
            switch (m[0])
            {
                case "setdepartment_bynum":
                    return NR330.SetDepartment_bynum(n(1), n(2), m[3], m[4], m[5], m[6], m[7], m[8], n(9), n(10), n(11), n(12));
                case "setplu_bynum":
                    return NR330.SetPLU_bynum(n(1), m[2], n(3), m[4], m[5], m[6], m[7], m[8], m[9], n(10), n(11), n(12), n(13), n(14), m[15]);
                case "setpaymentmedia_bynum":
                    return NR330.SetPaymentMedia(n(1), n(2), n(3), m[4], m[5], m[6], m[7]);
                default:
                    return new Tuple<int, string>(-1, Languages.GetString("AutoTeszt_Mess_UnknownCommand") + ": " + m[0]);
            }
        }
    }
}
