/*
 * A Windows Forms test console drives a cash register through static NR330 calls. Each button or
 * menu handler does one of two things: it reads text boxes or check boxes and passes them to one
 * NR330 method, or it opens a modal dialog form and takes the tuple from its valasz field. Log
 * then appends the text part of the resulting Tuple<int, string> to richTextBox1. Only a few
 * handlers look at Item1, and they take 0 as success. Handlers share state only through the form's
 * controls: the sale handlers rewrite _txtQuantity and _txtBValue before sending them, and
 * _btnGetSubtotal_Click fills _txtSubtotal, which _bntCloseItems_Click sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Media;

namespace service.Forms
{
    public partial class Teszt : Form
    {
        /// <summary>
        /// Win32 GetShortPathName, used by ToShortName; SetLastError = true is what lets
        /// Marshal.GetLastWin32Error report why a call returned 0.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int GetShortPathName(string path,
           [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath,
           int shortPathLength);

        List<DataTableItem> data = new List<DataTableItem>();
        /// <summary>
        /// Decimal places for Math.Round when SellItem_Click and _returnGoods_Click compute the
        /// line value into _txtBValue; as an int field it holds 0 until something assigns it, and
        /// with 0 that value is rounded to a whole number.
        /// </summary>
        int decs;
        private Tuple<int, string> ret;

        /// <summary>
        /// Fields for the form's menu items and controls; the handlers below read their inputs from
        /// these controls and write results back to some of them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tesztToolStripMenuItem;
        private ToolStripMenuItem programozásToolStripMenuItem;
        private ToolStripMenuItem lekérdezésToolStripMenuItem;
        private ToolStripMenuItem speciálisFunkciókToolStripMenuItem;
        private ToolStripMenuItem jelentésekToolStripMenuItem;
        private ToolStripMenuItem autoTesztToolStripMenuItem;
        private ToolStripMenuItem névjegyToolStripMenuItem;
        private ToolStripMenuItem gyakorlóÜzemmódToolStripMenuItem;
        private ToolStripMenuItem szervizTevékenységToolStripMenuItem;
        private ToolStripMenuItem alaphelyzetbeÁllitásToolStripMenuItem;
        private ToolStripMenuItem eCRInformációkNyomtatásaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem aPSzámToolStripMenuItem;
        private ToolStripMenuItem adószámToolStripMenuItem;
        private ToolStripMenuItem fejlécLáblécToolStripMenuItem;
        private ToolStripMenuItem áFAAdatokToolStripMenuItem;
        private ToolStripMenuItem autoÁFAAdatokToolStripMenuItem;
        private ToolStripMenuItem euróDátumokToolStripMenuItem;
        private ToolStripMenuItem pénzeszközökToolStripMenuItem;
        private ToolStripMenuItem megszemélyesitésToolStripMenuItem;
        private ToolStripMenuItem adattáblaToolStripMenuItem;
        private ToolStripMenuItem rendszeropciókToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem dátumÉsIdőToolStripMenuItem;
        private ToolStripMenuItem utolsóHibakódTörléseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem aPSzámToolStripMenuItem1;
        private ToolStripMenuItem adószámToolStripMenuItem1;
        private ToolStripMenuItem fejlécLáblécToolStripMenuItem1;
        private ToolStripMenuItem áFAAdatokToolStripMenuItem1;
        private ToolStripMenuItem autoÁFAAdatokToolStripMenuItem1;
        private ToolStripMenuItem euróDátumokToolStripMenuItem1;
        private ToolStripMenuItem pénzeszközökToolStripMenuItem1;
        private ToolStripMenuItem státuszToolStripMenuItem;
        private ToolStripMenuItem regiszterekToolStripMenuItem;
        private ToolStripMenuItem adattáblaToolStripMenuItem1;
        private ToolStripMenuItem rendszeropciókToolStripMenuItem1;
        private ToolStripMenuItem dátumÉsIdőToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem utolsóHibaKódjaToolStripMenuItem;
        private ToolStripMenuItem fejlécFrissítésToolStripMenuItem;
        private ToolStripMenuItem áFAÁtállásToolStripMenuItem;
        private ToolStripMenuItem euroÜzemmódToolStripMenuItem;
        private ToolStripMenuItem fWCsereEngedélyezésToolStripMenuItem;
        private ToolStripMenuItem aEENaplófájlokUSBreStartMentésStartToolStripMenuItem;
        private ToolStripMenuItem aEENaplófájlokMentésStátuszToolStripMenuItem;
        private ToolStripMenuItem aEENaplófájlokMentésStopToolStripMenuItem;
        private RichTextBox richTextBox1;
        private GroupBox groupBox10;
        private Button _btnDisplayText;
        private TextBox _txtDisplayLine2;
        private TextBox _txtDisplayLine1;
        private GroupBox groupBox13;
        private Button button8;
        private Button button7;
        private TextBox _txtErtek_Kedv_Out;
        private Label label37;
        private TextBox _txtErtek_kedv;
        private Label label36;
        private TextBox _txtAfaAlcsop_Kedv;
        private CheckBox Subtotal;
        private CheckBox _cbPercentage;
        private Label label35;
        private GroupBox groupBox9;
        private Button button6;
        private TextBox textBox4;
        private GroupBox _groupBoxItem;
        private Button _returnGoods;
        private TextBox _txtAfaAlcsoport;
        private Button SellItem;
        private TextBox _txtBValue;
        private Label label9;
        private TextBox _txtUnitPrice;
        private Label label8;
        private TextBox _txtQUnit;
        private Label label7;
        private TextBox _txtQuantity;
        private Label label6;
        private Label label5;
        private TextBox _txtTariff;
        private Label label4;
        private TextBox _txtDesc;
        private Label label3;
        private GroupBox groupBox5;
        private TextBox _txtReason;
        private Label label25;
        private TextBox _txtOriginalData;
        private Label label22;
        private TextBox _txtOriginalDate;
        private Label label21;
        private TextBox _txtaddress2;
        private Label label20;
        private TextBox _txtaddress1;
        private Label label19;
        private TextBox _txtName2;
        private Label label18;
        private TextBox _txtName1;
        private Label label17;
        private TextBox _txtTkari;
        private Label label16;
        private Label label1;
        private TextBox textBox3;
        private Button button19;
        private TextBox textBox11;
        private Button _btnPenzBe;
        private Button _btnPenzKi;
        private Label label23;
        private Label label24;
        private TextBox textBox1;
        private GroupBox groupBox3;
        private Button _bntCloseItems;
        private Button _btnGetSubtotal;
        private TextBox _txtSubtotal;
        private GroupBox groupBox4;
        private TextBox textBox2;
        private Label label2;
        private TextBox textBoxPaymentType;
        private Button button2;
        private Button _btnPay;
        private TextBox _txtMegfennmarado;
        private Label label14;
        private TextBox _txtOsszeg;
        private Label label13;
        private Label label12;
        private Button _btnFeed;
        private ToolStripMenuItem napzárásToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem pénztárjelentésToolStripMenuItem;
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private ToolStripMenuItem kapcsolódásAzECRhezToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem eCRRegiszterekNyomtatásaToolStripMenuItem1;
        private ProgressBar progressBar1;
        private Label label10;
        private ToolStripMenuItem névjegyToolStripMenuItem1;
        private ToolStripMenuItem súgóToolStripMenuItem;
        private ToolStripMenuItem pénztárgépBlokkolásaToolStripMenuItem;
        private ToolStripMenuItem pénztárosToolStripMenuItem;
        private ToolStripMenuItem bekijelentekzésToolStripMenuItem;
        private ToolStripMenuItem beállításokToolStripMenuItem;
        private ToolStripMenuItem kijelentkezésToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private GroupBox groupBox2;
        private Button button5;
        private TextBox textBox5;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem fMListaToolStripMenuItem;
        private TextBox txtCode;
        private Label lbDeptPlu;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem setDepartmentToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem departmentToolStripMenuItem;
        private ToolStripMenuItem getSetupToolStripMenuItem;
        private Button button11;
        private RadioButton rBtnPlu;
        private RadioButton rBtnDept;
        private Button button13;
        private Button button12;
        private ToolStripMenuItem pLUToolStripMenuItem;
        private ToolStripMenuItem programmingToolStripMenuItem;
        private ToolStripMenuItem saveAllPLUToolStripMenuItem;
        private ToolStripMenuItem loadAllToolStripMenuItem;
        private Label lbFolyamat;
        private ToolStripMenuItem programmingToolStripMenuItem1;
        private ToolStripMenuItem saveAllToFileToolStripMenuItem;
        private ToolStripMenuItem loadFileToECRToolStripMenuItem;
        private ToolStripMenuItem deletePLUToolStripMenuItem;
        private ToolStripMenuItem programmingToolStripMenuItem2;
        private ToolStripMenuItem saveAllDeptToFileToolStripMenuItem1;
        private ToolStripMenuItem loadFileToECRToolStripMenuItem1;
        private ToolStripMenuItem pLUX1ToolStripMenuItem;
        private ToolStripMenuItem pLUZ1ToolStripMenuItem;
        private ToolStripMenuItem pLUZ2ToolStripMenuItem;
        private ToolStripMenuItem pLUX2ToolStripMenuItem;
        private ToolStripMenuItem deptX1ToolStripMenuItem;
        private ToolStripMenuItem deptX2ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem loadCertificateToolStripMenuItem;
        private GroupBox gBOpenReceipt;
        private Button _btnOpenReceipt;
        private Button button1;
        private Button _btnOpenStornoReceipt;
        private Button _btnOpenReturnReceipt;
        private Button button9;
        private Button _btnEmptiesReceipt;
        private GroupBox gBCloseReceipt;
        private Button _btnCloseReceipt;
        private Button button3;
        private Button _btnCloseStornoReceipt;
        private Button _btnCloseInvoice;
        private Button _btnDrawerOpen;
        private Button _btnBreaking;
        private Button button4;
        private Button button10;
        private ToolStripMenuItem gyártásToolStripMenuItem;
        private ToolStripMenuItem kapcsolódásToolStripMenuItem;
        private ToolStripMenuItem fejlécProgramozásToolStripMenuItem;
        private ToolStripMenuItem placeOfBusinessIDToolStripMenuItem;
        private ToolStripMenuItem tesztIndításaToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem részletesToolStripMenuItem;
        private ToolStripMenuItem tanúsítványBetöltésToolStripMenuItem;
        private ToolStripMenuItem mACCímBetöltésToolStripMenuItem;
        private ToolStripMenuItem hWInfoNyomtatásToolStripMenuItem;
        private ToolStripMenuItem mintanyugtaNyomtatásToolStripMenuItem;
        private ToolStripMenuItem termelőiKörnyezetVáltásToolStripMenuItem;
        private ToolStripMenuItem dátumBeaééToolStripMenuItem;
        private ToolStripMenuItem clearCertToolStripMenuItem;

        public Teszt()
        {
            InitializeComponent();
        }


        #region Log

        /// <summary>
        /// Appends only Item2 plus a newline to richTextBox1 and scrolls the box to its caret;
        /// Item1 is not looked at, so a failing and a succeeding call are logged the same way. data
        /// must not be null, since Item2 is read directly.
        /// </summary>
        private void Log(Tuple<int, string> data)
        {
            richTextBox1.AppendText(data.Item2 + "\n");
            richTextBox1.ScrollToCaret();
        }

        /// <summary>
        /// Gives the same output as Log but hands back the tuple it was given, so a caller can log
        /// a result and still use it in one expression.
        /// </summary>
        private Tuple<int,string> Log2(Tuple<int,string> data)
        {
            richTextBox1.AppendText(data.Item2 + "\n");
            richTextBox1.ScrollToCaret();
            return data;
        }
        #endregion
        /// <summary>
        /// Sends the text of _txtTkari as it stands; no check is made on it in this handler.
        /// </summary>
        private void _btnOpenReceipt_Click(object sender, EventArgs e)
        {
            Log(NR330.OpenReceipt(_txtTkari.Text));
        }

        /// <summary>
        /// Normalises the sign of the quantity from checkBox1, computes the line value from
        /// quantity and unit price, then sends the description, tariff, _txtAfaAlcsoport, quantity,
        /// unit, unit price and value boxes to NR330.SellItem as text. _txtQuantity and _txtBValue
        /// are rewritten on the form, so the values that were sent stay visible.
        /// </summary>
        private void SellItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Dots are swapped for commas before decimal.Parse, so "1.5" is read as "1,5";
                // whether that parses as one and a half depends on the current culture's number
                // format.
                decimal adat = decimal.Parse(_txtQuantity.Text.Replace('.', ','));
                // A checked checkBox1 forces the quantity negative and an unchecked one forces it
                // non-negative: "2" becomes "-2" when checked, "-2" becomes "2" when unchecked,
                // and 0 is left alone in both cases.
                if (checkBox1.Checked == true)
                {
                    if (adat > 0)
                    {
                        // The box itself is overwritten, not a local, because the next step parses
                        // _txtQuantity again and the arguments sent are the box texts.
                        _txtQuantity.Text = decimal.Negate(adat).ToString();
                    }
                }
                else
                {
                    if (adat < 0)
                    {
                        _txtQuantity.Text = decimal.Negate(adat).ToString();
                    }
                }
            }
             catch
            {
                // A failed parse is shown, and nothing is sent.
                MessageBox.Show(Languages.GetString("Main_Mess_QuantityNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                // The line value is quantity times unit price, rounded to decs places. With decs
                // 2, quantity 3 and unit price 1.333 give 3.999 and then 4.00, and a negative
                // quantity gives a negative value. A parse failure in either box lands in the
                // catch below.
                _txtBValue.Text = (Math.Round(decimal.Parse(_txtQuantity.Text.Replace('.', ',')) * decimal.Parse(_txtUnitPrice.Text.Replace('.', ',')), decs)).ToString();
            }
            catch
            {
                // As above, nothing is sent.
                MessageBox.Show(Languages.GetString("Main_Mess_QuantityUnitpriceNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Reached only after both parses succeeded; the texts sent are the rewritten box
            // contents, not the parsed decimals.
            Log(NR330.SellItem(_txtDesc.Text, _txtTariff.Text, _txtAfaAlcsoport.Text, _txtQuantity.Text, _txtQUnit.Text, _txtUnitPrice.Text, _txtBValue.Text));
        }

        private void _btnGetSubtotal_Click(object sender, EventArgs e)
        {
            // The subtotal comes back in this StringBuilder and is copied to _txtSubtotal, which
            // _bntCloseItems_Click later sends, so this button sets the value that closing items
            // uses.
            StringBuilder subtotal = new StringBuilder();
            Log(NR330.GetSubtotal(subtotal));
            _txtSubtotal.Text = subtotal.ToString();
        }

        private void _bntCloseItems_Click(object sender, EventArgs e)
        {
            // Sends whatever _txtSubtotal holds, whether _btnGetSubtotal_Click put it there or it
            // was typed in.
            Log(NR330.CloseItems(_txtSubtotal.Text));
        }

        
        /// <summary>
        /// The payment type must parse as an Int32 or nothing is sent. The amount in _txtOsszeg
        /// goes out as text without any check, with 0 as the third argument.
        /// </summary>
        private void _btnPay_Click(object sender, EventArgs e)
        {
            int paymentType = 0;
            StringBuilder a = new StringBuilder();
            StringBuilder f = new StringBuilder();
            if (!Int32.TryParse(textBoxPaymentType.Text, out paymentType))
            {
                MessageBox.Show(Languages.GetString("Main_Mess_PaymentNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Log(NR330.Pay(_txtOsszeg.Text, paymentType,0, a, f));
            // Only f is copied back, into _txtMegfennmarado, once the call has returned.
            _txtMegfennmarado.Text = f.ToString();
        }

        private void _btnCloseReceipt_Click(object sender, EventArgs e)
        {
            StringBuilder Fiscal = new StringBuilder();
            StringBuilder PrinterFiscal = new StringBuilder();
            Log(NR330.CloseReceipt(Fiscal, PrinterFiscal));
        }



        private void button1_Click(object sender, EventArgs e)
        {
        
        }

        private void _btnCloseInvoice_Click(object sender, EventArgs e)
        {
            StringBuilder kimenet = new StringBuilder();
            StringBuilder kimenet1 = new StringBuilder();
            Log(NR330.CloseInvoice(kimenet, kimenet1));
   
        }

        private void _btnOpenStornoReceipt_Click(object sender, EventArgs e)
        {
        }

        private void _btnEmptiesReceipt_Click(object sender, EventArgs e)
        {
            Log(NR330.OpenEmptiesReceipt());
        }

      

        /// <summary>
        /// Runs the same sign and value steps as SellItem_Click but sends through NR330.SellDept.
        /// txtCode takes the place of _txtAfaAlcsoport, and a kind argument comes first.
        /// </summary>
        private void _returnGoods_Click(object sender, EventArgs e)
        {

            try
            {
                // The same checkBox1 rule applies here, so with the box checked a positive
                // quantity is sent as its negative, e.g. "4" as "-4".
                decimal adat = decimal.Parse(_txtQuantity.Text.Replace('.', ','));
                if (checkBox1.Checked == true)
                {
                    if (adat > 0)
                    {
                        _txtQuantity.Text = decimal.Negate(adat).ToString();
                    }
                }
                else
                {
                    if (adat < 0)
                    {
                        _txtQuantity.Text = decimal.Negate(adat).ToString();
                    }
                }
            }
            catch
            {
                MessageBox.Show(Languages.GetString("Main_Mess_QuantityNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                _txtBValue.Text = (Math.Round(decimal.Parse(_txtQuantity.Text.Replace('.', ',')) * decimal.Parse(_txtUnitPrice.Text.Replace('.', ',')), decs)).ToString();
            }
            catch
            {
                MessageBox.Show(Languages.GetString("Main_Mess_QuantityUnitpriceNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // kind starts at 0 and becomes 1 only when rBtnPlu is checked, so with rBtnDept
            // checked, or with neither radio button checked, 0 is sent.
            short kind = 0;
            if (rBtnPlu.Checked == true)
                kind = 1;
            // txtCode.Text is sent unchecked here, while setDepartmentToolStripMenuItem_Click
            // requires it to be a number first.
            Log(NR330.SellDept(kind,_txtDesc.Text, _txtTariff.Text, txtCode.Text, _txtQuantity.Text, _txtQUnit.Text, _txtUnitPrice.Text, _txtBValue.Text));
        }

        /// <summary>
        /// textBox3 is the same box that _btnPenzKi_Click and _btnPenzBe_Click pass as their first
        /// argument.
        /// </summary>
        private void _btnNapnyitas_Click(object sender, EventArgs e)
        {
            Log(NR330.DayOpen(textBox3.Text));
        }

        /// <summary>
        /// The amount in textBox11 must parse as an Int32, so "1500" is sent but "15.5" or an empty
        /// box only shows the error. It goes with the textBox3 and textBox1 texts and two buffers
        /// of capacity 30.
        /// </summary>
        private void _btnPenzKi_Click(object sender, EventArgs e)
        {
            int osszeg = 0;
            StringBuilder  elsostring = new StringBuilder(30);
            StringBuilder uccso = new StringBuilder(30);
            if (Int32.TryParse(textBox11.Text, out osszeg))
            {
                Log(NR330.CashOut(textBox3.Text, osszeg, textBox1.Text, elsostring, uccso));
            }
            else
            {
                MessageBox.Show(Languages.GetString("Main_Mess_PaymentNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Same input check and arguments as _btnPenzKi_Click, sent to CashIn instead of CashOut.
        /// </summary>
        private void _btnPenzBe_Click(object sender, EventArgs e)
        {
            int osszeg = 0;
            StringBuilder elsostring = new StringBuilder(30);
            StringBuilder uccso = new StringBuilder(30);
            if (Int32.TryParse(textBox11.Text, out osszeg))
            {
                Log(NR330.CashIn(textBox3.Text, osszeg, textBox1.Text, elsostring, uccso));
            }
            else
            {
                MessageBox.Show(Languages.GetString("Main_Mess_PaymentNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void _btnOpenReturnReceipt_Click(object sender, EventArgs e)
        {
        }

        private void _btnCloseStornoReceipt_Click(object sender, EventArgs e)
        {
            StringBuilder kimenet = new StringBuilder();
            StringBuilder kimenet1 = new StringBuilder();
            // _txtReason feeds both CloseStornoReceipt here and CloseReturnReceipt in
            // button3_Click.
            Log(NR330.CloseStornoReceipt(_txtReason.Text,kimenet,kimenet1));
       
        }

        private void button3_Click(object sender, EventArgs e)
        {
            StringBuilder kimenet = new StringBuilder();
            StringBuilder kimenet1 = new StringBuilder();
            Log(NR330.CloseReturnReceipt(_txtReason.Text, kimenet, kimenet1));
        }

        private void button4_Click(object sender, EventArgs e)
        {
            StringBuilder kimenet = new StringBuilder();
            StringBuilder kimenet1 = new StringBuilder();
            Log(NR330.CloseEmptiesReceipt(kimenet,kimenet1));
         
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Log(NR330.NotePrint(textBox4.Text));
        }

      


        private void _btnBreaking_Click(object sender, EventArgs e)
        {
            Log(NR330.Breaking());
        }

        private void _btnDisplayText_Click(object sender, EventArgs e)
        {
            Log(NR330.DisplayText(_txtDisplayLine1.Text, _txtDisplayLine2.Text));
        }

        private void _btnDrawerOpen_Click(object sender, EventArgs e)
        {
            Log(NR330.DrawerOpen());
        }

        private void button7_Click(object sender, EventArgs e)
        {
            StringBuilder outvalue = new StringBuilder();
            // _cbPercentage and Subtotal are passed as two flags, along with the subgroup and
            // value boxes, and the result buffer is shown in _txtErtek_Kedv_Out.
            Log(NR330.Discount(_cbPercentage.Checked, Subtotal.Checked, _txtAfaAlcsop_Kedv.Text, _txtErtek_kedv.Text, outvalue));
            _txtErtek_Kedv_Out.Text = outvalue.ToString();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            StringBuilder outvalue = new StringBuilder();
            // Same inputs and output box as button7_Click, sent to Surcharge, so
            // _txtErtek_Kedv_Out shows whichever of the two ran last.
            Log(NR330.Surcharge(_cbPercentage.Checked, Subtotal.Checked, _txtAfaAlcsop_Kedv.Text, _txtErtek_kedv.Text, outvalue));
            _txtErtek_Kedv_Out.Text = outvalue.ToString();
        }

        /// <summary>
        /// Sends amount "0" with 255 as the third argument, where _btnPay sends 0. The payment type
        /// has the same guard as in _btnPay.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int paymentType = 0;
            StringBuilder a = new StringBuilder();
            StringBuilder f = new StringBuilder();
            if (!Int32.TryParse(textBoxPaymentType.Text, out paymentType))
            {
                MessageBox.Show(Languages.GetString("Main_Mess_PaymentNotValid"), Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Log(NR330.Pay("0", paymentType,255, a, f));
            _txtMegfennmarado.Text = f.ToString();
        }

      

        private void button9_Click(object sender, EventArgs e)
        {
            // Pairs with button10_Click, which calls CloseNonFiscalReceipt with two fresh buffers.
            Log(NR330.OpenNonFiscalReceipt());
        }

        private void button10_Click(object sender, EventArgs e)
        {
            StringBuilder kimenet = new StringBuilder();
            StringBuilder kimenet1 = new StringBuilder();
            Log(NR330.CloseNonFiscalReceipt(kimenet, kimenet1));
        }

        private void _btnDisplayText_Click_1(object sender, EventArgs e)
        {

            // Makes the same call as _btnDisplayText_Click, reading the same two display line
            // boxes.
            Log(NR330.DisplayText(_txtDisplayLine1.Text, _txtDisplayLine2.Text));
        }

        private void _btnFeed_Click_1(object sender, EventArgs e)
        {
            Log(NR330.PaperFeed());
        }

        #region toolstripmenuitems

        #region Szerviz menu
        #region teszt
        private void névjegyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void autoTesztToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // lbFolyamat is passed by ref, so OpenTesztFile can write to the label or replace the
            // reference this form holds.
            AutoTeszt.OpenTesztFile(ref lbFolyamat);
        }

        #endregion

        #region XML2USB
        /// <summary>
        /// Opens usbrementes modally and logs its valasz only when the dialog closes with OK, so a
        /// cancelled dialog adds no log line. Most dialog handlers below follow this same pattern.
        /// </summary>
        private void aEENaplófájlokUSBreStartMentésStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            usbrementes xml = new usbrementes();
            xml.ShowDialog();
            if (xml.DialogResult == DialogResult.OK)
            {
                Log(xml.valasz);
            }
        }

        private void aEENaplófájlokMentésStátuszToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int status = 0;
            StringBuilder dst = new StringBuilder(1024);
            // status is passed by ref and dst is given 1024 characters of capacity, and both are
            // filled by the call.
            Tuple<int, string> cur = NR330.XML2USB_status(ref status, dst);
            Log(cur);
            // The log line is written in every case, but the message box appears only when Item1
            // is 0. With status 2 it reads the translated label, ": 2 (", the dst text and ")".
            if (cur.Item1 == 0)
            {
                MessageBox.Show(Languages.GetString("Main_Mess_SavingStatus") + ": " + status + " (" + dst + ")");
            }
        }


        private void aEENaplófájlokMentésStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.XML2USB_cancel());
        }

        #endregion

        /// <summary>
        /// These service menu items take no form input; each makes one parameterless NR330 call and
        /// only logs the result.
        /// </summary>
        private void áFAÁtállásToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.EnableVATchange());
        }
        private void euroÜzemmódToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.SwitchToEuro());
        }

        private void fWCsereEngedélyezésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.EnableEcrFwUpdate());
        }

        private void gyakorlóÜzemmódToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same gyakorlomod dialog also opens from
            // tanúsítványBetöltésToolStripMenuItem_Click, which logs its result through Log2.
            gyakorlomod gyak = new gyakorlomod();
            gyak.ShowDialog();
            if (gyak.DialogResult == DialogResult.OK)
            {
                Log(gyak.valasz);
            }
        }

        private void szervizTevékenységToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SzervizesTevekenyseg ser = new SzervizesTevekenyseg();
            ser.ShowDialog();
            if (ser.DialogResult == DialogResult.OK)
            {
                Log(ser.valasz);
            }
        }

        private void alaphelyzetbeÁllitásToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.Unblock());
        }

        private void eCRInformációkNyomtatásaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // HardwareTest(0) is the same call that hWInfoNyomtatásToolStripMenuItem_Click makes
            // when the question is answered No.
            Log(NR330.HardwareTest(0));
        }



        #endregion

        #region Progr1
        private void aPSzámToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike most dialog handlers, this one logs valasz whatever DialogResult the dialog
            // closed with, so valasz has to be non-null even after a cancel.
            // fejlécLáblécToolStripMenuItem_Click and both AfaProgramozas handlers do the same.
            APszamprogramozas Apszam = new APszamprogramozas();
            Apszam.ShowDialog();
            Log(Apszam.valasz);
        }

        private void adószámToolStripMenuItem_Click(object sender, EventArgs e)
        {
            adoszam ado = new adoszam();
            ado.ShowDialog();
            if (ado.DialogResult == DialogResult.OK)
            {
                Log(ado.valasz);
            }

        }

        private void fejlécLáblécToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setfejlec fejlec = new setfejlec();
            fejlec.ShowDialog();
            Log(fejlec.valasz);
        }

        private void áFAAdatokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AfaProgramozas is constructed with false here and with true in
            // autoÁFAAdatokToolStripMenuItem_Click; neither handler checks DialogResult before
            // logging.
            AfaProgramozas Afa = new AfaProgramozas(false);
            Afa.ShowDialog();
            Log(Afa.valasz);
        }

        private void autoÁFAAdatokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AfaProgramozas Autoafa = new AfaProgramozas(true);
            Autoafa.ShowDialog();
            Log(Autoafa.valasz);
        }

        private void euróDátumokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EuroDatum euro = new EuroDatum();
            euro.ShowDialog();
            if (euro.DialogResult == DialogResult.OK)
            {
                Log(euro.valasz);
            }
        }

        private void pénzeszközökToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void megszemélyesitésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Logs only on OK, like the usbrementes handler above.
            Megszemelyesites szemelyesites = new Megszemelyesites();
            szemelyesites.ShowDialog();
            if (szemelyesites.DialogResult == DialogResult.OK)
            {
                Log(szemelyesites.valasz);
            }
        }

        #endregion

        #region Progr2
        private void adattáblaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Progr2 dialogs (setdatatable, setsysopt, datumido) log their valasz only when
            // they close with OK.
            setdatatable adatablaset = new setdatatable();
            adatablaset.ShowDialog();
            if (adatablaset.DialogResult == DialogResult.OK)
            {
                Log(adatablaset.valasz);
            }
        }

        private void rendszeropciókToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setsysopt sys = new setsysopt();
            sys.ShowDialog();
            if (sys.DialogResult == DialogResult.OK)
            {
                Log(sys.valasz);
            }
        }

        private void dátumÉsIdőToolStripMenuItem_Click(object sender, EventArgs e)
        {
            datumido datum = new datumido();
            datum.ShowDialog();
            if (datum.DialogResult == DialogResult.OK)
            {
                Log(datum.valasz);
            }
        }

        #endregion

        #endregion

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int HideCaret(IntPtr hWnd);

        /// <summary>
        /// Returns the short form of path followed by CRLF. When GetShortPathName returns 0, it
        /// instead returns a "ToShortName failed" text carrying the Win32 error code. The buffer
        /// passed in holds 255 characters.
        /// </summary>
        string ToShortName(string path)
        {
            StringBuilder shortPath = new StringBuilder(255);
            int length = GetShortPathName(path, shortPath, shortPath.Capacity);
            if (length != 0)
                return shortPath.ToString() + "\r\n";
            else
                return "ToShortName failed: " + Marshal.GetLastWin32Error().ToString();
        }
    
     
        private void richTextBox1_MouseLeave(object sender, EventArgs e)
        {
            // Hides the caret of richTextBox1 each time the mouse leaves the box, through the
            // user32 HideCaret import above.
            HideCaret(richTextBox1.Handle);
        }

        private void pénztárosToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The same txtCode number is passed as both the PLU and the department number. If the
        /// field is not an integer, Mess_Error is shown and no dialog opens.
        /// </summary>
        private void setDepartmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int plu_nummer;
            // Dialogs.Number decides whether txtCode is acceptable; once it returns true,
            // txtCode.Text is parsed again with Int32.Parse for the second constructor argument.
            if (!Dialogs.Number(txtCode, out plu_nummer))
                return;
            int osztaly_nummer = Int32.Parse(txtCode.Text);
            setDepartment form = new setDepartment(plu_nummer,osztaly_nummer);
            form.ShowDialog();
            // A non-zero Item1 in utolsosor is logged as it stands; when it is 0, the dialog's
            // other tuple, utolsosortoutput, is the one shown instead.
            if (form.utolsosor.Item1 != 0)
            {
                Log(form.utolsosor);
                return;
            }
            else
            {
                Log(form.utolsosortoutput);
                return;
            }
        }

        private void lekérdezésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads no form input; only the text of DBLastError's result reaches the log.
            Log(NR330.DBLastError());
        }
        #region pluprogramozas

        private void pLUX1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The PLU and department report items all send txtCode.Text unchanged with one
            // Constants value. They differ only in that value (WEBEI_A, ZAOEI_A, ZBOEI_A or
            // WEBEI_B) and in whether XMLPLU or XMLDEPT is called.
            Log(NR330.XMLPLU(txtCode.Text, Constants.WEBEI_A));                
        }

        private void pLUZ1ToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            Log(NR330.XMLPLU(txtCode.Text, Constants.ZAOEI_A));
        }

        private void pLUZ2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.XMLPLU(txtCode.Text, Constants.ZBOEI_A));
        }

        private void pLUX2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.XMLPLU(txtCode.Text, Constants.WEBEI_B));
        }

        private void deptX1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.XMLDEPT(txtCode.Text, Constants.WEBEI_A));
        }

        private void deptX2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.XMLDEPT(txtCode.Text, Constants.WEBEI_B));
        }

        #endregion

        private void saveAllDeptToFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A cancelled save dialog sends nothing. DereferenceLinks makes a chosen shortcut
            // resolve to its target path, which is the path UploadAllDept receives.
            SaveFileDialog mentesfajl = new SaveFileDialog();
            mentesfajl.Title = "Kérem válasszon nevet a mentett fájlnak";
            mentesfajl.FileName = "MINDENOSZTALY";
            mentesfajl.Filter = "Web'eR Platform XML Files (.XML)|*.xml";
            mentesfajl.DereferenceLinks = true;
            if (mentesfajl.ShowDialog() == DialogResult.OK)
            {
                Log(NR330.UploadAllDept(mentesfajl.FileName));
            }
        }

        private void loadFileToECRToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Uses the same default name and filter as the save dialog; the chosen path goes to
            // NR330.DownloadDeptFile, and cancelling sends nothing.
            OpenFileDialog megnyifajl = new OpenFileDialog();
            megnyifajl.Title = "Válassza ki a betöltendő fájlt.";
            megnyifajl.FileName = "MINDENOSZTALY";
            megnyifajl.Filter = "Web'eR Platform XML Files (.XML)|*.xml";
            if (megnyifajl.ShowDialog() == DialogResult.OK)
            {
                Log(NR330.DownloadDeptFile(megnyifajl.FileName));
            }
        }

        private void deletePLUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any answer but Yes sends nothing. After Yes, an empty txtCode sends one PLUDelete()
            // with no arguments. Otherwise each comma-separated entry is checked and sent on its
            // own, so a rejected entry does not stop the ones after it.
            DialogResult result = MessageBox.Show("Az ALAPÉRTELMEZETT pluk törlése lehetséges, ha a pluszám " + Constants.WEBEI_B.ToString() + "-20000 vagy tartomány.\n Ezt lehet folytatni?", "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (txtCode.Text == "" || txtCode.Text == null)
                {
                    Log(NR330.PLUDelete());
                }
                else
                {
                    String[] listaelemek;
                    string[] tartomanyok;
                    // Example, if the numbers are below WEBEI_B: "5, 10-20,abc,-3" gives
                    // SetPLUDelete(5), then PLUDelete(10, 20), a Conf_PLUDelete line for "abc",
                    // and a Conf_PLURange line for "-3", whose split starts with an empty part.
                    // Int64.TryParse accepts the space before 10.
                    listaelemek = txtCode.Text.Split(',');
                    foreach (string aktelem in listaelemek)
                    {
                        if (aktelem.Contains('-'))
                        {
                            // Only the first two parts of a split range are read.
                            tartomanyok = aktelem.Split('-');
                            // Both ends of a range must be numbers below WEBEI_B, or the range is
                            // only logged as rejected and the next entries go on. The entries
                            // before it have already been sent.
                            if (Int64.TryParse(tartomanyok[0], out long tol) && Int64.TryParse(tartomanyok[1], out long ig) && tol < Constants.WEBEI_B && ig < Constants.WEBEI_B)
                            {
                                // No order is enforced between the two ends, so "20-10" reaches
                                // PLUDelete as (20, 10).
                                Log(NR330.PLUDelete(tol, ig));
                            }
                            else
                            {
                                // Rejected entries are logged with Item1 0 and surrounding
                                // newlines, so in the log they look like any other result line.
                                Log(new Tuple<int, string>(0, "\n" + Languages.GetString("Conf_PLURange") + ": " + aktelem + "\n"));
                            }
                        }
                        else
                        {
                            // A single number gets the same rule and is sent through
                            // SetPLUDelete, not PLUDelete.
                            if (Int64.TryParse(aktelem, out long szam) && szam < Constants.WEBEI_B)
                            {
                                Log(NR330.SetPLUDelete(szam));
                            }
                            else
                            {
                                Log(new Tuple<int, string>(0, "\n" + Languages.GetString("Conf_PLUDelete") + ": " + aktelem + "\n"));
                            }
                        }
                    }
                }
            }

        }

        private void loadCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Imports four files from fixed paths in this order: signature key, EJ certificate, EJ
            // seed, root CA. Each result is logged, and a failure in one import does not stop the
            // next call.
            Log(NR330.ImportSignatureKey(@"C:\TarjaNT\TESZT_ECR.p7s"));
            Log(NR330.ImportEJCertificate(@"C:\TarjaNT\TESZT_USER.crt"));
            Log(NR330.ImportEJSeed(@"C:\TarjaNT\TESZT_SEED.crt"));
            Log(NR330.ImportRootCA(@"C:\TarjaNT\TESZT_CA.crt"));
        }

        private void tanúsítványBetöltésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same gyakorlomod dialog as gyakorlóÜzemmódToolStripMenuItem_Click. Log2's
            // returned tuple is not kept, so the output matches what Log would give.
            gyakorlomod gyak = new gyakorlomod();
            gyak.ShowDialog();
            if (gyak.DialogResult == DialogResult.OK)
            {
                Log2(gyak.valasz);
            }
        }

        private void mACCímBetöltésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Logs the MAC_Printer dialog's valasz only when it closes with OK.
            MAC_Printer print = new MAC_Printer();
            print.ShowDialog();
            if (print.DialogResult == DialogResult.OK)
            {
                Log2(print.valasz);
            }
        }

        private void hWInfoNyomtatásToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The question text comes from Conf_IpExport; Yes sends HardwareTest(1) and No sends
            // HardwareTest(0).
            DialogResult result = MessageBox.Show(Languages.GetString("Conf_IpExport"), Languages.GetString("Mess_Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
                Log(NR330.HardwareTest(1));
            if (result == DialogResult.No)
                Log(NR330.HardwareTest(0));
        }

        private void mintanyugtaNyomtatásToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of the remaining menu items makes one NR330 call with no form input and logs
            // the text of its result.
            Log(NR330.ReceiptSample());
        }

        private void fejlécFrissítésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.ReceiptDataRefresh());
        }

        private void termelőiKörnyezetVáltásToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ChangeEnvironment is always given 0 from this menu item.
            Log(NR330.ChangeEnvironment(0));
        }

        private void dátumBeaééToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.DateSetDeadline());
        }

        private void clearCertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log(NR330.ClearCertificate());
        }


    }

}
