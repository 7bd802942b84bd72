/*
 * Menu and button handlers of the Teszt form that drive a cash register through the NR330 wrapper,
 * along with form setup and CSV export. Most handlers either call one NR330 method or open a
 * dialog. They then pass the returned (code, message) tuple, or the dialog's valasz, to Log, and
 * show the returned data only when the code is 0. Slow device calls run on a worker thread that
 * writes the form's shared ret field. Meanwhile the clicking handler pumps messages and steps
 * progressBar1 every 100 ms, then logs ret once the thread has ended. Teszt_Load picks the
 * language and hides features per LangVer, and the save-all handler reads device records in a
 * user-chosen range and writes one semicolon-separated line per record to a file.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using service.Forms;
using System.Reflection;
using System.Threading;
using System.Resources;

namespace service.Forms
{
    public partial class Teszt : Form
    {
        #region teszt
        
        private void utolsóHibakódTörléseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tuple is logged as it comes back; nothing is shown to the user even when the
            // code is nonzero.
            Log(NR330.ClrLastError());
        }

        private void aPSzámToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StringBuilder number = new StringBuilder(2000);

            // GetAPnum fills number from the device's data table; the second argument does not
            // change which call is made.
            Tuple<int, string> ret = GetAPnum(number,1);
            Log(ret);

            // Log has already recorded the tuple, so the message box is only an extra display on
            // success; nonzero codes are visible only in the log.
            if (ret.Item1 == 0)
            {
                MessageBox.Show(Languages.GetString("Main_Mess_MachineNumber") + ": " + number, Languages.GetString("Main_Mess_MachineNumber"), MessageBoxButtons.OK);

            }
        }

        private void adószámToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StringBuilder number = new StringBuilder(1024);
            // The tax number is written into the caller's builder, which must exist before the
            // call so the wrapper can fill it.
            Tuple<int, string> ret= NR330.GetTPID(0, number, 1);
            Log(ret);
            
            if (ret.Item1 == 0)
            {
                MessageBox.Show(Languages.GetString("Main_Mess_TaxNumber") + ": " + number, Languages.GetString("Main_Mess_TaxNumber"), MessageBoxButtons.OK);
            }
        }

        private void fejlécLáblécToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            getfejlec z = new getfejlec();
            z.ShowDialog();
            // valasz is logged however the dialog was closed, unlike the payment media and system
            // option handlers, which log only on OK.
            Log(z.valasz);
        }

        private void áFAAdatokToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StringBuilder data = new StringBuilder(1024);
            // This assigns the form's shared ret field rather than a local, so the tuple stays
            // readable by later code until the next call overwrites it.
            ret= NR330.GetVat(data);

            Log(ret);
            if (ret.Item1 == 0)
            {
                MessageBox.Show(Languages.GetString("Main_Mess_VatData") + ":\n" + data, Languages.GetString("Main_Mess_VatData"), MessageBoxButtons.OK);
            }
        }

        private void autoÁFAAdatokToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StringBuilder start_time = new StringBuilder();
            StringBuilder data = new StringBuilder();

            // Both builders start with default capacity, unlike the other handlers, which size
            // theirs before the call.
            Tuple<int, string> ret = NR330.GetAutoVat(start_time, data); 

            Log(ret);
            if (ret.Item1 == 0)
            {
                // The message lists the changing date first and the auto VAT data below it,
                // separated by a blank line.
                MessageBox.Show(Languages.GetString("Main_Mess_ChangingDate") + ":\n" + start_time + "\n\n" + Languages.GetString("Main_Mess_AutoVATData") + ":\n" + data, Languages.GetString("Main_Mess_AutoVATData"), MessageBoxButtons.OK );
            }
        }

        private void euróDátumokToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
            StringBuilder start_time = new StringBuilder();
            StringBuilder change_time = new StringBuilder();
            StringBuilder date_of_termination = new StringBuilder();
            StringBuilder euro_rate = new StringBuilder();

            // All four dates and the rate come back through the builders in one call; they are
            // shown only if the code is 0.
            ret = NR330.GetEuroSwitchDate(start_time, change_time, date_of_termination, euro_rate);
            Log(ret);

            if (ret.Item1 == 0)
            {
                MessageBox.Show(Languages.GetString("Main_Mess_PrepStartDate") + ": " + start_time + "\n" + Languages.GetString("Main_Mess_EuroChangingDate") + ": " + change_time + "\n" + Languages.GetString("Main_Mess_TerminationDate") + ": " + date_of_termination + "\n" + Languages.GetString("Main_Mess_Rate") + ": " + euro_rate, Languages.GetString("Main_Mess_EuroModeDates"), MessageBoxButtons.OK);
            }
        }

        private void pénzeszközökToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            getvaluta z = new getvaluta();
            
            z.ShowDialog();

            // Only an OK close logs the dialog's valasz, so cancelling leaves the log unchanged.
            if (z.DialogResult == DialogResult.OK)
            {
                Log(z.valasz);
            }
        }

        private void státuszToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StatusLekerdezes sl = new StatusLekerdezes();
            sl.ShowDialog();
            Log(sl.valasz);
        }

        private void adattáblaToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // The worker thread runs ShowDataTableQuery, so the dialog is created and shown on
            // that thread, not on the UI thread.
            Thread thread = new Thread(ShowDataTableQuery);
            thread.Start();
            // The click handler does not return until the worker ends; DoEvents keeps the form
            // repainting and responding while progressBar1 advances one step every 100 ms.
            while (thread.IsAlive)
            {
                Application.DoEvents();
                progressBar1.PerformStep();

                Thread.Sleep(100);
            }

            // The bar is reset so the next long-running command starts from empty.
            progressBar1.Value = 0;
                   
        }

        public void ShowDataTableQuery()
        {
            AdattablaLekerdezes a1 = new AdattablaLekerdezes();
            a1.ShowDialog();
        }

        private void rendszeropciókToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            getsysopt g = new getsysopt();

            g.ShowDialog();

            if (g.DialogResult == DialogResult.OK)
            {
                Log(g.valasz);
            }
        }

        private void dátumÉsIdőToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StringBuilder date = new StringBuilder(1024);
            Tuple<int, string> ret = NR330.GetDateTime(date);
            Log(ret);
            if (ret.Item1 == 0)
            {
                MessageBox.Show(Languages.GetString("Main_Mess_DateTime") + ": " + date, Languages.GetString("Main_Mess_DateTime"), MessageBoxButtons.OK);
            }
        }

        private void utolsóHibaKódjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder ecrcode = new StringBuilder(1024);
            StringBuilder desc = new StringBuilder(1024);
            // Both the device's error code and its description text come back through the two
            // builders.
            Tuple<int, string> ret= NR330.GetLastError(ecrcode, desc);
            Log(ret);
            if (ret.Item1 == 0)
            {
                // Shows the code in parentheses before the text, in the form "(code) description".
                MessageBox.Show("(" + ecrcode + ") " + desc);
            }
        }
        #endregion
        #region Jelentés

        private void napzárásToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Day close runs on a worker so the UI thread can keep pumping messages; RunDayClose
            // stores the result in ret, which is logged only after IsAlive turns false.
            Thread thread = new Thread(RunDayClose);
            thread.Start();
            while (thread.IsAlive)
            {
                Application.DoEvents();
                progressBar1.PerformStep();

                Thread.Sleep(100);
            }

            progressBar1.Value = 0;
            // ret is read here only after the loop, so the worker's write has finished before it
            // is logged.
            Log(ret);
        }
        
        public void RunDayClose()
        {
            // Runs on the worker thread; the tuple is handed back only through the shared ret
            // field.
            ret = NR330.DayClose();
        }
        
        private void pénztárjelentésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same worker-and-pump pattern as the day close, with the X report result stored in
            // ret by RunXReport.
            Thread thread = new Thread(RunXReport);
            thread.Start();
            while (thread.IsAlive)
            {
                Application.DoEvents();
                progressBar1.PerformStep();

                Thread.Sleep(100);
            }

            progressBar1.Value = 0;
            Log(ret);             
        }

        public void RunXReport()
        {
            // Runs on the worker thread and leaves its result in ret for the clicking handler to
            // log.
            ret = NR330.XReport();
        }
        
        #endregion
        #region preview
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Dots are turned into commas before decimal.Parse, so "2.5" becomes "2,5" and is
                // read as 2.5 under a culture whose decimal separator is the comma; text that will
                // not parse, including an empty box, ends in the catch.
                decimal dec = decimal.Parse(_txtQuantity.Text.Replace('.', ','));

                // Checking the box forces the quantity negative and unchecking forces it positive;
                // a value already of the right sign, or zero, is left as typed. For example, 3
                // with the box checked becomes -3.
                if (checkBox1.Checked)
                {
                    if (dec > 0)
                        _txtQuantity.Text = decimal.Negate(dec).ToString();
                }
                else
                {
                    if (dec < 0)
                        _txtQuantity.Text = decimal.Negate(dec).ToString();
                }
            }
            catch
            {
                // Any parse failure only shows this message; the quantity text and the check state
                // are left as they are.
                MessageBox.Show(Languages.GetString("Main_Mess_QuantityNotValid"), Languages.GetString("Mess_Error"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
                return;
            }
        }
        #endregion
        #region Beállítások

        private void kapcsolódásAzECRhezToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PortSelect p1 = new PortSelect();
            p1.ShowDialog();

            // The connection check runs only after an OK close of the port dialog; cancelling
            // skips the check and the log.
            if (p1.DialogResult == DialogResult.OK)
            {
                Thread thread = new Thread(CheckConnection);
                thread.Start();
                while (thread.IsAlive)
                {
                    Application.DoEvents();
                    progressBar1.PerformStep();
                    
                    Thread.Sleep(100);
                }

                progressBar1.Value = 0;
                Log(ret);
            }
            
            // The label takes the dialog's selectedport whether or not the dialog was confirmed.
            label10.Text = p1.selectedport;
        }

        public void CheckConnection()
        {
            StringBuilder status = new StringBuilder(500);
            // The status is read only as a connection probe; the status text in the builder is not
            // used afterwards.
            ret = NR330.GetStatus(status);

            // A positive code counts as not connected and returns before decs is set; zero or a
            // negative code falls through.
            if (ret.Item1 > 0)
            {
                MessageBox.Show(Languages.GetString("Main_Mess_EcrNotConnected"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK,MessageBoxIcon.Hand);
                return;
            }
            // decs is set to 2 only after a successful status read.
            decs = 2;
        }

        #endregion
        #region kiir
        private void eCRRegiszterekNyomtatásaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Register printing uses the same worker thread and 100 ms pump loop; RunRegisterPrint
            // leaves its tuple in ret.
            Thread thread = new Thread(RunRegisterPrint);
            thread.Start();
            while (thread.IsAlive)
            {
                Application.DoEvents();
                progressBar1.PerformStep();

                Thread.Sleep(100);
            }

            progressBar1.Value = 0;
            Log(ret);
        }

        public void RunRegisterPrint()
        {
            // Runs on the worker thread; the clicking handler logs ret after the thread ends.
            ret = NR330.RegisterPrint();
        }

        private void névjegyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Nevjegy n1 = new Nevjegy();
            n1.ShowDialog();
        }

        private void súgóToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The relative path is resolved against the process's current working directory, so
            // the help opens only when help.txt is found there.
            if (File.Exists("help.txt"))
                Help.ShowHelp(this, "help.txt");
            else
            {
                MessageBox.Show(Languages.GetString("Main_Mess_NoFile"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
        #region Pénztáros
        private void pénztárgépBlokkolásaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The device block command is sent directly, and its tuple is logged without any other
            // display.
            Log(NR330.Block());
        }

        private void bekijelentekzésToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Penztaros p = new Penztaros();
            p.ShowDialog();

            // As with the other setup dialogs, valasz is logged only when the dialog closes with
            // OK.
            if (p.DialogResult == DialogResult.OK)
            {
                Log(p.valasz);
            }
        }

        private void kijelentkezésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The logout result goes straight to the log; no dialog is involved.
            Log(NR330.ClerkLogout());
        }

        private void beállításokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PenztarosSetup p = new PenztarosSetup();
            p.ShowDialog();

            if (p.DialogResult == DialogResult.OK)
            {
                Log(p.valasz);
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The text box contents are sent as they are, with no check for empty input.
            Log(NR330.SetIdentification(textBox5.Text));
        }

        #endregion
        #region progextra

        private void fMListaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog's valasz is logged only after an OK close.
            FMlista p = new FMlista();
            p.ShowDialog();

            if (p.DialogResult == DialogResult.OK)
            {
                Log(p.valasz);
            }
        }

        private void departmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The department query dialog is logged only on OK, like the other dialog handlers in
            // this file.
            GetDept gd = new GetDept();
            gd.ShowDialog();

            if (gd.DialogResult == DialogResult.OK)
            {
                Log(gd.valasz);
            }
        }
        #endregion
        #region retrieving
        private void regiszterekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The register query dialog is shown without any logging afterwards.
            RegiszterekLekerdezes rl = new RegiszterekLekerdezes();
            rl.ShowDialog();
        }

        private void getSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The clerk setup query result is logged only when the dialog returns OK.
            getclerk gc = new getclerk();
            gc.ShowDialog();

            if (gc.DialogResult == DialogResult.OK)
            {
                Log(gc.valasz);
            }
        }
        #endregion
        #region ost
        private void button11_Click(object sender, EventArgs e)
        {
                int payment;
                // The payment amount must parse as a whole int; text such as "12.5" or an empty
                // box shows the error instead of calling the device.
                if (int.TryParse(textBox11.Text, out payment))
                {
                    // The text in textBox3 goes to the device together with the parsed amount.
                    Log(NR330.CashDeclaration(textBox3.Text, payment));
                }
                else
                {
                    MessageBox.Show(Languages.GetString("Main_Mess_PaymentNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
        }

        #endregion
        #region preview
        private void rBtnDept_CheckedChanged(object sender, EventArgs e)
        {
            // The label text comes from the localized strings, while the button caption is a fixed
            // English text that names the selected mode.
            if (rBtnDept.Checked)
            {
                lbDeptPlu.Text = Languages.GetString("Main_Mess_Dept") + ":";
                _returnGoods.Text = "Sell (DEPT)";
            }
            else
            {
                lbDeptPlu.Text = Languages.GetString("Main_Mess_PLU")+":";
                _returnGoods.Text = "Sell (PLU)";
            }

        }
        #endregion

        private void button12_Click(object sender, EventArgs e)
        {
            // This button and button13 differ only in the argument passed, 1 here and 0 there.
            Log(NR330.ReportDrawerDetermination(1));
        }

        private void button13_Click(object sender, EventArgs e)
        {
            Log(NR330.ReportDrawerDetermination(0));
        }

        private void pLUToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Sets the menu and label texts from the resource set named after lang, using the culture
        /// made from lang.
        /// </summary>
        private void LoadLanguage(string lang)
        {

            // The resource base name is built before the "cz" to "cs" mapping, so resources are
            // looked up as Lang.cz while the culture is cs.
            ResourceManager rm = new ResourceManager("service.Resources.Lang." + lang, typeof(Teszt).Assembly);
            if (lang == "cz")
            {
                lang = "cs";
            }
            // CreateSpecificCulture turns the neutral "cs" into a specific culture; each GetString
            // below resolves its key through ResourceManager's fallback for that culture.
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture(lang);

            // --- items ---
            tesztToolStripMenuItem.Text = rm.GetString("M_Service_Main", ci);
            kapcsolódásAzECRhezToolStripMenuItem.Text = rm.GetString("M_Service_Connect", ci);
            gyakorlóÜzemmódToolStripMenuItem.Text = rm.GetString("M_Service_Practice", ci);
            pénztárgépBlokkolásaToolStripMenuItem.Text = rm.GetString("M_Service_Block", ci);
            alaphelyzetbeÁllitásToolStripMenuItem.Text = rm.GetString("M_Service_Unblock", ci);
            eCRInformációkNyomtatásaToolStripMenuItem.Text = rm.GetString("M_Service_PrintVer", ci);
            loadCertificateToolStripMenuItem.Text = rm.GetString("M_Service_LoadCert", ci);

            pénztárosToolStripMenuItem.Text = rm.GetString("M_Cashier_Main", ci);
            bekijelentekzésToolStripMenuItem.Text = rm.GetString("M_Cashier_LogIn", ci);
            kijelentkezésToolStripMenuItem.Text = rm.GetString("M_Cashier_LogOut", ci);
            beállításokToolStripMenuItem.Text = rm.GetString("M_Cashier_Setup", ci);
            getSetupToolStripMenuItem.Text = rm.GetString("M_Cashier_GetSetup", ci);

            programozásToolStripMenuItem.Text = rm.GetString("M_Programming_Main", ci);
            aPSzámToolStripMenuItem.Text = rm.GetString("M_Programming_MachineNumber", ci);
            adószámToolStripMenuItem.Text = rm.GetString("M_Programming_TaxNumber", ci);
            fejlécLáblécToolStripMenuItem.Text = rm.GetString("M_Programming_HeaderFooter", ci);
            áFAAdatokToolStripMenuItem.Text = rm.GetString("M_Programming_VatData", ci);
            autoÁFAAdatokToolStripMenuItem.Text = rm.GetString("M_Programming_AutoVatData", ci);
            pénzeszközökToolStripMenuItem.Text = rm.GetString("M_Programming_PaymentType", ci);

            programmingToolStripMenuItem1.Text = rm.GetString("M_Programming_Main", ci);
            saveAllToFileToolStripMenuItem.Text = rm.GetString("M_Programming_PaymentType_SaveAllToFile", ci);
            loadFileToECRToolStripMenuItem.Text = rm.GetString("M_Programming_PaymentType_LoadFileToEcr", ci);
             
            adattáblaToolStripMenuItem.Text = rm.GetString("M_Programming_DataTable", ci);
            rendszeropciókToolStripMenuItem.Text = rm.GetString("M_Programming_SystemOption", ci);
            dátumÉsIdőToolStripMenuItem.Text = rm.GetString("M_Programming_DateAndTime", ci);
            utolsóHibakódTörléseToolStripMenuItem.Text = rm.GetString("M_Programming_ClearLastError", ci);
            setDepartmentToolStripMenuItem.Text = rm.GetString("M_Programming_Department", ci);
            
            programmingToolStripMenuItem2.Text = rm.GetString("M_Programming_Main", ci);
            saveAllDeptToFileToolStripMenuItem1.Text = rm.GetString("M_Programming_Department_SaveAllToFile", ci);
            loadFileToECRToolStripMenuItem1.Text = rm.GetString("M_Programming_Department_LoadFileToEcr", ci);
            deptX1ToolStripMenuItem.Text = rm.GetString("M_Programming_Department_DeptX1", ci);
            deptX2ToolStripMenuItem.Text = rm.GetString("M_Programming_Department_DeptX2", ci);

            // The PLU item and the three Programming parents reuse texts from the same resource
            // set, and each parent takes the shared M_Programming_Main key.
            pLUToolStripMenuItem.Text = rm.GetString("M_Programming_PLU", ci);

            programmingToolStripMenuItem.Text = rm.GetString("M_Programming_Main", ci);
            saveAllPLUToolStripMenuItem.Text = rm.GetString("M_Programming_PLU_SaveAllToFile", ci);
            loadAllToolStripMenuItem.Text = rm.GetString("M_Programming_PLU_LoadFileToEcr", ci);
            deletePLUToolStripMenuItem.Text = rm.GetString("M_Programming_PLU_DeleteAllPlu", ci);
            pLUX1ToolStripMenuItem.Text = rm.GetString("M_Programming_PLU_PLUX1", ci);
            pLUX2ToolStripMenuItem.Text = rm.GetString("M_Programming_PLU_PLUX2", ci);
            pLUZ1ToolStripMenuItem.Text = rm.GetString("M_Programming_PLU_PLUZ1", ci);
            pLUZ2ToolStripMenuItem.Text = rm.GetString("M_Programming_PLU_PLUZ2", ci);
             
            lekérdezésToolStripMenuItem.Text = rm.GetString("M_Retrieving_Main", ci);
            aPSzámToolStripMenuItem1.Text = rm.GetString("M_Retrieving_MachineNumber", ci);
            státuszToolStripMenuItem.Text = rm.GetString("M_Retrieving_EcrStatus", ci);
            regiszterekToolStripMenuItem.Text = rm.GetString("M_Retrieving_EcrRegister", ci);
            adattáblaToolStripMenuItem1.Text = rm.GetString("M_Retrieving_DataTable", ci);
            rendszeropciókToolStripMenuItem1.Text = rm.GetString("M_Retrieving_SystemOptions", ci);
            dátumÉsIdőToolStripMenuItem1.Text = rm.GetString("M_Retrieving_DateAndTime", ci);
            
            speciálisFunkciókToolStripMenuItem.Text = rm.GetString("M_Special_Main", ci);
            áFAÁtállásToolStripMenuItem.Text = rm.GetString("M_Special_VatChange", ci);
            fWCsereEngedélyezésToolStripMenuItem.Text = rm.GetString("M_Special_FirmwareUpgrade", ci);

            jelentésekToolStripMenuItem.Text = rm.GetString("M_Report_main", ci);
            napzárásToolStripMenuItem.Text = rm.GetString("M_Report_DayClose", ci);
            pénztárjelentésToolStripMenuItem.Text = rm.GetString("M_Report_XReport", ci);
            eCRRegiszterekNyomtatásaToolStripMenuItem1.Text = rm.GetString("M_Report_EcrRegisterPrint", ci);

            // --- Labels ---

            label10.Text = rm.GetString("PortSelect_Mess_NotConnected", ci);
            placeOfBusinessIDToolStripMenuItem.Text = rm.GetString("M_PlaceOfBusinessID", ci);
        }

        /// <summary>
        /// Hides the receipt, payment, report and other groups for every version, then hides the
        /// menu items that the given version does not support.
        /// </summary>
        private void DisableFiscalPrinterFunctions(LangVer ver)
        {
            gBOpenReceipt.Visible = false;
            _groupBoxItem.Visible = false;
            groupBox3.Visible = false;          // fizetés         
            gBCloseReceipt.Visible = false;     //bizonylat lezárás
            groupBox13.Visible = false;         //stornó
            groupBox4.Visible = false;          //kassza
            groupBox5.Visible = false;          //jelentések
            groupBox2.Visible = false;          //lekérdezések
            groupBox1.Visible = false;          //speciális funkciók
            groupBox9.Visible = false;
            groupBox10.Visible = false;
            speciálisFunkciókToolStripMenuItem.Visible = false;

            // The HU branch hides machine number, tax number, VAT, practice mode, clerk login and
            // logout, and certificate items, together with their separators.
            if (ver == LangVer.HU)
            {
                aPSzámToolStripMenuItem.Visible = false;
                adószámToolStripMenuItem.Visible = false;
                áFAAdatokToolStripMenuItem.Visible = false;
                megszemélyesitésToolStripMenuItem.Visible = false;
                gyakorlóÜzemmódToolStripMenuItem.Visible = false;
                szervizTevékenységToolStripMenuItem.Visible = false;

                bekijelentekzésToolStripMenuItem.Visible = false;
                kijelentkezésToolStripMenuItem.Visible = false;

                alaphelyzetbeÁllitásToolStripMenuItem.Visible = false;

                loadCertificateToolStripMenuItem.Visible = false;
                eCRInformációkNyomtatásaToolStripMenuItem.Visible = false;
        
                toolStripSeparator7.Visible = false;
                toolStripMenuItem1.Visible = false;
                toolStripSeparator1.Visible = false;

            }
            else if (ver == LangVer.CZ)
            {
                autoÁFAAdatokToolStripMenuItem.Visible = false;
                euróDátumokToolStripMenuItem.Visible = false;

                toolStripSeparator10.Visible = false;
                toolStripSeparator4.Visible = false;

                névjegyToolStripMenuItem.Visible = false;
                lekérdezésToolStripMenuItem.Visible = false;
                pénztárgépBlokkolásaToolStripMenuItem.Visible = false;

                pénztárosToolStripMenuItem.Visible = false;
                alaphelyzetbeÁllitásToolStripMenuItem.Visible = false;

                eCRRegiszterekNyomtatásaToolStripMenuItem1.Visible = false;
            }

            // These two items are hidden after the version branch, so every version loses them.
            autoTesztToolStripMenuItem.Visible = false;
            utolsóHibakódTörléseToolStripMenuItem.Visible = false;            
        }

       

        private void Teszt_Load(object sender, EventArgs e)
        {
            // The first value is replaced at once, so the title always ends in " CZ" here.
            string version = " HU";
            version = " CZ";

            // LoadLanguage sets the menu texts, Languages.SetLanguge sets the strings used by
            // message boxes, and the CZ hiding rules then run against those menus.
            LoadLanguage("cz");
            Languages.SetLanguge("cz");
            DisableFiscalPrinterFunctions(LangVer.CZ);
            // Appends the entry assembly's version and the version suffix to the form title.
            this.Text += " v" + Assembly.GetEntryAssembly().GetName().Version.ToString() + version;
        }

        private void programmingToolStripMenuItem_Click(object sender, EventArgs e)
        {
       
            // The form's valasz is logged however the dialog was closed.
            SetDeptFrm z = new SetDeptFrm(true);
            z.ShowDialog();
            Log(z.valasz);
        }

        /// <summary>
        /// Reads one department, or one PLU when plu is true, and joins its fields into a string
        /// with a trailing ";" after each field.
        /// </summary>
        private string GetDepartment(int dept, bool plu)
        {
            string data = string.Empty;
            string d = ";";
            Tuple<int, string> ret;
            // The capacities preset the buffer sizes the device wrapper writes into.
            StringBuilder DeptName = new StringBuilder(10);
            int price_dept = 0;
            int weight = 0;
            int notransaction = 0;
            int nonegativ = 0;
            int noaddition = 0;
            int linkedNumber = 0;

            StringBuilder taxTable_price = new StringBuilder(30);
            StringBuilder taxTable_weight = new StringBuilder(20);
            StringBuilder taxTable_notrans = new StringBuilder(20);
            StringBuilder taxTable_nonegativ = new StringBuilder(20);
            StringBuilder taxTable_noadd = new StringBuilder(20);
            StringBuilder PLUName = new StringBuilder(50);
            StringBuilder linkedPLU = new StringBuilder(50);

            if (!plu)
            {
                // The department call fills 11 values, which are the price, the name, five tax
                // tables, and the weight and three flag ints.
                ret = NR330.GetDepartment(dept, ref price_dept, DeptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd, ref weight, ref notransaction, ref nonegativ, ref noaddition);
            }
            else
            {
                // The PLU call fills three more values than the department call, which are the PLU
                // name first and the linked number and linked PLU last.
                ret = NR330.GetPLU_bynum(dept, PLUName, ref price_dept, DeptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd, ref weight, ref notransaction, ref nonegativ, ref noaddition, ref linkedNumber, linkedPLU);
            }

            if (ret.Item1 == 0)
            {
                if (plu)
                {
                    // A PLU line has 14 fields: the name, the 11 department fields in the same
                    // order, then linkedNumber and linkedPLU.
                    data = PLUName + d + price_dept.ToString() + d + DeptName + d +
                        taxTable_price + d + taxTable_weight + d + taxTable_notrans + d + taxTable_nonegativ + d + taxTable_noadd + d +
                        weight.ToString() + d + notransaction.ToString() + d + nonegativ.ToString() + d + noaddition.ToString()
                        + d + linkedNumber.ToString() + d + linkedPLU + d;
                }
                else
                {
                    data = price_dept.ToString() + d + DeptName + d +
                        taxTable_price + d + taxTable_weight + d + taxTable_notrans + d + taxTable_nonegativ + d + taxTable_noadd + d +
                        weight.ToString() + d + notransaction.ToString() + d + nonegativ.ToString() + d + noaddition.ToString() + d;
                }
            }
            else
            {
                // On failure the device message is shown and an empty string is returned, so the
                // save loop still writes the header and number for that record, with no fields
                // after them.
                MessageBox.Show(ret.Item2, Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return data;
        }

        private Tuple<int, string> GetAPnum(StringBuilder number,short print)
        {
            // Reads data table 44 into number and returns its status; the print argument does not
            // take part in the call.
            return NR330.GetDataTable(44, number);

        }


        /// <summary>
        /// Shared handler for the department, PLU and payment media "save all" items. The sender
        /// decides which device register gives the last record number, which line prefix is
        /// written, and whether records are read as PLUs, departments or payment media.
        /// </summary>
        private void saveAllPLUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This local shadows the form's ret field, so the save export does not disturb the
            // value the other handlers log.
            Tuple<int, string> ret;

            int last_number;
            string data = string.Empty;
            string last_text = string.Empty;
            string file = string.Empty;
            int register = 0;
            string headerline = string.Empty;
            string title = string.Empty;
            bool plu = false;

            // Any sender other than the department and payment items, including the PLU item,
            // takes the PLU branch.
            if (sender == saveAllDeptToFileToolStripMenuItem1)
            {
                last_text = Languages.GetString("Main_Mess_DeptDownloading") + ": ";
                file = "_DeptProgram.csv";
                // Register 128 holds the last department number, 130 the payment media and 129 the
                // PLU; each is read below as the range's default end.
                register = 128;
                headerline = "setdepartment_bynum;";
                title = Languages.GetString("Main_Mess_Dept");
                plu = false;
            }
            else if (sender == saveAllToFileToolStripMenuItem)
            {
                last_text = Languages.GetString("Main_Mess_PaymentDownloading") + ": ";
                file = "_PaymentProgram.csv";
                register = 130;
                headerline = "setpaymentmedia_bynum;";
                title = Languages.GetString("Main_Mess_Payment");
            }
            else
            {
                last_text = Languages.GetString("Main_Mess_PLUDownloading") + ": ";
                file = "_PLUProgram.csv";
                register = 129;
                headerline = "setplu_bynum;";
                title = Languages.GetString("Main_Mess_PLU");
                plu = true;
            }

            StringBuilder APnumber = new StringBuilder(2000);
            // The data table result is used only for the default file name and as a gate on the
            // export.
            ret = GetAPnum(APnumber,0);

            // Only codes 0 and 0x100 allow the export to go on; any other code shows the message
            // with its number in the title.
            if (ret.Item1 == 0 || ret.Item1 == 0x100)
            {
                SaveFileDialog save_report = new SaveFileDialog();
                // The suggested file name is the data table text followed by the type suffix.
                save_report.FileName = APnumber + file;
                if (save_report.ShowDialog() == DialogResult.OK)
                {

                    StringBuilder last = new StringBuilder(10000);
                    // The last record number comes back as text in last and becomes the range
                    // dialog's default end value.
                    ret = NR330.GetRegister(0x00, register, 1, last);

                    if (ret.Item1 == 0)
                    {
                        InputForm tartomany = new InputForm();
                        tartomany.formText = Languages.GetString("Main_Mess_SaveAll") + " " + title;
                        tartomany.Par1 = "1";
                        tartomany.Par2 = last.ToString();

                        if (tartomany.ShowDialog() == DialogResult.OK)
                        {
                            // A value that will not parse becomes 0 through TryParse, and
                            // first_number behaves the same way.
                            int.TryParse(tartomany.Par2, out last_number);

                            int first_number = 1;
                            int.TryParse(tartomany.Par1, out first_number);
                            try
                            {
                                // For the range 1 to 5, this appends "5/", and last_number becomes
                                // 6 so the loop visits 1 through 5 while the label counts "5/1" up
                                // to "5/5".
                                last_text += (last_number - first_number + 1).ToString() + "/";
                                last_number++;

                                lbFolyamat.Visible = true;

                                for (int i = first_number; i < last_number; i++)
                                {


                                    // Each line is header, record number, ";" and the record's
                                    // fields, for example "setplu_bynum;3;" plus the PLU fields;
                                    // the payment item reads records with GetPayment, and the
                                    // others use GetDepartment.
                                    data = data + headerline + i.ToString() + ";" + (sender == saveAllToFileToolStripMenuItem ? GetPayment(i) : GetDepartment(i, plu)) + "\r\n";
                                    lbFolyamat.Text = last_text + i.ToString();

                                    // DoEvents lets the progress label repaint between device
                                    // reads, because the loop runs on the UI thread.
                                    Application.DoEvents();
                                }

                                // Saving the data in a file
                                
                                File.WriteAllText(save_report.FileName, data);

                                // Shown only after the whole range was read and the file was
                                // written without an exception.
                                MessageBox.Show(Languages.GetString("Mess_Done"), title + " " + Languages.GetString("Main_Mess_Download"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            catch (Exception ex)
                            {
                                // The failure is shown, then the progress label is hidden below.
                                MessageBox.Show(ex.Message, Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                            // The progress label is hidden after both success and failure.
                            lbFolyamat.Visible = false;
                        }

                    }
                    else
                    {
                        // A failed register read stops the export before any range is asked for.
                        MessageBox.Show(ret.Item2, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }


                }
            }
            else
            {
                MessageBox.Show(ret.Item2, Languages.GetString("Mess_Error") + " " + ret.Item1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        private void loadAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The progress label is passed by reference, so AutoTeszt can report loading progress
            // through it.
            AutoTeszt.OpenTesztFile(ref lbFolyamat );
        }

        private void programmingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
            // The payment media setup dialog's valasz is logged whatever the dialog result.
            setvaluta z = new setvaluta();
            z.ShowDialog();
            Log(z.valasz);
        }

        /// <summary>
        /// Reads one payment medium by number and returns its six fields, each followed by ";", or
        /// an empty string after showing the device message.
        /// </summary>
        private string GetPayment(int valutaID)
        {
            string d = ";";
            string data = string.Empty;
            StringBuilder f_287 = new StringBuilder(20);
            int f_1024 = 0;
            int opened = 0;
            StringBuilder MediaName = new StringBuilder(5);
            StringBuilder Rate = new StringBuilder(10);
            StringBuilder value = new StringBuilder(5);

            // The two ints come back through ref and the four builders are filled by the wrapper,
            // all in one device call.
            Tuple<int, string> ret = NR330.GetPaymentMedia(valutaID,ref f_1024,ref opened,f_287,MediaName,Rate,value);

            if (ret.Item1 == 0)
            {
                 // The field order here sets the column order of the payment CSV: f_1024, opened,
                 // f_287, name, rate, value.
                 data = f_1024.ToString() + d + opened.ToString() + d + f_287 + d + MediaName + d + Rate + d + value + d;
            }
            else
            {
                MessageBox.Show(ret.Item2, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return data;
        }

    }
}
