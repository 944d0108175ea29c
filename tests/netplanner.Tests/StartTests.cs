/*
 * Starts the program through its Main. Checks that preferences live in etherplan.cfg in the
 * startup folder, are read when a main window opens and are written back when it closes. Also
 * covers the preferences dialog, the info message and the quick-start window.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static netplanner.Tests.Oberflaeche;

namespace netplanner.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgrammStartetUndBeendenSpeichertVoreinstellungen()
        {
            string cfg = Path.Combine(Application.StartupPath, "etherplan.cfg");
            // Main is static and non-public, so it is found and invoked by reflection. The call
            // returns once the window has been quit.
            MethodInfo main = typeof(Form1).Assembly.GetType("netplanner.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            bool gesehen = false;
            // The Form1 step runs while Main shows the window. It deletes the cfg so that the file
            // checked afterwards can only come from the write on exit, and sets gesehen to prove
            // that it ran.
            using (Beantworte(Meldung(), Datei(null), Dialog<Form1>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.NotNull(Feld<ToolStripButton>(f, "insertjack").Image);
                Assert.NotNull(Feld<ToolStripMenuItem>(f, "öffnenToolStripMenuItem").Image);
                Assert.False(Feld<ToolStripMenuItem>(f, "speichernToolStripMenuItem").Enabled);
                f.preferences_pointer.datafileLocation = "/daten";
                File.Delete(cfg);
                gesehen = true;
                Klick(f, "beendenToolStripMenuItem_Click");
            })))
            {
                main.Invoke(null, null);
            }
            Assert.True(gesehen);
            Assert.Contains("DataPath=/daten", File.ReadAllLines(cfg));
            File.Delete(cfg);
        }

        [Fact]
        public void VoreinstellungenLebenInEtherplanCfg()
        {
            string cfg = Path.Combine(Application.StartupPath, "etherplan.cfg");
            File.Delete(cfg);
            // Opening and closing a window with no cfg present writes both keys with empty values.
            Hauptfenster().Close();
            Assert.Equal(new[] { "DWPath=", "DataPath=" }, File.ReadAllLines(cfg));

            File.WriteAllLines(cfg, new[] { "DWPath=/opt/DWRCC.exe", "DataPath=/daten" });
            // Values read at start appear in preferences_pointer. On close, the changed DataPath
            // is written back next to the unchanged DWPath.
            Form1 f = Hauptfenster();
            Assert.Equal("/opt/DWRCC.exe", f.preferences_pointer.damewareLocation);
            Assert.Equal("/daten", f.preferences_pointer.datafileLocation);
            f.preferences_pointer.datafileLocation = "/plaene";
            f.Close();
            Assert.Equal(new[] { "DWPath=/opt/DWRCC.exe", "DataPath=/plaene" }, File.ReadAllLines(cfg));
            File.Delete(cfg);
        }

        [Fact]
        public void VoreinstellungenOkOhneAuswahlLaesstDenPfad()
        {
            string cfg = Path.Combine(Application.StartupPath, "etherplan.cfg");
            File.Delete(cfg);
            Form1 f = Plan(Geraet("pc1", 1, "127.0.0.1", "255.0.0.0"));
            // Pressing OK without choosing a file keeps the program path empty.
            using (Beantworte(Dialog<Preferences>(d => Feld<Button>(d, "OKButt").PerformClick())))
            {
                Klick(f, "voreinstellungenToolStripMenuItem_Click");
            }
            Assert.Equal("", f.preferences_pointer.damewareLocation);
            UserControl_host pc1 = Geraet(f, "pc1");
            pc1.host_dwUser = "admin";
            pc1.host_dwPass = "geheim";
            // Even with a user and password set, an empty program path keeps the
            // damewareVerbindung entry disabled.
            Rufe(pc1, "userControlKontextMenu_Opening", null, new System.ComponentModel.CancelEventArgs());
            Assert.False(Feld<ToolStripMenuItem>(pc1, "damewareVerbindungToolStripMenuItem").Enabled);
            f.Close();
            File.Delete(cfg);
        }

        [Fact]
        public void InfoZeigtDemoversion()
        {
            Form1 f = Hauptfenster();
            using (Beantworte(Meldung()))
            {
                Klick(f, "infoÜberToolStripMenuItem_Click");
            }
            Assert.Contains("Demoversion", Meldungen[0]);
            f.Close();
        }

        [Fact]
        public void SchnellstartOeffnetNebenDemHauptfenster()
        {
            Form1 f = Hauptfenster();
            Klick(f, "schnellstartAnleitungToolStripMenuItem_Click");
            // The quick-start form is found by name in OpenForms. The click returns with it
            // visible and the main window still enabled, so it does not block.
            Form anleitung = Application.OpenForms["schnellstart"];
            Assert.True(anleitung.Visible);
            Assert.Equal("Schnellstart-Anleitung", anleitung.Text);
            Assert.True(f.Enabled);
            anleitung.Close();
            // Closing it removes it from OpenForms.
            Assert.Null(Application.OpenForms["schnellstart"]);
            f.Close();
        }
    }
}
