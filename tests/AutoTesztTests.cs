/*
 * Covers saving all PLU records to a CSV file and loading them back through the main window's
 * menu. The first test programs two PLUs and saves them to a temporary file. It then changes one,
 * deletes the other, reloads the file and requires a second save to match the first exactly. The
 * second test loads a file that mixes good and bad lines. Bad lines must be reported by line
 * number while the good lines around them are still stored.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace service.Tests
{
    public class AutoTesztTests
    {
        static string Temp()
        {
            // A new Guid per call gives every save its own path, so saves within one test never
            // overwrite each other.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        }

        /// <summary>Programming → PLU → save all, for the range from–to; returns the file.</summary>
        static string SavePlu(Ui ui, string from, string to)
        {
            string file = Temp();
            // The answers are queued in dialog order: the file path, then the from and to numbers,
            // then OK. The menu item is fired only after that.
            ui.Then(Ui.File(file), Ui.Fill(from, to), Ui.Press("OK")).Item("saveAllPLUToolStripMenuItem");
            return File.ReadAllText(file);
        }

        static void Load(Ui ui, string file)
        {
            ui.Then(Ui.File(file), Ui.Press("OK")).Item("loadAllToolStripMenuItem");
        }

        [Fact]
        public void SavedPlusComeBackFromTheFile()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                ui.Then(Ui.Fill("30", "Kenyér", "120", "Pékáru", "A")).Item("programmingToolStripMenuItem");
                ui.Then(Ui.Fill("31", "Tej", "250", "Tejtermék", "B", null, null, null, null, "1", null, null, null, "30", "Kenyér")).Item("programmingToolStripMenuItem");
                string saved = SavePlu(ui, "30", "31");
                // The saved format is one semicolon-separated line per PLU with a trailing
                // semicolon and CRLF. Fields that were not filled are written as empty or 0.
                Assert.Equal("setplu_bynum;30;Kenyér;120;Pékáru;A;;;;;0;0;0;0;0;;\r\nsetplu_bynum;31;Tej;250;Tejtermék;B;;;;;1;0;0;0;30;Kenyér;\r\n", saved);
                string file = Temp();
                File.WriteAllText(file, saved);

                // PLU 30 is overwritten and PLU 31 is deleted, with Yes answering the
                // confirmation, so the reload has both records to restore.
                ui.Then(Ui.Fill("30", "Más", "1")).Item("programmingToolStripMenuItem");
                ui.Then(Ui.Press("Yes")).Set("txtCode", "31").Item("deletePLUToolStripMenuItem");
                Load(ui, file);

                Assert.Equal(saved, SavePlu(ui, "30", "31"));
                // The last Mess_Done message must report zero failed lines.
                Assert.Contains(Languages.GetString("AutoTeszt_Mess_Failed") + ": 0", ui.Seen.Last(s => s.StartsWith(Languages.GetString("Mess_Done"))));
            });
        }

        [Fact]
        public void BadLinesAreListedAndTheRunGoesOn()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                string file = Temp();
                File.WriteAllText(file, "setplu_bynum;32;Só;90;Fűszer;A;;;;;0;0;0;0;0;;\r\nsetkassza;1;\r\n\r\nsetplu_bynum;x;Bors;;\r\nsetplu_bynum;33;Bors;80;Fűszer;A;;;;;0;0;0;0;0;;\r\n");
                Load(ui, file);
                string message = ui.Seen.Last();
                Assert.Contains("2: setkassza;1;", message);
                Assert.Contains("4: setplu_bynum;x;", message);
                Assert.DoesNotContain("1: setplu", message);
                // PLU 33 comes after the bad lines, so finding it proves the load kept going.
                Assert.Contains("setplu_bynum;33;Bors;80;", SavePlu(ui, "32", "33"));
            });
        }
    }
}
