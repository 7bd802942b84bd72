// Stand-in for the fiscal cash register and its driver, which cannot be had here. It keeps
// the register's state in memory while the program runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using R = System.Tuple<int, string>;
using SB = System.Text.StringBuilder;

namespace service
{
    public static class NR330
    {
        public static string Port { get; private set; }

        const string Ido = "yyyy.MM.dd HH:mm";
        static int hibaKod, penztaros, nyugtaSzam;
        static string hibaSzoveg = "", adoszam, fejlec, afa, azonosito, mac;
        static string nyugta, mentes; // open receipt: "fiscal", "nonfiscal", "empties"; XML2USB range
        static string[] euro = new string[4], autoAfa = new string[2];
        static bool gyakorlo, szemelyes;
        static TimeSpan eltolas; // set date/time minus the real one
        static decimal osszeg, fizetve, napiForgalom, kassza;
        static Dictionary<int, string> tablak = new Dictionary<int, string>(), opciok = new Dictionary<int, string>(),
            zJelentesek = new Dictionary<int, string>(); // Z number → date, sales
        static Dictionary<int, string[]> penztarosok = new Dictionary<int, string[]>(); // name, PIN
        static Dictionary<int, object[]> osztalyok = new Dictionary<int, object[]>(),
            cikkek = new Dictionary<int, object[]>(), eszkozok = new Dictionary<int, object[]>();

        // Answer to call h: (0, "h: OK…") or (code, "h: why"), kept as the last error.
        static R V(string h, int kod = 0, string szoveg = null)
        {
            string s = h + ": " + (kod != 0 ? szoveg : string.IsNullOrEmpty(szoveg) ? "OK" : "OK, " + szoveg);
            if (kod != 0) { hibaKod = kod; hibaSzoveg = s; }
            return Tuple.Create(kod, s);
        }

        // Runs f if connected; an ArgumentException from it is error 2.
        static R Ad(string h, Func<string> f)
        {
            if (Port == null) return V(h, 1, "no connection");
            try { return V(h, 0, f()); }
            catch (ArgumentException e) { return V(h, 2, e.Message); }
        }

        static R Tesz(string h, Action a) => Ad(h, () => { a(); return null; });
        static R Csak(string nev, params object[] a) => Tesz(H(nev, a), () => { });
        static R Import(string nev, string file) => Tesz(H(nev, file), () => { if (!File.Exists(file)) throw Hiba("file not found"); });
        static Exception Hiba(string m) => new ArgumentException(m);

        static string H(string nev, params object[] a)
            => nev + "(" + string.Join(", ", a.Select(x => x == null ? "null" : x is string ? "\"" + x + "\"" : Convert.ToString(x))) + ")";

        static string Ki(SB sb, object v) { string s = Convert.ToString(v); sb?.Clear().Append(s); return s; }

        // Writes r[i…] into the sbs; returns all of r as text.
        static string Ki(object[] r, int i, params SB[] sb) { foreach (SB b in sb) Ki(b, r[i++]); return string.Join("; ", r); }

        static int I(object o) => Convert.ToInt32(o);

        static decimal Szam(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : throw Hiba("not a number: \"" + s + "\"");
        }

        static int Tart(long n, int max) => n < 1 || n > max ? throw Hiba("number out of range 1-" + max + ": " + n) : (int)n;

        // Records hold the setter's fields in order; never set: db empty fields.
        static R Ment(string nev, Dictionary<int, object[]> d, int max, int n, params object[] r)
            => Tesz(H(nev, new object[] { n }.Concat(r).ToArray()), () => d[Tart(n, max)] = r);

        static object[] Rek(Dictionary<int, object[]> d, int n, int db) { object[] r; return Port != null && d.TryGetValue(n, out r) ? r : new object[db]; }

        static R Olvas(string h, int n, int max, object[] r) => Ad(h, () => { Tart(n, max); return Ki(r, 0); });

        static void Nyitott(string fajta)
        {
            if (nyugta == null || (fajta != null && nyugta != fajta)) throw Hiba("no open receipt" + (fajta == null ? "" : " of kind " + fajta));
        }

        static void Nyit(string fajta)
        {
            if (nyugta != null) throw Hiba("a " + nyugta + " receipt is already open");
            nyugta = fajta; osszeg = fizetve = 0;
        }

        static R Zar(string h, string fajta, bool szamol, SB a, SB b) => Ad(h, () =>
        {
            Nyitott(fajta);
            if (szamol && fizetve < osszeg) throw Hiba("not paid");
            if (szamol) { nyugtaSzam++; napiForgalom += osszeg; kassza += osszeg; }
            string s = "receipts " + Ki(a, nyugtaSzam) + ", total " + Ki(b, osszeg);
            nyugta = null; osszeg = fizetve = 0;
            return s;
        });

        static R Elad(string h, string value) => Ad(h, () => { Nyitott(null); osszeg += Szam(value); return "subtotal " + osszeg; });

        static R Modosit(string nev, int elojel, bool percent, bool subtotal, string vatSubgroup, string value, SB outValue)
            => Ad(H(nev, percent, subtotal, vatSubgroup, value), () =>
            {
                Nyitott(null);
                decimal v = Szam(value), o = percent ? Math.Round(osszeg * v / 100, 2) : v;
                osszeg += elojel * o;
                return "amount " + Ki(outValue, o) + ", subtotal " + osszeg;
            });

        static string Penz(int amount, SB a, SB b)
        {
            if (kassza + amount < 0) throw Hiba("only " + kassza + " in the drawer");
            kassza += amount;
            return "amount " + Ki(a, Math.Abs(amount)) + ", cash in drawer " + Ki(b, kassza);
        }

        static string Osszesen() => "receipts " + nyugtaSzam + ", day sales " + napiForgalom + ", cash in drawer " + kassza;
        static string Most() => (DateTime.Now + eltolas).ToString(Ido, CultureInfo.InvariantCulture);

        // connection, values
        public static R OpenPort(string port)
        {
            if (string.IsNullOrEmpty(port)) return V(H("OpenPort", port), 2, "no port given");
            Port = port;
            return V(H("OpenPort", port));
        }

        public static R SetDataTable(int table, string value) => Tesz(H("SetDataTable", table, value), () => tablak[table] = value);

        public static R GetDataTable(int table, SB value)
        {
            string v, h = H("GetDataTable", table);
            if (Port == null) return V(h, 1, "no connection");
            if (tablak.TryGetValue(table, out v)) return V(h, 0, Ki(value, v));
            Ki(value, "");
            return V(h, 0x100, "table never set (empty)");
        }

        public static R SetTPID(string tpid) => Tesz(H("SetTPID", tpid), () => adoszam = tpid);
        public static R GetTPID(int kind, SB tpid, int print) => Ad(H("GetTPID", kind, print), () => Ki(tpid, adoszam));
        public static R SetHeader(string lines) => Tesz(H("SetHeader", lines), () => fejlec = lines);
        public static R GetHeader(SB lines) => Ad(H("GetHeader"), () => Ki(lines, fejlec));
        public static R SetVat(string data) => Tesz(H("SetVat", data), () => afa = data);
        public static R GetVat(SB data) => Ad(H("GetVat"), () => Ki(data, afa));
        public static R SetAutoVat(string start, string data) => Tesz(H("SetAutoVat", start, data), () => autoAfa = new[] { start, data });
        public static R GetAutoVat(SB start, SB data) => Ad(H("GetAutoVat"), () => Ki(autoAfa, 0, start, data));

        public static R SetEuroSwitchDate(string prepStart, string changeDate, string termination, string rate)
            => Tesz(H("SetEuroSwitchDate", prepStart, changeDate, termination, rate), () => euro = new[] { prepStart, changeDate, termination, rate });

        public static R GetEuroSwitchDate(SB prepStart, SB changeDate, SB termination, SB rate)
            => Ad(H("GetEuroSwitchDate"), () => Ki(euro, 0, prepStart, changeDate, termination, rate));

        public static R SetSysOpt(int option, string value) => Tesz(H("SetSysOpt", option, value), () => opciok[option] = value);
        public static R GetSysOpt(int option, SB value) => Ad(H("GetSysOpt", option), () => { string v; opciok.TryGetValue(option, out v); return Ki(value, v); });
        public static R SetClerk(int clerk, string name, string pin) => Tesz(H("SetClerk", clerk, name, pin), () => penztarosok[clerk] = new[] { name, pin ?? "" });
        public static R GetClerk(int clerk, SB name) => Ad(H("GetClerk", clerk), () => { string[] p; penztarosok.TryGetValue(clerk, out p); return Ki(name, p?[0]); });

        public static R ClerkLogin(int clerk, string pin) => Tesz(H("ClerkLogin", clerk, pin), () =>
        {
            string[] p;
            if (!penztarosok.TryGetValue(clerk, out p)) throw Hiba("unknown clerk");
            if (p[1] != (pin ?? "")) throw Hiba("wrong PIN");
            penztaros = clerk;
        });

        public static R ClerkLogout() => Tesz(H("ClerkLogout"), () => penztaros = 0);
        public static R PracticeMode(bool on) => Tesz(H("PracticeMode", on), () => gyakorlo = on);

        public static R SetMAC(string mac) => Tesz(H("SetMAC", mac), () =>
        {
            if (mac == null || !Regex.IsMatch(mac, "^[0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){5}$")) throw Hiba("MAC must be XX:XX:XX:XX:XX:XX (hex)");
            NR330.mac = mac;
        });

        public static R SetIdentification(string id) => Tesz(H("SetIdentification", id), () => azonosito = id);

        public static R SetDateTime(string dateTime) => Tesz(H("SetDateTime", dateTime), () =>
        {
            DateTime d;
            if (!DateTime.TryParseExact(dateTime, Ido, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) throw Hiba("date must be " + Ido);
            eltolas = d - DateTime.Now;
        });

        public static R GetDateTime(SB dateTime) => Ad(H("GetDateTime"), () => Ki(dateTime, Most()));

        public static R Personalize(string apNumber, string tpid) => Tesz(H("Personalize", apNumber, tpid), () =>
        {
            if (szemelyes) throw Hiba("already personalized");
            tablak[44] = apNumber; adoszam = tpid; szemelyes = true;
        });

        public static R ServiceActivity(int serviceId, string description) => Csak("ServiceActivity", serviceId, description);

        // records: departments 1-99, PLUs 1-20000, payment media 1-20
        public static R GetDepartment(int dept, ref int price, SB deptName, SB taxTable_price, SB taxTable_weight, SB taxTable_notrans, SB taxTable_nonegativ, SB taxTable_noadd, ref int weight, ref int notransaction, ref int nonegativ, ref int noaddition)
        {
            object[] r = Rek(osztalyok, dept, 11);
            price = I(r[0]); Ki(r, 1, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd);
            weight = I(r[7]); notransaction = I(r[8]); nonegativ = I(r[9]); noaddition = I(r[10]);
            return Olvas(H("GetDepartment", dept), dept, 99, r);
        }

        public static R SetDepartment_bynum(int dept, int price, string deptName, string taxTable_price, string taxTable_weight, string taxTable_notrans, string taxTable_nonegativ, string taxTable_noadd, int weight, int notransaction, int nonegativ, int noaddition)
            => Ment("SetDepartment_bynum", osztalyok, 99, dept, price, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd, weight, notransaction, nonegativ, noaddition);

        public static R GetPLU_bynum(int plu, SB pluName, ref int price, SB deptName, SB taxTable_price, SB taxTable_weight, SB taxTable_notrans, SB taxTable_nonegativ, SB taxTable_noadd, ref int weight, ref int notransaction, ref int nonegativ, ref int noaddition, ref int linkedNumber, SB linkedPLU)
        {
            object[] r = Rek(cikkek, plu, 14);
            Ki(pluName, r[0]); price = I(r[1]); Ki(r, 2, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd);
            weight = I(r[8]); notransaction = I(r[9]); nonegativ = I(r[10]); noaddition = I(r[11]); linkedNumber = I(r[12]); Ki(linkedPLU, r[13]);
            return Olvas(H("GetPLU_bynum", plu), plu, 20000, r);
        }

        public static R SetPLU_bynum(int plu, string pluName, int price, string deptName, string taxTable_price, string taxTable_weight, string taxTable_notrans, string taxTable_nonegativ, string taxTable_noadd, int weight, int notransaction, int nonegativ, int noaddition, int linkedNumber, string linkedPLU)
            => Ment("SetPLU_bynum", cikkek, 20000, plu, pluName, price, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd, weight, notransaction, nonegativ, noaddition, linkedNumber, linkedPLU);

        public static R GetPaymentMedia(int medium, ref int f_1024, ref int opened, SB f_287, SB mediaName, SB rate, SB value)
        {
            object[] r = Rek(eszkozok, medium, 6);
            f_1024 = I(r[0]); opened = I(r[1]); Ki(r, 2, f_287, mediaName, rate, value);
            return Olvas(H("GetPaymentMedia", medium), medium, 20, r);
        }

        public static R SetPaymentMedia(int medium, int f_1024, int opened, string f_287, string mediaName, string rate, string value)
            => Ment("SetPaymentMedia", eszkozok, 20, medium, f_1024, opened, f_287, mediaName, rate, value);

        public static R PLUDelete() => Tesz(H("PLUDelete"), () => cikkek.Clear());

        public static R PLUDelete(long from, long to) => Ad(H("PLUDelete", from, to), () =>
        {
            if (Tart(from, 20000) > Tart(to, 20000)) throw Hiba("from > to");
            List<int> t = cikkek.Keys.Where(k => k >= from && k <= to).ToList();
            foreach (int k in t) cikkek.Remove(k);
            return t.Count + " deleted";
        });

        public static R SetPLUDelete(long plu) => Tesz(H("SetPLUDelete", plu), () => cikkek.Remove(Tart(plu, 20000)));

        public static R GetRegister(int kind, int register, int print, SB value) => Ad(H("GetRegister", kind, register, print), () =>
        {
            if (register >= 128 && register <= 130) return Ki(value, new[] { osztalyok, cikkek, eszkozok }[register - 128].Keys.DefaultIfEmpty().Max());
            if (register < 1 || register > 4) throw Hiba("no such register");
            return Ki(value, new object[] { nyugtaSzam, zJelentesek.Count, napiForgalom, kassza }[register - 1]);
        });

        // receipts
        public static R OpenReceipt(string taxNumber) => Tesz(H("OpenReceipt", taxNumber), () => Nyit("fiscal"));
        public static R OpenNonFiscalReceipt() => Tesz(H("OpenNonFiscalReceipt"), () => Nyit("nonfiscal"));
        public static R OpenEmptiesReceipt() => Tesz(H("OpenEmptiesReceipt"), () => Nyit("empties"));

        public static R SellItem(string desc, string tariff, string vatSubgroup, string quantity, string quantityUnit, string unitPrice, string value)
            => Elad(H("SellItem", desc, tariff, vatSubgroup, quantity, quantityUnit, unitPrice, value), value);

        public static R SellDept(short kind, string desc, string tariff, string code, string quantity, string quantityUnit, string unitPrice, string value)
            => Elad(H("SellDept", kind, desc, tariff, code, quantity, quantityUnit, unitPrice, value), value);

        public static R Discount(bool percent, bool subtotal, string vatSubgroup, string value, SB outValue) => Modosit("Discount", -1, percent, subtotal, vatSubgroup, value, outValue);
        public static R Surcharge(bool percent, bool subtotal, string vatSubgroup, string value, SB outValue) => Modosit("Surcharge", 1, percent, subtotal, vatSubgroup, value, outValue);
        public static R GetSubtotal(SB subtotal) => Ad(H("GetSubtotal"), () => Ki(subtotal, osszeg));
        public static R CloseItems(string subtotal) => Tesz(H("CloseItems", subtotal), () => { if (Szam(subtotal) != osszeg) throw Hiba("the subtotal is " + osszeg); });

        public static R Pay(string amount, int paymentType, int flag, SB paid, SB remaining) => Ad(H("Pay", amount, paymentType, flag), () =>
        {
            Nyitott(null);
            if (flag == 255) fizetve = Math.Max(fizetve, osszeg); else fizetve += Szam(amount);
            return "paid " + Ki(paid, fizetve) + ", remaining " + Ki(remaining, Math.Max(0, osszeg - fizetve));
        });

        public static R CloseReceipt(SB fiscal, SB printerFiscal) => Zar(H("CloseReceipt"), "fiscal", true, fiscal, printerFiscal);
        public static R CloseInvoice(SB a, SB b) => Zar(H("CloseInvoice"), "fiscal", true, a, b);
        public static R CloseStornoReceipt(string reason, SB a, SB b) => Zar(H("CloseStornoReceipt", reason), "fiscal", false, a, b);
        public static R CloseReturnReceipt(string reason, SB a, SB b) => Zar(H("CloseReturnReceipt", reason), "fiscal", false, a, b);
        public static R CloseNonFiscalReceipt(SB a, SB b) => Zar(H("CloseNonFiscalReceipt"), "nonfiscal", false, a, b);
        public static R CloseEmptiesReceipt(SB a, SB b) => Zar(H("CloseEmptiesReceipt"), "empties", false, a, b);
        public static R NotePrint(string text) => Tesz(H("NotePrint", text), () => Nyitott("nonfiscal"));

        // cash, reports, status
        public static R DayOpen(string medium) => Csak("DayOpen", medium);
        public static R CashIn(string medium, int amount, string note, SB a, SB b) => Ad(H("CashIn", medium, amount, note), () => Penz(amount, a, b));
        public static R CashOut(string medium, int amount, string note, SB a, SB b) => Ad(H("CashOut", medium, amount, note), () => Penz(-amount, a, b));
        public static R CashDeclaration(string medium, int amount) => Csak("CashDeclaration", medium, amount);
        public static R XReport() => Ad(H("XReport"), Osszesen);
        public static R RegisterPrint() => Ad(H("RegisterPrint"), Osszesen);
        public static R ReportDrawerDetermination(int kind) => Ad(H("ReportDrawerDetermination", kind), () => "cash in drawer " + kassza);

        public static R DayClose() => Ad(H("DayClose"), () =>
        {
            string z = zJelentesek[zJelentesek.Count + 1] = Most() + ", day sales " + napiForgalom;
            napiForgalom = nyugtaSzam = 0;
            return "Z " + zJelentesek.Count + ", " + z;
        });

        public static R FMList(int fromZ, int toZ) => Ad(H("FMList", fromZ, toZ), () =>
        {
            string[] z = zJelentesek.Where(x => x.Key >= fromZ && x.Key <= toZ).Select(x => "Z " + x.Key + ", " + x.Value).ToArray();
            return z.Length == 0 ? "no Z reports in this range" : string.Join("; ", z);
        });

        public static R GetLastError(SB ecrCode, SB description) => Ad(H("GetLastError"), () => Ki(ecrCode, hibaKod) + " " + Ki(description, hibaSzoveg));
        public static R DBLastError() => Ad(H("DBLastError"), () => "last error " + hibaKod + " " + hibaSzoveg);
        public static R ClrLastError() => Tesz(H("ClrLastError"), () => { hibaKod = 0; hibaSzoveg = ""; });

        public static R GetStatus(SB status) => Ad(H("GetStatus"), () =>
        {
            string[] p;
            string k = penztaros == 0 ? "none" : penztaros + (penztarosok.TryGetValue(penztaros, out p) ? " " + p[0] : "");
            return Ki(status, "port " + Port + "; receipt " + (nyugta ?? "none") + "; clerk " + k + "; practice mode " + (gyakorlo ? "on" : "off")
                + "; MAC " + mac + "; identification " + azonosito);
        });

        public static R XML2USB_start(int fromZ, int toZ) => Tesz(H("XML2USB_start", fromZ, toZ), () => { if (fromZ > toZ) throw Hiba("from > to"); mentes = "Z " + fromZ + "-" + toZ; });

        public static R XML2USB_status(ref int status, SB text)
        {
            if (Port != null) status = mentes == null ? 0 : 1;
            return Ad(H("XML2USB_status"), () => Ki(text, mentes == null ? "idle" : "saving " + mentes));
        }

        public static R XML2USB_cancel() => Tesz(H("XML2USB_cancel"), () => mentes = null);

        // answer only
        public static R Block() => Csak("Block");
        public static R Unblock() => Csak("Unblock");
        public static R Breaking() => Csak("Breaking");
        public static R DrawerOpen() => Csak("DrawerOpen");
        public static R PaperFeed() => Csak("PaperFeed");
        public static R DisplayText(string line1, string line2) => Csak("DisplayText", line1, line2);
        public static R HardwareTest(int kind) => Csak("HardwareTest", kind);
        public static R ReceiptSample() => Csak("ReceiptSample");
        public static R ReceiptDataRefresh() => Csak("ReceiptDataRefresh");
        public static R ChangeEnvironment(int env) => Csak("ChangeEnvironment", env);
        public static R DateSetDeadline() => Csak("DateSetDeadline");
        public static R ClearCertificate() => Csak("ClearCertificate");
        public static R EnableVATchange() => Csak("EnableVATchange");
        public static R SwitchToEuro() => Csak("SwitchToEuro");
        public static R EnableEcrFwUpdate() => Csak("EnableEcrFwUpdate");
        public static R XMLPLU(string code, int kind) => Csak("XMLPLU", code, kind);
        public static R XMLDEPT(string code, int kind) => Csak("XMLDEPT", code, kind);
        public static R UploadAllDept(string file) => Csak("UploadAllDept", file);
        public static R DownloadDeptFile(string file) => Csak("DownloadDeptFile", file);
        public static R ImportSignatureKey(string file) => Import("ImportSignatureKey", file);
        public static R ImportEJCertificate(string file) => Import("ImportEJCertificate", file);
        public static R ImportEJSeed(string file) => Import("ImportEJSeed", file);
        public static R ImportRootCA(string file) => Import("ImportRootCA", file);
    }
}
