/*
 * Tests dragging of devices by calling the device's mouse handlers by name through Rufe on a Form1
 * built by Plan. One test checks that a drag in a scrolled panel snaps to the 10 pixel grid. The
 * other checks that marked devices move together.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static netplanner.Tests.Oberflaeche;

namespace netplanner.Tests
{
    public class BewegenTests
    {
        static MouseEventArgs Maus(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        // drags the device by dx, dy in two mouse moves, as the mouse reports them on the device
        static void Ziehe(UserControl_host h, int dx, int dy)
        {
            // start stays fixed in the parent's coordinates. Each event subtracts the device's
            // current Left and Top, because the handlers may move it between events. The two moves
            // cover half the offset and then all of it, so dx 6 moves by 3 and then 6.
            Point start = new Point(h.Left + 10, h.Top + 10);
            Rufe(h, "host_MouseDown", h, Maus(10, 10));
            for (int k = 1; k <= 2; k++)
            {
                Rufe(h, "host_MouseMove", h, Maus(start.X + dx * k / 2 - h.Left, start.Y + dy * k / 2 - h.Top));
            }
            Rufe(h, "host_MouseUp", h, Maus(start.X + dx - h.Left, start.Y + dy - h.Top));
        }

        static void Klicke(UserControl_host h)
        {
            // A press and release at one point with no move; the test below shows this marks the
            // device.
            Rufe(h, "host_MouseDown", h, Maus(10, 10));
            Rufe(h, "host_MouseUp", h, Maus(10, 10));
        }

        [Fact]
        public void ZiehenImGescrolltenPanelRastetAufDemRaster()
        {
            Form1 f = Plan(Geraet("a", 1, "10.0.0.1", "255.255.255.0"), Geraet("b", 1, "10.0.0.2", "255.255.255.0", "", 1000, 1000));
            Panel panel = Feld<Panel>(f, "panel1");
            // Setting 3,3 reads back as -3,-3, which confirms the panel really scrolled; b lies at
            // 1000,1000 so the panel has room to scroll.
            panel.AutoScrollPosition = new Point(3, 3);
            Assert.Equal(new Point(-3, -3), panel.AutoScrollPosition);
            UserControl_host a = Geraet(f, "a");
            // 6 pixels right of and below 0 lies nearer to the grid lines 10
            Ziehe(a, 6, 6);
            // Subtracting AutoScrollPosition adds the 3 pixels back. This gives the unscrolled
            // position: from 0,0 moved by 6,6, the nearest grid point is 10,10.
            Assert.Equal(new Point(10, 10), a.Location - new Size(panel.AutoScrollPosition));
            f.Close();
        }

        [Fact]
        public void MarkierteGeraeteZiehenGemeinsam()
        {
            Form1 f = Plan(Geraet("a", 1, "10.0.0.1", "255.255.255.0"), Geraet("b", 1, "10.0.0.2", "255.255.255.0", "", 200, 0),
                Geraet("c", 1, "10.0.0.3", "255.255.255.0", "", 400, 0));
            UserControl_host a = Geraet(f, "a"), b = Geraet(f, "b"), c = Geraet(f, "c");
            Klicke(a);
            Klicke(b);
            Assert.True(a.isMarked);
            // A marked device's background shows the color 173,216,230 at its corner pixel.
            Assert.Equal(Color.FromArgb(173, 216, 230).ToArgb(), ((Bitmap)a.BackgroundImage).GetPixel(0, 0).ToArgb());

            // Dragging marked b by 20,30 also moves marked a by 20,30, unmarked c stays, and the
            // release clears both marks.
            Ziehe(b, 20, 30);
            Assert.Equal(new Point(220, 30), b.Location);
            Assert.Equal(new Point(20, 30), a.Location);
            Assert.Equal(new Point(400, 0), c.Location);
            Assert.False(a.isMarked || b.isMarked);
            f.Close();
        }
    }
}
