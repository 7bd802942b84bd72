// Stand-in for the fiscal cash register and its driver, which cannot be had here. It keeps
// the register's state in memory while the program runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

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
        static Tuple<int, string> Valasz(string h, int kod = 0, string szoveg = null)
        {
            string s = h + ": " + (kod != 0 ? szoveg : string.IsNullOrEmpty(szoveg) ? "OK" : "OK, " + szoveg);
            if (kod != 0) { hibaKod = kod; hibaSzoveg = s; }
            return Tuple.Create(kod, s);
        }

        // Runs f if connected; an ArgumentException from it is error 2.
        static Tuple<int, string> Ad(string h, Func<string> f)
        {
            if (Port == null) return Valasz(h, 1, "no connection");
            try { return Valasz(h, 0, f()); }
            catch (ArgumentException e) { return Valasz(h, 2, e.Message); }
        }

        static Tuple<int, string> Tesz(string h, Action a) => Ad(h, () => { a(); return null; });
        static Tuple<int, string> Csak(string nev, params object[] a) => Tesz(Hivas(nev, a), () => { });
        static Tuple<int, string> Import(string nev, string file) => Tesz(Hivas(nev, file), () => { if (!File.Exists(file)) throw Hiba("file not found"); });
        static Exception Hiba(string m) => new ArgumentException(m);

        static string Hivas(string nev, params object[] a)
            => nev + "(" + string.Join(", ", a.Select(x => x == null ? "null" : x is string ? "\"" + x + "\"" : Convert.ToString(x))) + ")";

        static string Ki(StringBuilder sb, object v) { string s = Convert.ToString(v); sb?.Clear().Append(s); return s; }

        // Writes r[i…] into the sbs; returns all of r as text.
        static string Ki(object[] r, int i, params StringBuilder[] sb) { foreach (StringBuilder b in sb) Ki(b, r[i++]); return string.Join("; ", r); }

        static int Egesz(object o) => Convert.ToInt32(o);

        static decimal Szam(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : throw Hiba("not a number: \"" + s + "\"");
        }

        static int Tart(long n, int max) => n < 1 || n > max ? throw Hiba("number out of range 1-" + max + ": " + n) : (int)n;

        // Records hold the setter's fields in order; never set: db empty fields.
        static Tuple<int, string> Ment(string nev, Dictionary<int, object[]> d, int max, int n, params object[] r)
            => Tesz(Hivas(nev, new object[] { n }.Concat(r).ToArray()), () => d[Tart(n, max)] = r);

        static object[] Rek(Dictionary<int, object[]> d, int n, int db) { object[] r; return Port != null && d.TryGetValue(n, out r) ? r : new object[db]; }

        static Tuple<int, string> Olvas(string h, int n, int max, object[] r) => Ad(h, () => { Tart(n, max); return Ki(r, 0); });

        static void Nyitott(string fajta)
        {
            if (nyugta == null || (fajta != null && nyugta != fajta)) throw Hiba("no open receipt" + (fajta == null ? "" : " of kind " + fajta));
        }

        static void Nyit(string fajta)
        {
            if (nyugta != null) throw Hiba("a " + nyugta + " receipt is already open");
            nyugta = fajta; osszeg = fizetve = 0;
        }

        static Tuple<int, string> Zar(string h, string fajta, bool szamol, StringBuilder a, StringBuilder b) => Ad(h, () =>
        {
            Nyitott(fajta);
            if (szamol && fizetve < osszeg) throw Hiba("not paid");
            if (szamol) { nyugtaSzam++; napiForgalom += osszeg; kassza += osszeg; }
            string s = "receipts " + Ki(a, nyugtaSzam) + ", total " + Ki(b, osszeg);
            nyugta = null; osszeg = fizetve = 0;
            return s;
        });

        static Tuple<int, string> Elad(string h, string value) => Ad(h, () => { Nyitott(null); osszeg += Szam(value); return "subtotal " + osszeg; });

        static Tuple<int, string> Modosit(string nev, int elojel, bool percent, bool subtotal, string vatSubgroup, string value, StringBuilder outValue)
            => Ad(Hivas(nev, percent, subtotal, vatSubgroup, value), () =>
            {
                Nyitott(null);
                decimal v = Szam(value), o = percent ? Math.Round(osszeg * v / 100, 2) : v;
                osszeg += elojel * o;
                return "amount " + Ki(outValue, o) + ", subtotal " + osszeg;
            });

        static string Penz(int amount, StringBuilder a, StringBuilder b)
        {
            if (kassza + amount < 0) throw Hiba("only " + kassza + " in the drawer");
            kassza += amount;
            return "amount " + Ki(a, Math.Abs(amount)) + ", cash in drawer " + Ki(b, kassza);
        }

        static string Osszesen() => "receipts " + nyugtaSzam + ", day sales " + napiForgalom + ", cash in drawer " + kassza;
        static string Most() => (DateTime.Now + eltolas).ToString(Ido, CultureInfo.InvariantCulture);

        // connection, values
        public static Tuple<int, string> OpenPort(string port)
        {
            if (string.IsNullOrEmpty(port)) return Valasz(Hivas("OpenPort", port), 2, "no port given");
            Port = port;
            return Valasz(Hivas("OpenPort", port));
        }

        public static Tuple<int, string> SetDataTable(int table, string value) => Tesz(Hivas("SetDataTable", table, value), () => tablak[table] = value);

        public static Tuple<int, string> GetDataTable(int table, StringBuilder value)
        {
            string v, h = Hivas("GetDataTable", table);
            if (Port == null) return Valasz(h, 1, "no connection");
            if (tablak.TryGetValue(table, out v)) return Valasz(h, 0, Ki(value, v));
            Ki(value, "");
            return Valasz(h, 0x100, "table never set (empty)");
        }

        public static Tuple<int, string> SetTPID(string tpid) => Tesz(Hivas("SetTPID", tpid), () => adoszam = tpid);
        public static Tuple<int, string> GetTPID(int kind, StringBuilder tpid, int print) => Ad(Hivas("GetTPID", kind, print), () => Ki(tpid, adoszam));
        public static Tuple<int, string> SetHeader(string lines) => Tesz(Hivas("SetHeader", lines), () => fejlec = lines);
        public static Tuple<int, string> GetHeader(StringBuilder lines) => Ad(Hivas("GetHeader"), () => Ki(lines, fejlec));
        public static Tuple<int, string> SetVat(string data) => Tesz(Hivas("SetVat", data), () => afa = data);
        public static Tuple<int, string> GetVat(StringBuilder data) => Ad(Hivas("GetVat"), () => Ki(data, afa));
        public static Tuple<int, string> SetAutoVat(string start, string data) => Tesz(Hivas("SetAutoVat", start, data), () => autoAfa = new[] { start, data });
        public static Tuple<int, string> GetAutoVat(StringBuilder start, StringBuilder data) => Ad(Hivas("GetAutoVat"), () => Ki(autoAfa, 0, start, data));

        public static Tuple<int, string> SetEuroSwitchDate(string prepStart, string changeDate, string termination, string rate)
            => Tesz(Hivas("SetEuroSwitchDate", prepStart, changeDate, termination, rate), () => euro = new[] { prepStart, changeDate, termination, rate });

        public static Tuple<int, string> GetEuroSwitchDate(StringBuilder prepStart, StringBuilder changeDate, StringBuilder termination, StringBuilder rate)
            => Ad(Hivas("GetEuroSwitchDate"), () => Ki(euro, 0, prepStart, changeDate, termination, rate));

        public static Tuple<int, string> SetSysOpt(int option, string value) => Tesz(Hivas("SetSysOpt", option, value), () => opciok[option] = value);
        public static Tuple<int, string> GetSysOpt(int option, StringBuilder value) => Ad(Hivas("GetSysOpt", option), () => { string v; opciok.TryGetValue(option, out v); return Ki(value, v); });
        public static Tuple<int, string> SetClerk(int clerk, string name, string pin) => Tesz(Hivas("SetClerk", clerk, name, pin), () => penztarosok[clerk] = new[] { name, pin ?? "" });
        public static Tuple<int, string> GetClerk(int clerk, StringBuilder name) => Ad(Hivas("GetClerk", clerk), () => { string[] p; penztarosok.TryGetValue(clerk, out p); return Ki(name, p?[0]); });

        public static Tuple<int, string> ClerkLogin(int clerk, string pin) => Tesz(Hivas("ClerkLogin", clerk, pin), () =>
        {
            string[] p;
            if (!penztarosok.TryGetValue(clerk, out p)) throw Hiba("unknown clerk");
            if (p[1] != (pin ?? "")) throw Hiba("wrong PIN");
            penztaros = clerk;
        });

        public static Tuple<int, string> ClerkLogout() => Tesz(Hivas("ClerkLogout"), () => penztaros = 0);
        public static Tuple<int, string> PracticeMode(bool on) => Tesz(Hivas("PracticeMode", on), () => gyakorlo = on);

        public static Tuple<int, string> SetMAC(string mac) => Tesz(Hivas("SetMAC", mac), () =>
        {
            if (mac == null || !Regex.IsMatch(mac, "^[0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){5}$")) throw Hiba("MAC must be XX:XX:XX:XX:XX:XX (hex)");
            NR330.mac = mac;
        });

        public static Tuple<int, string> SetIdentification(string id) => Tesz(Hivas("SetIdentification", id), () => azonosito = id);

        public static Tuple<int, string> SetDateTime(string dateTime) => Tesz(Hivas("SetDateTime", dateTime), () =>
        {
            DateTime d;
            if (!DateTime.TryParseExact(dateTime, Ido, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) throw Hiba("date must be " + Ido);
            eltolas = d - DateTime.Now;
        });

        public static Tuple<int, string> GetDateTime(StringBuilder dateTime) => Ad(Hivas("GetDateTime"), () => Ki(dateTime, Most()));

        public static Tuple<int, string> Personalize(string apNumber, string tpid) => Tesz(Hivas("Personalize", apNumber, tpid), () =>
        {
            if (szemelyes) throw Hiba("already personalized");
            tablak[44] = apNumber; adoszam = tpid; szemelyes = true;
        });

        public static Tuple<int, string> ServiceActivity(int serviceId, string description) => Csak("ServiceActivity", serviceId, description);

        // records: departments 1-99, PLUs 1-20000, payment media 1-20
        public static Tuple<int, string> GetDepartment(int dept, ref int price, StringBuilder deptName, StringBuilder taxTable_price, StringBuilder taxTable_weight, StringBuilder taxTable_notrans, StringBuilder taxTable_nonegativ, StringBuilder taxTable_noadd, ref int weight, ref int notransaction, ref int nonegativ, ref int noaddition)
        {
            object[] r = Rek(osztalyok, dept, 11);
            price = Egesz(r[0]); Ki(r, 1, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd);
            weight = Egesz(r[7]); notransaction = Egesz(r[8]); nonegativ = Egesz(r[9]); noaddition = Egesz(r[10]);
            return Olvas(Hivas("GetDepartment", dept), dept, 99, r);
        }

        public static Tuple<int, string> SetDepartment_bynum(int dept, int price, string deptName, string taxTable_price, string taxTable_weight, string taxTable_notrans, string taxTable_nonegativ, string taxTable_noadd, int weight, int notransaction, int nonegativ, int noaddition)
            => Ment("SetDepartment_bynum", osztalyok, 99, dept, price, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd, weight, notransaction, nonegativ, noaddition);

        public static Tuple<int, string> GetPLU_bynum(int plu, StringBuilder pluName, ref int price, StringBuilder deptName, StringBuilder taxTable_price, StringBuilder taxTable_weight, StringBuilder taxTable_notrans, StringBuilder taxTable_nonegativ, StringBuilder taxTable_noadd, ref int weight, ref int notransaction, ref int nonegativ, ref int noaddition, ref int linkedNumber, StringBuilder linkedPLU)
        {
            object[] r = Rek(cikkek, plu, 14);
            Ki(pluName, r[0]); price = Egesz(r[1]); Ki(r, 2, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd);
            weight = Egesz(r[8]); notransaction = Egesz(r[9]); nonegativ = Egesz(r[10]); noaddition = Egesz(r[11]); linkedNumber = Egesz(r[12]); Ki(linkedPLU, r[13]);
            return Olvas(Hivas("GetPLU_bynum", plu), plu, 20000, r);
        }

        public static Tuple<int, string> SetPLU_bynum(int plu, string pluName, int price, string deptName, string taxTable_price, string taxTable_weight, string taxTable_notrans, string taxTable_nonegativ, string taxTable_noadd, int weight, int notransaction, int nonegativ, int noaddition, int linkedNumber, string linkedPLU)
            => Ment("SetPLU_bynum", cikkek, 20000, plu, pluName, price, deptName, taxTable_price, taxTable_weight, taxTable_notrans, taxTable_nonegativ, taxTable_noadd, weight, notransaction, nonegativ, noaddition, linkedNumber, linkedPLU);

        public static Tuple<int, string> GetPaymentMedia(int medium, ref int f_1024, ref int opened, StringBuilder f_287, StringBuilder mediaName, StringBuilder rate, StringBuilder value)
        {
            object[] r = Rek(eszkozok, medium, 6);
            f_1024 = Egesz(r[0]); opened = Egesz(r[1]); Ki(r, 2, f_287, mediaName, rate, value);
            return Olvas(Hivas("GetPaymentMedia", medium), medium, 20, r);
        }

        public static Tuple<int, string> SetPaymentMedia(int medium, int f_1024, int opened, string f_287, string mediaName, string rate, string value)
            => Ment("SetPaymentMedia", eszkozok, 20, medium, f_1024, opened, f_287, mediaName, rate, value);

        public static Tuple<int, string> PLUDelete() => Tesz(Hivas("PLUDelete"), () => cikkek.Clear());

        public static Tuple<int, string> PLUDelete(long from, long to) => Ad(Hivas("PLUDelete", from, to), () =>
        {
            if (Tart(from, 20000) > Tart(to, 20000)) throw Hiba("from > to");
            List<int> t = cikkek.Keys.Where(k => k >= from && k <= to).ToList();
            foreach (int k in t) cikkek.Remove(k);
            return t.Count + " deleted";
        });

        public static Tuple<int, string> SetPLUDelete(long plu) => Tesz(Hivas("SetPLUDelete", plu), () => cikkek.Remove(Tart(plu, 20000)));

        public static Tuple<int, string> GetRegister(int kind, int register, int print, StringBuilder value) => Ad(Hivas("GetRegister", kind, register, print), () =>
        {
            if (register >= 128 && register <= 130) return Ki(value, new[] { osztalyok, cikkek, eszkozok }[register - 128].Keys.DefaultIfEmpty().Max());
            if (register < 1 || register > 4) throw Hiba("no such register");
            return Ki(value, new object[] { nyugtaSzam, zJelentesek.Count, napiForgalom, kassza }[register - 1]);
        });

        // receipts
        public static Tuple<int, string> OpenReceipt(string taxNumber) => Tesz(Hivas("OpenReceipt", taxNumber), () => Nyit("fiscal"));
        public static Tuple<int, string> OpenNonFiscalReceipt() => Tesz(Hivas("OpenNonFiscalReceipt"), () => Nyit("nonfiscal"));
        public static Tuple<int, string> OpenEmptiesReceipt() => Tesz(Hivas("OpenEmptiesReceipt"), () => Nyit("empties"));

        public static Tuple<int, string> SellItem(string desc, string tariff, string vatSubgroup, string quantity, string quantityUnit, string unitPrice, string value)
            => Elad(Hivas("SellItem", desc, tariff, vatSubgroup, quantity, quantityUnit, unitPrice, value), value);

        public static Tuple<int, string> SellDept(short kind, string desc, string tariff, string code, string quantity, string quantityUnit, string unitPrice, string value)
            => Elad(Hivas("SellDept", kind, desc, tariff, code, quantity, quantityUnit, unitPrice, value), value);

        public static Tuple<int, string> Discount(bool percent, bool subtotal, string vatSubgroup, string value, StringBuilder outValue) => Modosit("Discount", -1, percent, subtotal, vatSubgroup, value, outValue);
        public static Tuple<int, string> Surcharge(bool percent, bool subtotal, string vatSubgroup, string value, StringBuilder outValue) => Modosit("Surcharge", 1, percent, subtotal, vatSubgroup, value, outValue);
        public static Tuple<int, string> GetSubtotal(StringBuilder subtotal) => Ad(Hivas("GetSubtotal"), () => Ki(subtotal, osszeg));
        public static Tuple<int, string> CloseItems(string subtotal) => Tesz(Hivas("CloseItems", subtotal), () => { if (Szam(subtotal) != osszeg) throw Hiba("the subtotal is " + osszeg); });

        public static Tuple<int, string> Pay(string amount, int paymentType, int flag, StringBuilder paid, StringBuilder remaining) => Ad(Hivas("Pay", amount, paymentType, flag), () =>
        {
            Nyitott(null);
            if (flag == 255) fizetve = Math.Max(fizetve, osszeg); else fizetve += Szam(amount);
            return "paid " + Ki(paid, fizetve) + ", remaining " + Ki(remaining, Math.Max(0, osszeg - fizetve));
        });

        public static Tuple<int, string> CloseReceipt(StringBuilder fiscal, StringBuilder printerFiscal) => Zar(Hivas("CloseReceipt"), "fiscal", true, fiscal, printerFiscal);
        public static Tuple<int, string> CloseInvoice(StringBuilder a, StringBuilder b) => Zar(Hivas("CloseInvoice"), "fiscal", true, a, b);
        public static Tuple<int, string> CloseStornoReceipt(string reason, StringBuilder a, StringBuilder b) => Zar(Hivas("CloseStornoReceipt", reason), "fiscal", false, a, b);
        public static Tuple<int, string> CloseReturnReceipt(string reason, StringBuilder a, StringBuilder b) => Zar(Hivas("CloseReturnReceipt", reason), "fiscal", false, a, b);
        public static Tuple<int, string> CloseNonFiscalReceipt(StringBuilder a, StringBuilder b) => Zar(Hivas("CloseNonFiscalReceipt"), "nonfiscal", false, a, b);
        public static Tuple<int, string> CloseEmptiesReceipt(StringBuilder a, StringBuilder b) => Zar(Hivas("CloseEmptiesReceipt"), "empties", false, a, b);
        public static Tuple<int, string> NotePrint(string text) => Tesz(Hivas("NotePrint", text), () => Nyitott("nonfiscal"));

        // cash, reports, status
        public static Tuple<int, string> DayOpen(string medium) => Csak("DayOpen", medium);
        public static Tuple<int, string> CashIn(string medium, int amount, string note, StringBuilder a, StringBuilder b) => Ad(Hivas("CashIn", medium, amount, note), () => Penz(amount, a, b));
        public static Tuple<int, string> CashOut(string medium, int amount, string note, StringBuilder a, StringBuilder b) => Ad(Hivas("CashOut", medium, amount, note), () => Penz(-amount, a, b));
        public static Tuple<int, string> CashDeclaration(string medium, int amount) => Csak("CashDeclaration", medium, amount);
        public static Tuple<int, string> XReport() => Ad(Hivas("XReport"), Osszesen);
        public static Tuple<int, string> RegisterPrint() => Ad(Hivas("RegisterPrint"), Osszesen);
        public static Tuple<int, string> ReportDrawerDetermination(int kind) => Ad(Hivas("ReportDrawerDetermination", kind), () => "cash in drawer " + kassza);

        public static Tuple<int, string> DayClose() => Ad(Hivas("DayClose"), () =>
        {
            string z = zJelentesek[zJelentesek.Count + 1] = Most() + ", day sales " + napiForgalom;
            napiForgalom = nyugtaSzam = 0;
            return "Z " + zJelentesek.Count + ", " + z;
        });

        public static Tuple<int, string> FMList(int fromZ, int toZ) => Ad(Hivas("FMList", fromZ, toZ), () =>
        {
            string[] z = zJelentesek.Where(x => x.Key >= fromZ && x.Key <= toZ).Select(x => "Z " + x.Key + ", " + x.Value).ToArray();
            return z.Length == 0 ? "no Z reports in this range" : string.Join("; ", z);
        });

        public static Tuple<int, string> GetLastError(StringBuilder ecrCode, StringBuilder description) => Ad(Hivas("GetLastError"), () => Ki(ecrCode, hibaKod) + " " + Ki(description, hibaSzoveg));
        public static Tuple<int, string> DBLastError() => Ad(Hivas("DBLastError"), () => "last error " + hibaKod + " " + hibaSzoveg);
        public static Tuple<int, string> ClrLastError() => Tesz(Hivas("ClrLastError"), () => { hibaKod = 0; hibaSzoveg = ""; });

        public static Tuple<int, string> GetStatus(StringBuilder status) => Ad(Hivas("GetStatus"), () =>
        {
            string[] p;
            string k = penztaros == 0 ? "none" : penztaros + (penztarosok.TryGetValue(penztaros, out p) ? " " + p[0] : "");
            return Ki(status, "port " + Port + "; receipt " + (nyugta ?? "none") + "; clerk " + k + "; practice mode " + (gyakorlo ? "on" : "off")
                + "; MAC " + mac + "; identification " + azonosito);
        });

        public static Tuple<int, string> XML2USB_start(int fromZ, int toZ) => Tesz(Hivas("XML2USB_start", fromZ, toZ), () => { if (fromZ > toZ) throw Hiba("from > to"); mentes = "Z " + fromZ + "-" + toZ; });

        public static Tuple<int, string> XML2USB_status(ref int status, StringBuilder text)
        {
            if (Port != null) status = mentes == null ? 0 : 1;
            return Ad(Hivas("XML2USB_status"), () => Ki(text, mentes == null ? "idle" : "saving " + mentes));
        }

        public static Tuple<int, string> XML2USB_cancel() => Tesz(Hivas("XML2USB_cancel"), () => mentes = null);

        // answer only
        public static Tuple<int, string> Block() => Csak("Block");
        public static Tuple<int, string> Unblock() => Csak("Unblock");
        public static Tuple<int, string> Breaking() => Csak("Breaking");
        public static Tuple<int, string> DrawerOpen() => Csak("DrawerOpen");
        public static Tuple<int, string> PaperFeed() => Csak("PaperFeed");
        public static Tuple<int, string> DisplayText(string line1, string line2) => Csak("DisplayText", line1, line2);
        public static Tuple<int, string> HardwareTest(int kind) => Csak("HardwareTest", kind);
        public static Tuple<int, string> ReceiptSample() => Csak("ReceiptSample");
        public static Tuple<int, string> ReceiptDataRefresh() => Csak("ReceiptDataRefresh");
        public static Tuple<int, string> ChangeEnvironment(int env) => Csak("ChangeEnvironment", env);
        public static Tuple<int, string> DateSetDeadline() => Csak("DateSetDeadline");
        public static Tuple<int, string> ClearCertificate() => Csak("ClearCertificate");
        public static Tuple<int, string> EnableVATchange() => Csak("EnableVATchange");
        public static Tuple<int, string> SwitchToEuro() => Csak("SwitchToEuro");
        public static Tuple<int, string> EnableEcrFwUpdate() => Csak("EnableEcrFwUpdate");
        public static Tuple<int, string> XMLPLU(string code, int kind) => Csak("XMLPLU", code, kind);
        public static Tuple<int, string> XMLDEPT(string code, int kind) => Csak("XMLDEPT", code, kind);
        public static Tuple<int, string> UploadAllDept(string file) => Csak("UploadAllDept", file);
        public static Tuple<int, string> DownloadDeptFile(string file) => Csak("DownloadDeptFile", file);
        public static Tuple<int, string> ImportSignatureKey(string file) => Import("ImportSignatureKey", file);
        public static Tuple<int, string> ImportEJCertificate(string file) => Import("ImportEJCertificate", file);
        public static Tuple<int, string> ImportEJSeed(string file) => Import("ImportEJSeed", file);
        public static Tuple<int, string> ImportRootCA(string file) => Import("ImportRootCA", file);
    }
}
