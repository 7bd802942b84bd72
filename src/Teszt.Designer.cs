using System;
using System.Drawing;
using System.Windows.Forms;

namespace service.Forms
{
    partial class Teszt
    {
        /// <summary>
        /// Builds the window by hand: the menu, the PLU/department bar on top, the log in the middle,
        /// the receipt panels on the left (hidden in CZ, then the log takes their room) and the
        /// port and progress line at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            // --- menu (texts that LoadLanguage sets are overwritten on load) ---
            menuStrip1 = new MenuStrip();
            menuStrip1.Items.AddRange(new ToolStripItem[] {
                tesztToolStripMenuItem = new ToolStripMenuItem("Teszt", null,
                    kapcsolódásAzECRhezToolStripMenuItem = new ToolStripMenuItem("Kapcsolódás az ECR-hez", null, kapcsolódásAzECRhezToolStripMenuItem_Click),
                    toolStripSeparator7 = new ToolStripSeparator(),
                    gyakorlóÜzemmódToolStripMenuItem = new ToolStripMenuItem("Gyakorló üzemmód", null, gyakorlóÜzemmódToolStripMenuItem_Click),
                    szervizTevékenységToolStripMenuItem = new ToolStripMenuItem("Szerviz tevékenység", null, szervizTevékenységToolStripMenuItem_Click),
                    pénztárgépBlokkolásaToolStripMenuItem = new ToolStripMenuItem("Pénztárgép blokkolása", null, pénztárgépBlokkolásaToolStripMenuItem_Click),
                    alaphelyzetbeÁllitásToolStripMenuItem = new ToolStripMenuItem("Alaphelyzetbe állítás", null, alaphelyzetbeÁllitásToolStripMenuItem_Click),
                    eCRInformációkNyomtatásaToolStripMenuItem = new ToolStripMenuItem("ECR információk nyomtatása", null, eCRInformációkNyomtatásaToolStripMenuItem_Click),
                    toolStripMenuItem1 = new ToolStripSeparator(),
                    loadCertificateToolStripMenuItem = new ToolStripMenuItem("Tanúsítvány betöltése", null, loadCertificateToolStripMenuItem_Click),
                    toolStripSeparator1 = new ToolStripSeparator(),
                    aEENaplófájlokUSBreStartMentésStartToolStripMenuItem = new ToolStripMenuItem("AEE naplófájlok USB-re mentés start", null, aEENaplófájlokUSBreStartMentésStartToolStripMenuItem_Click),
                    aEENaplófájlokMentésStátuszToolStripMenuItem = new ToolStripMenuItem("AEE naplófájlok mentés státusz", null, aEENaplófájlokMentésStátuszToolStripMenuItem_Click),
                    aEENaplófájlokMentésStopToolStripMenuItem = new ToolStripMenuItem("AEE naplófájlok mentés stop", null, aEENaplófájlokMentésStopToolStripMenuItem_Click),
                    autoTesztToolStripMenuItem = new ToolStripMenuItem("Auto teszt", null, autoTesztToolStripMenuItem_Click),
                    névjegyToolStripMenuItem = new ToolStripMenuItem("Névjegy", null, névjegyToolStripMenuItem_Click)),
                programozásToolStripMenuItem = new ToolStripMenuItem("Programozás", null,
                    aPSzámToolStripMenuItem = new ToolStripMenuItem("AP szám", null, aPSzámToolStripMenuItem_Click),
                    adószámToolStripMenuItem = new ToolStripMenuItem("Adószám", null, adószámToolStripMenuItem_Click),
                    fejlécLáblécToolStripMenuItem = new ToolStripMenuItem("Fejléc, lábléc", null, fejlécLáblécToolStripMenuItem_Click),
                    áFAAdatokToolStripMenuItem = new ToolStripMenuItem("ÁFA adatok", null, áFAAdatokToolStripMenuItem_Click),
                    autoÁFAAdatokToolStripMenuItem = new ToolStripMenuItem("Auto ÁFA adatok", null, autoÁFAAdatokToolStripMenuItem_Click),
                    euróDátumokToolStripMenuItem = new ToolStripMenuItem("Euró dátumok", null, euróDátumokToolStripMenuItem_Click),
                    pénzeszközökToolStripMenuItem = new ToolStripMenuItem("Pénzeszközök", null,
                        programmingToolStripMenuItem1 = new ToolStripMenuItem("Programozás", null, programmingToolStripMenuItem1_Click),
                        saveAllToFileToolStripMenuItem = new ToolStripMenuItem("Mentés fájlba", null, saveAllPLUToolStripMenuItem_Click),
                        loadFileToECRToolStripMenuItem = new ToolStripMenuItem("Betöltés fájlból", null, loadAllToolStripMenuItem_Click)),
                    megszemélyesitésToolStripMenuItem = new ToolStripMenuItem("Megszemélyesítés", null, megszemélyesitésToolStripMenuItem_Click),
                    toolStripSeparator2 = new ToolStripSeparator(),
                    adattáblaToolStripMenuItem = new ToolStripMenuItem("Adattábla", null, adattáblaToolStripMenuItem_Click),
                    rendszeropciókToolStripMenuItem = new ToolStripMenuItem("Rendszeropciók", null, rendszeropciókToolStripMenuItem_Click),
                    dátumÉsIdőToolStripMenuItem = new ToolStripMenuItem("Dátum és idő", null, dátumÉsIdőToolStripMenuItem_Click),
                    toolStripSeparator3 = new ToolStripSeparator(),
                    utolsóHibakódTörléseToolStripMenuItem = new ToolStripMenuItem("Utolsó hibakód törlése", null, utolsóHibakódTörléseToolStripMenuItem_Click),
                    toolStripSeparator10 = new ToolStripSeparator(),
                    setDepartmentToolStripMenuItem = new ToolStripMenuItem("Osztály", null,
                        programmingToolStripMenuItem2 = new ToolStripMenuItem("Programozás", null, setDepartmentToolStripMenuItem_Click),
                        saveAllDeptToFileToolStripMenuItem1 = new ToolStripMenuItem("Mentés fájlba", null, saveAllPLUToolStripMenuItem_Click),
                        loadFileToECRToolStripMenuItem1 = new ToolStripMenuItem("Betöltés fájlból", null, loadAllToolStripMenuItem_Click),
                        deptX1ToolStripMenuItem = new ToolStripMenuItem("Osztály X1", null, deptX1ToolStripMenuItem_Click),
                        deptX2ToolStripMenuItem = new ToolStripMenuItem("Osztály X2", null, deptX2ToolStripMenuItem_Click)),
                    pLUToolStripMenuItem = new ToolStripMenuItem("PLU", null,
                        programmingToolStripMenuItem = new ToolStripMenuItem("Programozás", null, programmingToolStripMenuItem_Click),
                        saveAllPLUToolStripMenuItem = new ToolStripMenuItem("Mentés fájlba", null, saveAllPLUToolStripMenuItem_Click),
                        loadAllToolStripMenuItem = new ToolStripMenuItem("Betöltés fájlból", null, loadAllToolStripMenuItem_Click),
                        deletePLUToolStripMenuItem = new ToolStripMenuItem("PLU törlése", null, deletePLUToolStripMenuItem_Click),
                        pLUX1ToolStripMenuItem = new ToolStripMenuItem("PLU X1", null, pLUX1ToolStripMenuItem_Click),
                        pLUX2ToolStripMenuItem = new ToolStripMenuItem("PLU X2", null, pLUX2ToolStripMenuItem_Click),
                        pLUZ1ToolStripMenuItem = new ToolStripMenuItem("PLU Z1", null, pLUZ1ToolStripMenuItem_Click),
                        pLUZ2ToolStripMenuItem = new ToolStripMenuItem("PLU Z2", null, pLUZ2ToolStripMenuItem_Click))),
                lekérdezésToolStripMenuItem = new ToolStripMenuItem("Lekérdezés", null,
                    aPSzámToolStripMenuItem1 = new ToolStripMenuItem("AP szám", null, aPSzámToolStripMenuItem1_Click),
                    adószámToolStripMenuItem1 = new ToolStripMenuItem("Adószám", null, adószámToolStripMenuItem1_Click),
                    fejlécLáblécToolStripMenuItem1 = new ToolStripMenuItem("Fejléc, lábléc", null, fejlécLáblécToolStripMenuItem1_Click),
                    áFAAdatokToolStripMenuItem1 = new ToolStripMenuItem("ÁFA adatok", null, áFAAdatokToolStripMenuItem1_Click),
                    autoÁFAAdatokToolStripMenuItem1 = new ToolStripMenuItem("Auto ÁFA adatok", null, autoÁFAAdatokToolStripMenuItem1_Click),
                    euróDátumokToolStripMenuItem1 = new ToolStripMenuItem("Euró dátumok", null, euróDátumokToolStripMenuItem1_Click),
                    pénzeszközökToolStripMenuItem1 = new ToolStripMenuItem("Pénzeszközök", null, pénzeszközökToolStripMenuItem1_Click),
                    toolStripSeparator5 = new ToolStripSeparator(),
                    státuszToolStripMenuItem = new ToolStripMenuItem("Státusz", null, státuszToolStripMenuItem_Click),
                    regiszterekToolStripMenuItem = new ToolStripMenuItem("Regiszterek", null, regiszterekToolStripMenuItem_Click),
                    adattáblaToolStripMenuItem1 = new ToolStripMenuItem("Adattábla", null, adattáblaToolStripMenuItem1_Click),
                    rendszeropciókToolStripMenuItem1 = new ToolStripMenuItem("Rendszeropciók", null, rendszeropciókToolStripMenuItem1_Click),
                    dátumÉsIdőToolStripMenuItem1 = new ToolStripMenuItem("Dátum és idő", null, dátumÉsIdőToolStripMenuItem1_Click),
                    toolStripSeparator4 = new ToolStripSeparator(),
                    utolsóHibaKódjaToolStripMenuItem = new ToolStripMenuItem("Utolsó hiba kódja", null, utolsóHibaKódjaToolStripMenuItem_Click),
                    toolStripSeparator9 = new ToolStripSeparator(),
                    fMListaToolStripMenuItem = new ToolStripMenuItem("FM lista", null, fMListaToolStripMenuItem_Click),
                    toolStripSeparator11 = new ToolStripSeparator(),
                    departmentToolStripMenuItem = new ToolStripMenuItem("Osztály", null, departmentToolStripMenuItem_Click)),
                speciálisFunkciókToolStripMenuItem = new ToolStripMenuItem("Speciális funkciók", null,
                    áFAÁtállásToolStripMenuItem = new ToolStripMenuItem("ÁFA átállás", null, áFAÁtállásToolStripMenuItem_Click),
                    euroÜzemmódToolStripMenuItem = new ToolStripMenuItem("Euro üzemmód", null, euroÜzemmódToolStripMenuItem_Click),
                    fWCsereEngedélyezésToolStripMenuItem = new ToolStripMenuItem("FW csere engedélyezés", null, fWCsereEngedélyezésToolStripMenuItem_Click)),
                jelentésekToolStripMenuItem = new ToolStripMenuItem("Jelentések", null,
                    napzárásToolStripMenuItem = new ToolStripMenuItem("Napzárás", null, napzárásToolStripMenuItem_Click),
                    toolStripSeparator6 = new ToolStripSeparator(),
                    pénztárjelentésToolStripMenuItem = new ToolStripMenuItem("Pénztárjelentés", null, pénztárjelentésToolStripMenuItem_Click),
                    eCRRegiszterekNyomtatásaToolStripMenuItem1 = new ToolStripMenuItem("ECR regiszterek nyomtatása", null, eCRRegiszterekNyomtatásaToolStripMenuItem1_Click)),
                pénztárosToolStripMenuItem = new ToolStripMenuItem("Pénztáros", null,
                    bekijelentekzésToolStripMenuItem = new ToolStripMenuItem("Bejelentkezés", null, bekijelentekzésToolStripMenuItem_Click),
                    kijelentkezésToolStripMenuItem = new ToolStripMenuItem("Kijelentkezés", null, kijelentkezésToolStripMenuItem_Click),
                    toolStripSeparator8 = new ToolStripSeparator(),
                    beállításokToolStripMenuItem = new ToolStripMenuItem("Beállítások", null, beállításokToolStripMenuItem_Click),
                    getSetupToolStripMenuItem = new ToolStripMenuItem("Beállítások lekérdezése", null, getSetupToolStripMenuItem_Click)),
                gyártásToolStripMenuItem = new ToolStripMenuItem("Gyártás", null,
                    kapcsolódásToolStripMenuItem = new ToolStripMenuItem("Kapcsolódás", null, kapcsolódásAzECRhezToolStripMenuItem_Click),
                    toolStripMenuItem2 = new ToolStripSeparator(),
                    fejlécProgramozásToolStripMenuItem = new ToolStripMenuItem("Fejléc programozás", null, fejlécLáblécToolStripMenuItem_Click),
                    fejlécFrissítésToolStripMenuItem = new ToolStripMenuItem("Fejléc frissítés", null, fejlécFrissítésToolStripMenuItem_Click),
                    placeOfBusinessIDToolStripMenuItem = new ToolStripMenuItem("Telephely azonosító", null, button5_Click),
                    toolStripMenuItem3 = new ToolStripSeparator(),
                    tanúsítványBetöltésToolStripMenuItem = new ToolStripMenuItem("Tanúsítvány betöltés", null, tanúsítványBetöltésToolStripMenuItem_Click),
                    mACCímBetöltésToolStripMenuItem = new ToolStripMenuItem("MAC cím betöltés", null, mACCímBetöltésToolStripMenuItem_Click),
                    clearCertToolStripMenuItem = new ToolStripMenuItem("Tanúsítvány törlés", null, clearCertToolStripMenuItem_Click),
                    toolStripMenuItem4 = new ToolStripSeparator(),
                    tesztIndításaToolStripMenuItem = new ToolStripMenuItem("Teszt indítása", null, autoTesztToolStripMenuItem_Click),
                    hWInfoNyomtatásToolStripMenuItem = new ToolStripMenuItem("HW info nyomtatás", null, hWInfoNyomtatásToolStripMenuItem_Click),
                    mintanyugtaNyomtatásToolStripMenuItem = new ToolStripMenuItem("Mintanyugta nyomtatás", null, mintanyugtaNyomtatásToolStripMenuItem_Click),
                    termelőiKörnyezetVáltásToolStripMenuItem = new ToolStripMenuItem("Termelői környezet váltás", null, termelőiKörnyezetVáltásToolStripMenuItem_Click),
                    dátumBeaééToolStripMenuItem = new ToolStripMenuItem("Dátum be AEE", null, dátumBeaééToolStripMenuItem_Click)),
                súgóToolStripMenuItem = new ToolStripMenuItem("Súgó", null, súgóToolStripMenuItem_Click),
                névjegyToolStripMenuItem1 = new ToolStripMenuItem("Névjegy", null, névjegyToolStripMenuItem1_Click) });
            // Items with both a submenu and a handler of their own.
            pénzeszközökToolStripMenuItem.Click += pénzeszközökToolStripMenuItem_Click;
            pLUToolStripMenuItem.Click += pLUToolStripMenuItem_Click;
            lekérdezésToolStripMenuItem.Click += lekérdezésToolStripMenuItem_Click;
            pénztárosToolStripMenuItem.Click += pénztárosToolStripMenuItem_Click;
            részletesToolStripMenuItem = new ToolStripMenuItem("Részletes");   // in no menu

            // --- top: PLU/department code and place of business ID (visible menu items read them) ---
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] {
                lbDeptPlu = new Label { Text = "PLU:", AutoSize = true, Anchor = AnchorStyles.Left },
                txtCode = new TextBox(),
                rBtnPlu = new RadioButton { Text = "PLU", Checked = true, AutoSize = true },
                rBtnDept = new RadioButton { Text = "DEPT", AutoSize = true },
                new Label { Text = "Telephely azonosító:", AutoSize = true, Anchor = AnchorStyles.Left },
                textBox5 = new TextBox { Width = 160 },
                button5 = new Button { Text = "Azonosító beállítása", AutoSize = true } });

            // --- bottom: port, progress ---
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            bottom.Controls.AddRange(new Control[] {
                label10 = new Label { Text = "Nincs kapcsolat", AutoSize = true, Anchor = AnchorStyles.Left },
                progressBar1 = new ProgressBar { Width = 200 },
                lbFolyamat = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Visible = false } });

            // --- left: the receipt panels (DisableFiscalPrinterFunctions hides them all) ---
            var left = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown };
            left.Controls.AddRange(new Control[] {
                Box(gBOpenReceipt = new GroupBox(), "Bizonylat nyitás",
                    label16 = new Label { Text = "Azonosító:" }, _txtTkari = new TextBox(),
                    _btnOpenReceipt = new Button { Text = "Nyugta nyitás" }, button1 = new Button { Text = "Számla nyitás" },
                    _btnOpenStornoReceipt = new Button { Text = "Sztornó nyitás" }, _btnOpenReturnReceipt = new Button { Text = "Visszáru nyitás" },
                    button9 = new Button { Text = "Nem fiskális nyitás" }, _btnEmptiesReceipt = new Button { Text = "Göngyöleg nyitás" }),
                Box(_groupBoxItem = new GroupBox(), "Tétel",
                    label3 = new Label { Text = "Megnevezés:" }, _txtDesc = new TextBox(),
                    label4 = new Label { Text = "Tarifa:" }, _txtTariff = new TextBox(),
                    label5 = new Label { Text = "ÁFA alcsoport:" }, _txtAfaAlcsoport = new TextBox(),
                    label6 = new Label { Text = "Mennyiség:" }, _txtQuantity = new TextBox(),
                    label7 = new Label { Text = "Mennyiségi egység:" }, _txtQUnit = new TextBox(),
                    label8 = new Label { Text = "Egységár:" }, _txtUnitPrice = new TextBox(),
                    label9 = new Label { Text = "Bruttó érték:" }, _txtBValue = new TextBox(),
                    checkBox1 = new CheckBox { Text = "Negatív" }, SellItem = new Button { Text = "Eladás" },
                    _returnGoods = new Button { Text = "Sell (PLU)" }),
                Box(groupBox13 = new GroupBox(), "Engedmény, felár",
                    label35 = new Label { Text = "ÁFA alcsoport:" }, _txtAfaAlcsop_Kedv = new TextBox(),
                    label36 = new Label { Text = "Érték:" }, _txtErtek_kedv = new TextBox(),
                    label37 = new Label { Text = "Számított érték:" }, _txtErtek_Kedv_Out = new TextBox(),
                    _cbPercentage = new CheckBox { Text = "Százalék" }, Subtotal = new CheckBox { Text = "Részösszegre" },
                    button7 = new Button { Text = "Engedmény" }, button8 = new Button { Text = "Felár" }),
                Box(groupBox3 = new GroupBox(), "Fizetés",
                    new Label { Text = "Részösszeg:" }, _txtSubtotal = new TextBox(),
                    label12 = new Label { Text = "Fizetőeszköz:" }, textBoxPaymentType = new TextBox(),
                    label13 = new Label { Text = "Összeg:" }, _txtOsszeg = new TextBox(),
                    label14 = new Label { Text = "Fennmaradó:" }, _txtMegfennmarado = new TextBox(),
                    _btnGetSubtotal = new Button { Text = "Részösszeg" }, _bntCloseItems = new Button { Text = "Tételek lezárása" },
                    _btnPay = new Button { Text = "Fizetés" }, button2 = new Button { Text = "Maradék fizetése" }),
                Box(gBCloseReceipt = new GroupBox(), "Bizonylat lezárás",
                    _btnCloseReceipt = new Button { Text = "Nyugta lezárás" }, _btnCloseInvoice = new Button { Text = "Számla lezárás" },
                    _btnCloseStornoReceipt = new Button { Text = "Sztornó lezárás" }, button3 = new Button { Text = "Visszáru lezárás" },
                    button10 = new Button { Text = "Nem fiskális lezárás" }, button4 = new Button { Text = "Göngyöleg lezárás" }),
                Box(groupBox5 = new GroupBox(), "Vevő adatai",
                    label17 = new Label { Text = "Név 1:" }, _txtName1 = new TextBox(),
                    label18 = new Label { Text = "Név 2:" }, _txtName2 = new TextBox(),
                    label19 = new Label { Text = "Cím 1:" }, _txtaddress1 = new TextBox(),
                    label20 = new Label { Text = "Cím 2:" }, _txtaddress2 = new TextBox(),
                    label21 = new Label { Text = "Eredeti dátum:" }, _txtOriginalDate = new TextBox(),
                    label22 = new Label { Text = "Eredeti bizonylat:" }, _txtOriginalData = new TextBox(),
                    label25 = new Label { Text = "Indok:" }, _txtReason = new TextBox()),
                Box(groupBox4 = new GroupBox(), "Kassza",
                    label1 = new Label { Text = "Azonosító:" }, textBox3 = new TextBox(),
                    label23 = new Label { Text = "Összeg:" }, textBox11 = new TextBox(),
                    label24 = new Label { Text = "Megjegyzés:" }, textBox1 = new TextBox(),
                    button19 = new Button { Text = "Napnyitás" }, button11 = new Button { Text = "Kassza bevallás" },
                    _btnPenzBe = new Button { Text = "Pénz be" }, _btnPenzKi = new Button { Text = "Pénz ki" }),
                Box(groupBox9 = new GroupBox(), "Szöveg nyomtatása",
                    new Label { Text = "Szöveg:" }, textBox4 = new TextBox(),
                    button6 = new Button { Text = "Nyomtatás" }),
                Box(groupBox10 = new GroupBox(), "Kijelző",
                    new Label { Text = "1. sor:" }, _txtDisplayLine1 = new TextBox(),
                    new Label { Text = "2. sor:" }, _txtDisplayLine2 = new TextBox(),
                    _btnDisplayText = new Button { Text = "Kiírás" }),
                Box(groupBox1 = new GroupBox(), "Speciális funkciók",
                    _btnDrawerOpen = new Button { Text = "Fióknyitás" }, _btnBreaking = new Button { Text = "Megszakítás" },
                    _btnFeed = new Button { Text = "Papírtovábbítás" }),
                Box(groupBox2 = new GroupBox(), "Lekérdezések",
                    label2 = new Label { Text = "Adat:" }, textBox2 = new TextBox(),
                    button12 = new Button { Text = "Fiókjelentés (1)" }, button13 = new Button { Text = "Fiókjelentés (0)" }) });

            richTextBox1 = new RichTextBox { Dock = DockStyle.Fill };

            // --- events ---
            richTextBox1.MouseLeave += richTextBox1_MouseLeave;
            rBtnDept.CheckedChanged += rBtnDept_CheckedChanged;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            button5.Click += button5_Click;
            _btnOpenReceipt.Click += _btnOpenReceipt_Click;
            button1.Click += button1_Click;
            _btnOpenStornoReceipt.Click += _btnOpenStornoReceipt_Click;
            _btnOpenReturnReceipt.Click += _btnOpenReturnReceipt_Click;
            button9.Click += button9_Click;
            _btnEmptiesReceipt.Click += _btnEmptiesReceipt_Click;
            SellItem.Click += SellItem_Click;
            _returnGoods.Click += _returnGoods_Click;
            button7.Click += button7_Click;
            button8.Click += button8_Click;
            _btnGetSubtotal.Click += _btnGetSubtotal_Click;
            _bntCloseItems.Click += _bntCloseItems_Click;
            _btnPay.Click += _btnPay_Click;
            button2.Click += button2_Click;
            _btnCloseReceipt.Click += _btnCloseReceipt_Click;
            _btnCloseInvoice.Click += _btnCloseInvoice_Click;
            _btnCloseStornoReceipt.Click += _btnCloseStornoReceipt_Click;
            button3.Click += button3_Click;
            button10.Click += button10_Click;
            button4.Click += button4_Click;
            button19.Click += _btnNapnyitas_Click;
            button11.Click += button11_Click;
            _btnPenzBe.Click += _btnPenzBe_Click;
            _btnPenzKi.Click += _btnPenzKi_Click;
            button6.Click += button6_Click;
            _btnDisplayText.Click += _btnDisplayText_Click_1;
            _btnDrawerOpen.Click += _btnDrawerOpen_Click;
            _btnBreaking.Click += _btnBreaking_Click;
            _btnFeed.Click += _btnFeed_Click_1;
            button12.Click += button12_Click;
            button13.Click += button13_Click;

            // --- form: the Fill control first (docked last), the menu last (docked first) ---
            Controls.AddRange(new Control[] { richTextBox1, left, top, bottom, menuStrip1 });
            MainMenuStrip = menuStrip1;
            ClientSize = new Size(900, 600);
            Text = "Teszt";
            Load += Teszt_Load;
        }

        /// <summary>
        /// Fills a group box with a two-column table: label and field, or two buttons, a row.
        /// </summary>
        private static GroupBox Box(GroupBox box, string text, params Control[] controls)
        {
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Location = new Point(3, 16) };
            foreach (Control c in controls)
            {
                c.AutoSize = true;
                c.Anchor = c is Label ? AnchorStyles.Left : AnchorStyles.Left | AnchorStyles.Right;
                table.Controls.Add(c);
            }
            box.Text = text;
            box.AutoSize = true;
            box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            box.Controls.Add(table);
            return box;
        }
    }
}
