/*
 * Covers a whole plan: loading it from the start argument, saving and reopening it, clearing it,
 * and printing the plan and the host list. ZweiGeraete and PruefeZweiGeraete are a shared fixture
 * that the load and save tests both check against. PruefeZweiGeraete takes a horizontal offset for
 * saved positions. Printing uses Drucker to make Mono report one printer, and Seite to render one
 * page of a print handler into a bitmap.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static netplanner.Tests.Oberflaeche;

namespace netplanner.Tests
{
    public class PlanTests
    {
        static readonly string[] ZweiGeraete =
        {
            Geraet("r1", 2, "10.0.0.1", "255.255.255.0", "", 50, 60, "10.0.1.1", "255.255.255.0"),
            Geraet("pc1", 1, "10.0.0.5", "255.255.255.0", "r1", 200, 100)
        };

        /// <summary>
        /// versatzX is added to both expected x positions, while the y positions must come back
        /// unchanged.
        /// </summary>
        static void PruefeZweiGeraete(Form1 f, int versatzX)
        {
            Assert.Equal(new[] { "r1", "pc1" }, f.getHostList().Select(h => h.host_Name));
            UserControl_host r1 = Geraet(f, "r1"), pc1 = Geraet(f, "pc1");
            Assert.Equal(2, r1.geraeteType);
            Assert.Equal("10.0.1.1", r1.host_string_IPAddress2);
            Assert.Equal("10.0.1.0", r1.host_string_Netzadresse2);
            Assert.Equal(1, pc1.geraeteType);
            Assert.Equal("10.0.0.5", pc1.host_string_IPAddress);
            Assert.Equal("r1", pc1.ip_connected_to);
            Assert.Equal(new Point(50 + versatzX, 60), r1.Location);
            Assert.Equal(new Point(200 + versatzX, 100), pc1.Location);
        }

        [Fact]
        public void OeffnenAusDemStartargumentLaedtDenPlan()
        {
            // A host without YPos is added to the file. Since PruefeZweiGeraete expects only r1
            // and pc1, this entry must be skipped on load.
            string ohneYPos = "<Host><Name>ohne</Name><Typ>1</Typ><IP>10.0.0.9</IP><Subnetmask>255.255.255.0</Subnetmask><XPos>5</XPos></Host>";
            string pfad = PlanDatei(ZweiGeraete.Concat(new[] { ohneYPos }).ToArray());
            Form1 f = new Form1();
            using (Beantworte(Meldung(), Datei(pfad)))
            {
                f.Show();
            }
            Assert.StartsWith("Arg: ", Meldungen[0]);
            PruefeZweiGeraete(f, 0);
            Assert.Equal("Netzplan " + pfad, Feld<Label>(f, "label1").Text);
            Assert.True(Feld<ToolStripButton>(f, "discoverHostsButton").Enabled);
            f.Close();
        }

        [Fact]
        public void SpeichernSchreibtDenPlanVerschobenZurueck()
        {
            Form1 f = Plan(ZweiGeraete);
            // The save entry starts disabled. The handler is therefore called directly rather than
            // through the menu.
            Assert.False(Feld<ToolStripMenuItem>(f, "speichernToolStripMenuItem").Enabled);
            Geraet(f, "r1").Left = -35;
            Geraet(f, "pc1").Left = 115;
            // A fresh GUID file name in the temp folder keeps separate runs apart.
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".npp");
            using (Beantworte(Datei(pfad)))
            {
                Klick(f, "speichernToolStripMenuItem_Click");
            }
            f.Close();

            Form1 neu = Hauptfenster();
            using (Beantworte(Datei(pfad)))
            {
                Klick(neu, "öffnenToolStripMenuItem_Click");
            }
            // r1 at -35 is saved at 10, and every device moves right by 45
            PruefeZweiGeraete(neu, -40);
            neu.Close();
        }

        [Fact]
        public void NetzplanLeeren()
        {
            Form1 f = Plan(ZweiGeraete);
            Klick(f, "netzplanLöschenToolStripMenuItem_Click");
            Assert.Empty(f.getHostList());
            Assert.Empty(Feld<Panel>(f, "panel1").Controls.OfType<UserControl_host>());
            // Clearing leaves a single newline in the display.
            Assert.Equal("\n", Feld<RichTextBox>(f, "displaybox").Text);
            Assert.False(Feld<ToolStripMenuItem>(f, "netzplanLöschenToolStripMenuItem").Enabled);
            Assert.False(Feld<ToolStripButton>(f, "discoverHostsButton").Enabled);
            f.Close();
        }

        // A printer as a Windows driver reports it: Mono's CUPS layer is told of one printer, and
        // the printable area is A4 in hundredths of an inch, which Mono leaves empty.
        static PrintDocument Drucker()
        {
            // Reflection writes the private static fields cups_installed and installed_printers of
            // PrintingServicesUnix. Only the key Testdrucker matters in the table.
            Type cups = typeof(PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix");
            cups.GetField("cups_installed", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
            cups.GetField("installed_printers", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new Hashtable { { "Testdrucker", null } });
            PrintDocument doc = new PrintDocument();
            Setze(doc.PrinterSettings, "printer_name", "Testdrucker");
            Setze(doc.DefaultPageSettings, "printableArea", new RectangleF(0, 0, 827, 1169));
            return doc;
        }

        // One page drawn into a bitmap of 100 dpi, where 210 x 297 mm are 827 x 1169 pixels.
        static Bitmap Seite(Form1 f, string handler, PrintDocument doc, out bool weitere)
        {
            // The bitmap is larger than the 827 x 1169 page, so anything drawn past the page edge
            // would still land in it and fail the bounds checks.
            Bitmap bild = new Bitmap(1000, 1400);
            bild.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.White);
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 827, 1169), new Rectangle(0, 0, 827, 1169), doc.DefaultPageSettings);
                Rufe(f, handler, doc, e);
                // HasMorePages is read after the handler returns, the way a print loop decides on
                // another page.
                weitere = e.HasMorePages;
            }
            return bild;
        }

        [Fact]
        public void NetzplanDruckenPasstAufEineSeite()
        {
            // At full size, b at (1000, 800) lies past the page's right edge, so the plan has to
            // be scaled down to fit.
            Form1 f = Plan(Geraet("a", 1, "10.0.0.1", "255.255.255.0"), Geraet("b", 1, "10.0.0.2", "255.255.255.0", "a", 1000, 800));
            bool weitere;
            Bitmap bild = Seite(f, "printDoc_PrintPage", Drucker(), out weitere);
            int rechts = 0, unten = 0;
            for (int x = 0; x < bild.Width; x += 2)
            {
                for (int y = 0; y < bild.Height; y += 2)
                {
                    if (bild.GetPixel(x, y).GetBrightness() < 0.5)
                    {
                        rechts = Math.Max(rechts, x);
                        unten = Math.Max(unten, y);
                    }
                }
            }
            Assert.False(weitere);
            // The drawing must reach at least x 700 yet stay within the 827-pixel width, all on
            // one page.
            Assert.InRange(rechts, 700, 827);
            Assert.InRange(unten, 400, 1169);
            f.Close();
        }

        [Fact]
        public void HostlisteDruckenLaeuftUeberMehrereSeiten()
        {
            // Forty hosts stacked 70 pixels apart, from y 70 to y 2800.
            Form1 f = Plan(Enumerable.Range(1, 40).Select(i => Geraet("pc" + i, 1, "10.0.0." + i, "255.255.255.0", "", 0, i * 70)).ToArray());
            PrintDocument doc = Drucker();
            // hostPrinted ends at the index of the last host printed. Starting it at -1 means no
            // host is counted as printed yet.
            Setze(f, "hostPrinted", -1);
            int seiten = 0, zuletzt = -1;
            bool weitere = true;
            while (weitere)
            {
                Seite(f, "printDoc_PrintPage_hostliste", doc, out weitere);
                seiten++;
                int gedruckt = Feld<int>(f, "hostPrinted");
                // Each page must advance the counter, so a page that prints nothing fails here
                // instead of looping forever.
                Assert.True(gedruckt > zuletzt);
                zuletzt = gedruckt;
            }
            Assert.InRange(seiten, 2, 10);
            // 39 is the zero-based index of the fortieth host.
            Assert.Equal(39, zuletzt);
            f.Close();
        }
    }
}
