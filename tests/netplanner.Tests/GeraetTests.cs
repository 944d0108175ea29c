/*
 * Drives the main window and each device's context menu through their real dialogs to check single
 * devices: adding, checking input, editing, changing type, connecting, deleting and starting an
 * external program. Each test builds a window with Hauptfenster or Plan. It then wraps the one
 * click that opens dialogs in Beantworte, which holds the answers in the order the dialogs appear.
 * Only after that does it check the host list, the canvas panel1 and the displaybox text. Every
 * test closes its form at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static netplanner.Tests.Oberflaeche;

namespace netplanner.Tests
{
    public class GeraetTests
    {
        /// <summary>
        /// Fills the host dialog and confirms it with button1. Insertion and editing both open
        /// get_host_info, so this one step serves both.
        /// </summary>
        static Schritt HostDaten(string name, string ip, string maske)
        {
            return Dialog<get_host_info>(d =>
            {
                Feld<TextBox>(d, "inputfeld_name").Text = name;
                Feld<TextBox>(d, "inputfeld_ipadresse").Text = ip;
                Feld<TextBox>(d, "inputfeld_subnet").Text = maske;
                Feld<Button>(d, "button1").PerformClick();
            });
        }

        /// <summary>
        /// Closes a dialog of type T with button2, which applies nothing. The retry loop in
        /// HostEinfuegenPrueftNameAdresseUndMaske ends this way without adding a host.
        /// </summary>
        static Schritt Abbrechen<T>() where T : Form
        {
            return Dialog<T>(d => Feld<Button>(d, "button2").PerformClick());
        }

        [Fact]
        public void HostEinfuegen()
        {
            Form1 f = Hauptfenster();
            using (Beantworte(HostDaten("pc1", "192.168.1.10", "255.255.255.0")))
            {
                Klick(f, "insertHost_Click");
            }
            UserControl_host h = Assert.Single(f.getHostList());
            Assert.Contains(h, Feld<Panel>(f, "panel1").Controls.Cast<Control>());
            string text = Feld<RichTextBox>(f, "displaybox").Text;
            Assert.Contains("NA: 192.168.1.0\n", text);
            Assert.Contains("BC: 192.168.1.255\n", text);
            f.Close();
        }

        [Fact]
        public void HostEinfuegenPrueftNameAdresseUndMaske()
        {
            Form1 f = Hauptfenster();
            // Each rejected entry brings one message and then the host dialog again. So three
            // invalid tries need three message answers, and only the final cancel ends the loop.
            using (Beantworte(
                HostDaten("", "192.168.1.10", "255.255.255.0"), Meldung(),
                HostDaten("pc1", "keine", "255.255.255.0"), Meldung(),
                HostDaten("pc1", "192.168.1.10", "keine"), Meldung(),
                Abbrechen<get_host_info>()))
            {
                Klick(f, "insertHost_Click");
            }
            Assert.Equal(new[] { "Bitte Namen eingeben!", "Bitte IP-Adresse eingeben!", "Bitte Subnet-Mask eingeben!" }, Meldungen);
            Assert.Empty(f.getHostList());
            f.Close();
        }

        [Fact]
        public void BearbeitenBenenntVerbindungenUmUndLoestSieBeiNeuerAdresse()
        {
            // pc1 is linked to the router's second interface
            Form1 f = Plan(Geraet("r1", 2, "10.0.0.1", "255.255.255.0", "", 0, 0, "10.0.1.1", "255.255.255.0"),
                Geraet("pc1", 1, "10.0.1.5", "255.255.255.0", "r1"),
                Geraet("pc2", 1, "10.0.1.6", "255.255.255.0", "pc1"));
            UserControl_host pc1 = Geraet(f, "pc1");
            // Same address with a new name: links that point at pc1 follow the rename, and pc1's
            // own link to r1 stays.
            using (Beantworte(HostDaten("pc9", "10.0.1.5", "255.255.255.0")))
            {
                Klick(pc1, "host_eigenschaften_Click");
            }
            Assert.Equal("pc9", Geraet(f, "pc2").ip_connected_to);
            Assert.Equal("r1", pc1.ip_connected_to);

            using (Beantworte(HostDaten("pc9", "10.0.2.5", "255.255.255.0")))
            {
                Klick(pc1, "host_eigenschaften_Click");
            }
            Assert.Equal("", Geraet(f, "pc2").ip_connected_to);
            Assert.Equal("", pc1.ip_connected_to);
            Assert.Contains("NA: 10.0.2.0\n", Feld<RichTextBox>(f, "displaybox").Text);
            Assert.DoesNotContain("CONN: r1", Feld<RichTextBox>(f, "displaybox").Text);
            f.Close();
        }

        [Fact]
        public void TypAendern()
        {
            Form1 f = Plan(Geraet("pc1", 1, "10.0.0.5", "255.255.255.0"));
            UserControl_host pc1 = Geraet(f, "pc1");
            // Checking the switch option and pressing button2 must leave the type at 1, so button2
            // discards the choice.
            using (Beantworte(Dialog<typ_aendern>(d =>
            {
                Feld<RadioButton>(d, "switchRadio").Checked = true;
                Feld<Button>(d, "button2").PerformClick();
            })))
            {
                Klick(pc1, "typÄndernToolStripMenuItem_Click");
            }
            Assert.Equal(1, pc1.geraeteType);

            using (Beantworte(Dialog<typ_aendern>(d =>
            {
                // The dialog reopens with the current type checked, not the choice discarded
                // before.
                Assert.True(Feld<RadioButton>(d, "hostRadio").Checked);
                Feld<RadioButton>(d, "routerRadio").Checked = true;
                Feld<Button>(d, "button1").PerformClick();
            })))
            {
                Klick(pc1, "typÄndernToolStripMenuItem_Click");
            }
            Assert.Equal(2, pc1.geraeteType);
            // Type 2 appears as Router in the display, after the name and a blank line.
            Assert.Contains("pc1\n\nRouter\n", Feld<RichTextBox>(f, "displaybox").Text);

            // As a router, the properties dialog is titled Router and shows the extra field
            // inputfeld_ipadresse4. button2 then closes it unchanged.
            using (Beantworte(Dialog<get_host_info>(d =>
            {
                Assert.Equal("Router", d.Text);
                Assert.True(Feld<TextBox>(d, "inputfeld_ipadresse4").Visible);
                Feld<Button>(d, "button2").PerformClick();
            })))
            {
                Klick(pc1, "host_eigenschaften_Click");
            }
            f.Close();
        }

        [Fact]
        public void VerbindenZeichnetDieVerbindung()
        {
            Form1 f = Plan(Geraet("sw", 3, "127.0.1.0", "255.255.255.0"),
                Geraet("pc1", 1, "127.0.1.10", "255.255.255.0", "", 300, 200),
                Geraet("r1", 2, "127.0.1.1", "255.255.255.0", "", 0, 300, "127.0.2.1", "255.255.255.0"));
            using (Beantworte(Dialog<verbinden>(d =>
            {
                ComboBox auswahl = Feld<ComboBox>(d, "verbindung1");
                // The list starts with an empty entry, followed by the devices in pc1's net other
                // than pc1. r1 qualifies through its first interface, 127.0.1.1.
                Assert.Equal(new[] { "", "sw", "r1" }, auswahl.Items.Cast<string>());
                auswahl.SelectedItem = "sw";
                Feld<Button>(d, "button1").PerformClick();
            })))
            {
                Klick(Geraet(f, "pc1"), "verbindenToolStripMenuItem_Click");
            }
            Assert.Equal("sw", Geraet(f, "pc1").ip_connected_to);
            Assert.Contains("CONN: sw\n", Feld<RichTextBox>(f, "displaybox").Text);
            // the line between the centres of pc1 and sw crosses the empty canvas halfway
            Panel panel = Feld<Panel>(f, "panel1");
            Bitmap bild = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bild, new Rectangle(0, 0, panel.Width, panel.Height));
            UserControl_host pc1 = Geraet(f, "pc1");
            // This formula takes sw to sit at the origin with pc1's size. The midpoint of both
            // centres is then half of pc1's position plus half its size; for pc1 at (300, 200)
            // that is (150 + Width/2, 100 + Height/2).
            Point mitte = new Point(pc1.Left / 2 + pc1.Width / 2, pc1.Top / 2 + pc1.Height / 2);
            // Seven rows around the midpoint are searched for one dark pixel, so a line a few
            // pixels off still counts.
            Assert.Contains(Enumerable.Range(-3, 7), d => bild.GetPixel(mitte.X, mitte.Y + d).GetBrightness() < 0.5);

            using (Beantworte(Dialog<verbinden>(d =>
            {
                Assert.Equal(new[] { "", "sw", "pc1" }, Feld<ComboBox>(d, "verbindung1").Items.Cast<string>());
                Assert.Equal(new[] { "" }, Feld<ComboBox>(d, "verbindung2").Items.Cast<string>());
                Assert.False(Feld<ComboBox>(d, "verbindung3").Visible);
                Feld<Button>(d, "button2").PerformClick();
            })))
            {
                Klick(Geraet(f, "r1"), "verbindenToolStripMenuItem_Click");
            }
            f.Close();
        }

        [Fact]
        public void VerbindenOhnePartnerZeigtNurDieMeldung()
        {
            Form1 f = Plan(Geraet("pc1", 1, "127.0.1.10", "255.255.255.0"), Geraet("pc2", 1, "127.0.2.10", "255.255.255.0"));
            using (Beantworte(Meldung()))
            {
                Klick(Geraet(f, "pc1"), "verbindenToolStripMenuItem_Click");
            }
            Assert.Equal("Kein anderes Gerät im selben Netz vorhanden!", Meldungen.Single());
            Assert.Equal("", Geraet(f, "pc1").ip_connected_to);
            f.Close();
        }

        [Fact]
        public void LoeschenEntferntGeraetUndVerbindungen()
        {
            // pc1 is linked to the router's second interface
            Form1 f = Plan(Geraet("r1", 2, "10.0.0.1", "255.255.255.0", "", 0, 0, "10.0.1.1", "255.255.255.0"),
                Geraet("pc1", 1, "10.0.1.5", "255.255.255.0", "r1"));
            UserControl_host r1 = Geraet(f, "r1");
            // Deleting r1 clears pc1's link to it. Discovery stays enabled while any device
            // remains.
            Klick(r1, "host_loeschen_Click");
            Assert.DoesNotContain(r1, f.getHostList());
            Assert.DoesNotContain(r1, Feld<Panel>(f, "panel1").Controls.Cast<Control>());
            Assert.Equal("", Geraet(f, "pc1").ip_connected_to);
            Assert.DoesNotContain("CONN: r1", Feld<RichTextBox>(f, "displaybox").Text);
            Assert.True(Feld<ToolStripButton>(f, "discoverHostsButton").Enabled);

            // Once the last device is gone, the clear-plan entry and the discover button are both
            // disabled.
            Klick(Geraet(f, "pc1"), "host_loeschen_Click");
            Assert.Empty(f.getHostList());
            Assert.False(Feld<ToolStripMenuItem>(f, "netzplanLöschenToolStripMenuItem").Enabled);
            Assert.False(Feld<ToolStripButton>(f, "discoverHostsButton").Enabled);
            f.Close();
        }

        [Fact]
        public void DamewareVerbindungStartetDasProgramm()
        {
            // CodeBase is a URI, so LocalPath turns it into a file path. The loop then climbs
            // parent directories until one holds a stubs folder.
            string stubs = Path.GetDirectoryName(new Uri(typeof(GeraetTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs);
            }
            stubs = Path.Combine(stubs, "stubs");
            string log = Path.Combine(stubs, "DWRCC.log");
            // The old log is removed so that the wait below only sees lines written by this run.
            File.Delete(log);

            Form1 f = Plan(Geraet("pc1", 1, "127.0.0.1", "255.0.0.0"));
            // searchDWButton opens a file dialog, which is answered with the DWRCC.exe path, and
            // OKButt stores that path.
            using (Beantworte(Dialog<Preferences>(d =>
            {
                Feld<Button>(d, "searchDWButton").PerformClick();
                Feld<Button>(d, "OKButt").PerformClick();
            }), Datei(Path.Combine(stubs, "DWRCC.exe"))))
            {
                Klick(f, "voreinstellungenToolStripMenuItem_Click");
            }
            UserControl_host pc1 = Geraet(f, "pc1");
            pc1.host_dwUser = "admin";
            pc1.host_dwPass = "ge heim\"1";
            ToolStripMenuItem eintrag = Feld<ToolStripMenuItem>(pc1, "damewareVerbindungToolStripMenuItem");
            // Enabled is only checked after the menu's Opening handler has run, so that handler is
            // raised by hand before each check.
            Rufe(pc1, "userControlKontextMenu_Opening", null, new CancelEventArgs());
            Assert.True(eintrag.Enabled);

            Klick(pc1, "damewareVerbindungToolStripMenuItem_Click");
            // The program runs on its own, so the test polls up to 100 times every 100 ms, about
            // 10 seconds, until the log has five lines.
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 5); i++)
            {
                Thread.Sleep(100);
            }
            // The log holds one line per argument. The password, with its space and double quote,
            // must arrive as a single argument, unchanged.
            Assert.Equal(new[] { "-c:", "-h:", "-m:127.0.0.1", "-u:admin", "-p:ge heim\"1" }, File.ReadAllLines(log));
            File.Delete(log);

            // With an empty password the entry is disabled again.
            pc1.host_dwPass = "";
            Rufe(pc1, "userControlKontextMenu_Opening", null, new CancelEventArgs());
            Assert.False(eintrag.Enabled);
            f.Close();
        }
    }
}
