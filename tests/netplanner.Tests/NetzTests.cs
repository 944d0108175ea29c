/*
 * Checks ping mode and host discovery on loopback addresses. The ping indicator is judged by the
 * colour of its image, and the discovery dialog and its messages are answered through Beantworte.
 * Ping tests either let the device's timer run by pumping the message loop or call its t1_Tick
 * handler directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static netplanner.Tests.Oberflaeche;

namespace netplanner.Tests
{
    /// <summary>Ping mode and host discovery, on loopback addresses only.</summary>
    public class NetzTests
    {
        /// <summary>
        /// Takes the indicator colour from the top-left pixel of the image in pingAnzeige.
        /// </summary>
        static Color Anzeige(UserControl_host h)
        {
            return ((Bitmap)Feld<PictureBox>(h, "pingAnzeige").Image).GetPixel(0, 0);
        }

        [Fact]
        public void PingModusFaerbtDieAnzeige()
        {
            Form1 f = Plan(Geraet("lo", 1, "127.0.0.1", "255.0.0.0"));
            UserControl_host lo = Geraet(f, "lo");
            ToolStripButton pingMode = Feld<ToolStripButton>(f, "pingMode");
            pingMode.PerformClick();
            DateTime bis = DateTime.Now.AddSeconds(15);
            // Pure green (G 255, R 0) marks a reply. DoEvents lets timer ticks run during the
            // wait, and the assertion ends the test after 15 seconds.
            while (Anzeige(lo).G != 255 || Anzeige(lo).R != 0)
            {
                Assert.True(DateTime.Now < bis, "kein Ping nach 15 s");
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            pingMode.PerformClick();
            // Leaving ping mode sets the indicator back to yellow.
            Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), Anzeige(lo).ToArgb());
            f.Close();
        }

        [Fact]
        public void PingNachRoterAnzeigeMeldetDenFehlschlag()
        {
            Form1 f = Plan(Geraet("lo", 1, "127.0.0.1", "255.0.0.0"));
            UserControl_host lo = Geraet(f, "lo");
            // as left by a tick whose ping failed
            Feld<PictureBox>(lo, "pingAnzeige").Image = Feld<Image>(lo, "ping_rot");
            using (Beantworte(Meldung()))
            {
                // A tick that succeeds after a red indicator first reports the earlier failure by
                // the device's name, then turns the indicator green.
                Rufe(lo, "t1_Tick", null, EventArgs.Empty);
            }
            Assert.Equal("lo hatte keinen Ping", Meldungen.Single());
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), Anzeige(lo).ToArgb());
            f.Close();
        }

        [Fact]
        public void PingDerNichtGesendetWerdenKannFaerbtRot()
        {
            // Mono's ping cannot send to an IPv6 address and throws.
            Form1 f = Plan(Geraet("v6", 1, "::1", "255.0.0.0"));
            UserControl_host v6 = Geraet(f, "v6");
            // The failed send must leave exactly the ping_rot image in place; Assert.Same compares
            // the references.
            Rufe(v6, "t1_Tick", null, EventArgs.Empty);
            Assert.Same(Feld<Image>(v6, "ping_rot"), Feld<PictureBox>(v6, "pingAnzeige").Image);
            f.Close();
        }

        [Fact]
        public void HostsEntdeckenFindetFuenfNeueImNetzDesSwitches()
        {
            Form1 f = Plan(Geraet("sw", 3, "127.0.0.0", "255.255.255.0"), Geraet("lo", 1, "127.0.0.1", "255.255.255.0", "sw", 200, 0));
            string protokoll = null;
            using (Beantworte(
                Dialog<DiscoverHosts>(d =>
                {
                    Assert.Equal("sw (127.0.0.0/255.255.255.0)", Feld<ComboBox>(d, "comboBox1").Text);
                    // After five new hosts the search stops with a message. The next step reads
                    // the log from the discovery dialog and closes it.
                    Feld<Button>(d, "suchenButton").PerformClick();
                }),
                Meldung(),
                Dialog<DiscoverHosts>(d =>
                {
                    protokoll = Feld<RichTextBox>(d, "rtb").Text;
                    Feld<Button>(d, "cancelButt").PerformClick();
                })))
            {
                Klick(f, "discoverHostsButton_Click");
            }
            Assert.StartsWith("Abbruch, weil 5 Hosts gefunden wurden", Meldungen[0]);
            Assert.Contains("Durchsuche Netz 127.0.0.0\nBroadcast       127.0.0.255\nSubnetzmaske 255.255.255.0\n", protokoll);
            Assert.Contains("lo existiert schon\n", protokoll);
            // The new devices follow the two existing ones in the host list, hence Skip(2). Each
            // one is linked to sw and placed on the canvas, and the display shows the last of
            // them.
            UserControl_host[] neu = f.getHostList().Skip(2).ToArray();
            Assert.Equal(new[] { "127.0.0.2", "127.0.0.3", "127.0.0.4", "127.0.0.5", "127.0.0.6" }, neu.Select(h => h.host_string_IPAddress));
            Assert.All(neu, h => Assert.Equal("sw", h.ip_connected_to));
            Assert.All(neu, h => Assert.Contains(h, Feld<Panel>(f, "panel1").Controls.Cast<Control>()));
            Assert.Contains("IP: 127.0.0.6\n", Feld<RichTextBox>(f, "displaybox").Text);
            f.Close();
        }

        [Fact]
        public void HostsEntdeckenOhneSwitch()
        {
            Form1 f = Plan(Geraet("lo", 1, "127.0.0.1", "255.0.0.0"));
            // Without a type 3 device the dialog only shows its notice and disables the choice, OK
            // and search, so cancel is the only way out.
            using (Beantworte(Dialog<DiscoverHosts>(d =>
            {
                Assert.Equal("Kein Switch vorhanden!", Feld<Label>(d, "Description").Text);
                Assert.False(Feld<ComboBox>(d, "comboBox1").Enabled);
                Assert.False(Feld<Button>(d, "OKButt").Enabled);
                Assert.False(Feld<Button>(d, "suchenButton").Enabled);
                Feld<Button>(d, "cancelButt").PerformClick();
            })))
            {
                Klick(f, "discoverHostsButton_Click");
            }
            Assert.Single(f.getHostList());
            f.Close();
        }
    }
}
