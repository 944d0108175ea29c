using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace netplanner
{
	public partial class UserControl_host : UserControl
	{
	    private System.Windows.Forms.ToolTip tooltip_tt;
        private System.Windows.Forms.Timer t1;
        private Image ping_rot = global::netplanner.Properties.Resources.ping_red; // einmal gelesen, t1_Tick erkennt es wieder
        
        bool dragactive = false;                  // Zustand des Draggens
        bool wasMoved = false;

        Point m_mouseDownHere;                      // Punkt vor dem Bewegen
        Point m_lastLocation;                   // Punkt nach dem Bewegen
        Point m_startLocation;                      // Koordinaten vor dem Bewegen

        Form1 hfpointer;            // Zeiger auf die HauptForm, wird im Konstruktor gesetzt
        
        /// <summary>
        /// When this is true, a drag of this device also moves every other marked device by the
        /// same distance in MouseUp.
        /// </summary>
        public bool isMarked = false;               // Image des HostControls in Blau ändern und
                                                    // alle mitmarkierten Controls bewegen oder nicht.

        private string name;                    // Name der DC, null für ein neues Gerät
        private string bemerkung = "";          // Bemerkung
        private string dwUser;                  // User Dameware
        private string dwPass;                  // Passwort Dameware
        
        
        private string ip_connected_to_host = "";    // IP-Adressen der verbundenen DC
        private string ip2_connected_to_host = "";    // IP-Adressen der verbundenen DC
        private string ip3_connected_to_host = "";    // IP-Adressen der verbundenen DC
        private string ip4_connected_to_host = "";    // IP-Adressen der verbundenen DC
                
        public IPAddress struct_ipadress;          // IP-Adresse als Struktur
        public IPAddress struct_ipadress2;         // IP-Adresse als Struktur
        public IPAddress struct_ipadress3;         // IP-Adresse als Struktur
        public IPAddress struct_ipadress4;         // IP-Adresse als Struktur

        private string string_ipaddress = "";   // IP-Adresse des ersten Interfaces
        private string string_ipaddress2 = "0.0.0.0"; //IP-Adresse des zweiten Interfaces
        private string string_ipaddress3 = "0.0.0.0"; //IP-Adresse des dritten Interfaces
        private string string_ipaddress4 = "0.0.0.0"; //IP-Adresse des vierten Interfaces

        private string string_subnetmask = "";  // Sbunetmask des ersten Interfaces
        private string string_subnetmask2 = "0.0.0.0";  // Sbunetmask des zweiten Interfaces
        private string string_subnetmask3 = "0.0.0.0";  // Sbunetmask des dritten Interfaces
        private string string_subnetmask4 = "0.0.0.0";  // Sbunetmask des vierten Interfaces

        public IPAddress struct_subnetmask;        // Subnetmask des ersten Interfaces
        public IPAddress struct_subnetmask2;        // Subnetmask des zweiten Interfaces
        public IPAddress struct_subnetmask3;        // Subnetmask des dritten Interfaces
        public IPAddress struct_subnetmask4;        // Subnetmask des vierten Interfaces

        public IPAddress struct_netzaddresse;      // Netzadresse des ersten Interfaces
        public IPAddress struct_netzaddresse2;      // Netzadresse des zweiten Interfaces
        public IPAddress struct_netzaddresse3;      // Netzadresse des dritten Interfaces
        public IPAddress struct_netzaddresse4;      // Netzadresse des vierten Interfaces
        
        public IPAddress struct_broadcast;          // Broadcastadresse der Host-IP
        public IPAddress struct_broadcast2;          // Broadcastadresse der Host-IP
        public IPAddress struct_broadcast3;          // Broadcastadresse der Host-IP
        public IPAddress struct_broadcast4;          // Broadcastadresse der Host-IP

        private int geraeteTyp;                     // Int für den geraeteType
        public string str_geraeteTyp;               // Uebersetzung von int in string für anzeige im Optionen-fenster

        public UserControl_host(Form1 hf)
		{
			InitializeComponent();
            
            // hechseln dem Pointer auf die Hauptform
			hfpointer = hf;
            
            // alles ausser die erste Karte auf 0.0.0.0 setzen
            host_string_IPAddress2 = "0.0.0.0";
            host_string_Subnetmask2 = "0.0.0.0";
            host_string_IPAddress3 = "0.0.0.0";
            host_string_Subnetmask3 = "0.0.0.0";
            host_string_IPAddress4 = "0.0.0.0";
            host_string_Subnetmask4 = "0.0.0.0";
            
            // verbundene IP-Adressenzurücksetzen

            ip_connected_to_host = "";
            ip2_connected_to_host = "";
            ip3_connected_to_host = "";
            ip4_connected_to_host = "";

            // Variabel leeren
            bemerkung = "";
            dwUser = "";
            dwPass = "";

            //ToolTip neu instanzieren
            tooltip_tt = new System.Windows.Forms.ToolTip();

            t1 = new Timer();
            // The status is checked every 5000 ms, and only after startPinging. Each tick waits up
            // to 1500 ms for the reply.
            t1.Interval = 5000;
            t1.Tick += new EventHandler(t1_Tick);
            
            // Until geraeteType is set, the host image is shown.
            this.BackgroundImage = global::netplanner.Properties.Resources.host;
            // Startimage für ping
            pingAnzeige.Image = global::netplanner.Properties.Resources.ping_yel;
		}

        public void startPinging()
        {
            t1.Start();
        }

        public void stopPinging()
        {
            t1.Stop();
            // Stopping resets the indicator to yellow, the same state it has before the first
            // ping.
            pingAnzeige.Image = global::netplanner.Properties.Resources.ping_yel;
        }

        private void t1_Tick(object sender, EventArgs e)
        {
            System.Net.NetworkInformation.Ping pingsender = new System.Net.NetworkInformation.Ping();
            if (pingAnzeige.Image == ping_rot)
            {
                MessageBox.Show(this.host_Name + " hatte keinen Ping");
            }

            pingAnzeige.Image = global::netplanner.Properties.Resources.ping_yel;
            
            // Only the first interface is pinged. Interfaces 2 to 4 are never checked.
            string ip = host_string_IPAddress;
            byte[] buffer= new byte[32];
            int TIMEOUT=1500;
            System.Net.NetworkInformation.PingOptions options=new System.Net.NetworkInformation.PingOptions();

            // Send is synchronous, so the UI thread blocks for up to TIMEOUT milliseconds on each
            // tick. Where Send throws (an empty address, a name that cannot be resolved, an address
            // the ping cannot reach), there is no reply and the indicator turns red.
            System.Net.NetworkInformation.PingReply reply = null;
            try
            {
                reply = pingsender.Send(ip, TIMEOUT, buffer, options);
            }
            catch (Exception)
            {
            }
            pingsender.Dispose();
            if (reply != null && reply.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                pingAnzeige.Image = global::netplanner.Properties.Resources.ping_grn;
            }
            else
            {
                pingAnzeige.Image = ping_rot;
            }
        }
		
        // bei Drücken (egal welche Maustaste)
        private void host_MouseDown(object sender, MouseEventArgs e)
        {
            // This is reset on every button press, so a click that comes after a drag is not
            // treated as a move.
            wasMoved = false;
            if (e.Button == MouseButtons.Left)
            {
                // The control is expected to sit in a Panel that is a direct child of Form1. Any
                // other parent makes this cast throw.
                Form1 form = (Form1)(this.Parent.Parent);

                UserControl_host ucHost = (UserControl_host)sender;
                // Ziehen Aktivieren
                dragactive = true;

                // X/Y Koordinaten merken
                m_lastLocation = ucHost.Location;
                // The start position is kept for MouseUp, which moves the other marked hosts by
                // the same distance.
                m_startLocation = ucHost.Location;
            
                m_mouseDownHere.X = e.X;
                m_mouseDownHere.Y = e.Y;

                // The dragged control is drawn above the other devices while it moves.
                ucHost.BringToFront();
            }
        }

        // beim Ziehen
        private void host_MouseMove(object sender, MouseEventArgs e)
        {
            UserControl_host ucHost = (UserControl_host)sender;

            // MovePointToGrid noetig die Variabeln allgemein zu halten
            int mX, pX, mY, pY;
            Point np; //Point new
            
            Panel parentPanel = (Panel)this.Parent;

            // Er hat sich also bewegt waerend wir Ziehen
            if (dragactive)
            {
                // Wurde das Control bewegt?
                if (m_lastLocation != ucHost.Location) { wasMoved = true; }

                // Die Mousebewegung muss erst umgerechnet werden:
                m_lastLocation = ucHost.Location;

                // Control um die Mausbewegung korregiert verschieben
                np = new Point
                (
                    m_lastLocation.X + e.X - m_mouseDownHere.X,
                    m_lastLocation.Y + e.Y - m_mouseDownHere.Y
                );

                // Berechnung des vorher liegenden Rasters
                // Variablen um Formler kuerzere Zeilen zu liefern
                // X = 0, 1 = 10, 2 = 20, 3 = 30, 4 = 40, 5 = 50, 6 = 60, 7 = 70
                mX = (np.X - parentPanel.AutoScrollPosition.X) / 10;
                // Integer division followed by multiplication rounds down to the 10-pixel grid,
                // measured in panel coordinates with the scroll offset removed. For example, np.X
                // = 37 with no scroll gives mX = 30 and pX = 40. Division truncates toward zero,
                // so negative positions round up instead of down.
                mX *= 10;
                pX = mX + 10;

                // Y = 0, 1 = 10, 2 = 20, 3 = 30, 4 = 40, 5 = 50, 6 = 60, 7 = 70
                mY = (np.Y - parentPanel.AutoScrollPosition.Y) / 10;
                mY *= 10;
                pY = mY + 10;

                // Des vorherige Feld überschreibt das nächste wenn in der Mitte
                // Schlägt sich der Mittelterm zu sehr näher zum vorigen Feld zu ? (X)
                if (np.X - parentPanel.AutoScrollPosition.X - mX < pX - (np.X - parentPanel.AutoScrollPosition.X))
                {
                    // Objekt auf X-Koordinaten des vorigen Feldes setzen
                    ucHost.Left = mX + parentPanel.AutoScrollPosition.X;
                }
                else
                {
                    // The scroll offset is added back in both branches, so a scrolled panel
                    // keeps the device on the grid.
                    ucHost.Left = pX + parentPanel.AutoScrollPosition.X;
                }

                // Schlägt sich der Mittelterm zu sehr näher zum vorigen Feld zu ? (Y)
                if (np.Y - parentPanel.AutoScrollPosition.Y - mY < pY - (np.Y - parentPanel.AutoScrollPosition.Y))
                {
                    // Objekt auf Y-Koordinaten des vorigen Feldes setzen
                    ucHost.Top = mY + parentPanel.AutoScrollPosition.Y;
                }
                else
                {
                    ucHost.Top = pY + parentPanel.AutoScrollPosition.Y;
                }

                // Nur damit diese blöden Striche weggehen
                this.Parent.Invalidate();
            }
        }

        // bei Loslassen der Maustaste
        private void host_MouseUp(object sender, MouseEventArgs e)
        {
            // Besonderheit DC-Mouse-Up: wenn gezogen, dann
            // wenn wir laenger draggen nichts aendern.
            // Wenn wir einfach nur mit der Maus darueber fahren
            // muss sich die Farbe sowie die DirektKoppler und mitMarkierten ändern

            // er soll nur bei linker  Maustaste was machen
            if (e.Button == MouseButtons.Left)
            {
                Form1 hf = (Form1)(this.Parent.Parent);

                // Dragging ends with any release of the left button, whether or not the control
                // moved.
                dragactive = false;

                // Hier legt sich der wasMoved Bool drüber, ob wir einfach nur
                // einen Klick auf das Control machen wollen oder wirklich
                // mit der Maus das Objekt bewegen wollen.

                if (!wasMoved)
                {
                    if (isMarked)
                    {
                        isMarked = false;
                    }
                    else
                    {
                        this.BackgroundImage = global::netplanner.Properties.Resources.selektiertesgeraet;
                        isMarked = true;
                    }
                }
                else
                {
                    if (isMarked == true)
                    {
                        // He der ist ja aktiv, also auch den anderen ziehen !!!
                        UserControl_host uc1 = (UserControl_host)sender;
                        List<UserControl_host> hostList;
                        int dX, dY, id;
                        
                        // Differenzen der gezogenen Box zur Ausgangsposition abbilden
                        dX = uc1.Location.X - m_startLocation.X;
                        dY = uc1.Location.Y - m_startLocation.Y;

                        // Den anderen Boxen die Differenz aufrechnen
                        hostList = hf.getHostList();

                        for (id = 0; id < hostList.Count; id++)
                        {
                            // The dragged host itself has already moved.
                            if (hostList[id].isMarked == true && hostList[id] != uc1)
                            {
                                hostList[id].Left += dX;
                                hostList[id].Top += dY;
                            }
                        }
                        // After a group move, every host is unmarked, and toolTipSetzen restores
                        // each normal device image.
                        for (id = 0; id < hostList.Count; id++)
                        {
                            hostList[id].isMarked = false;
                            hostList[id].toolTipSetzen();
                        }
                    }
                }
            }
            // This runs for every button, so a right click also refreshes the tooltip and image.
            toolTipSetzen();

            // Paint Event
            this.Parent.Invalidate();

        }
	
        // ENDE Event-Handler ############################################

        // Setter/Getter Methoden ######################################################################
        
        // Name des Hosts
        public string host_Name
        {
            get { return name; }
            set 
            { 
                name = value;
                // The name is also shown in the label.
                label.Text = value;                     // Anzeige
            }
        }

        // Bemerkung innerhalb des Hosts
        public string host_Bemerkung
        {
            get { return bemerkung; }
            set { bemerkung = value; }
        }

        // Dameware User des Hosts
        public string host_dwUser
        {
            get { return dwUser; }
            set { dwUser = value; }
        }

        // Dameware PAss des Hosts
        public string host_dwPass
        {
            get { return dwPass; }
            set { dwPass = value; }
        }

        // Innerhalb des Hosts die IP auf die eine Verbindung
        // angelegt worden ist.
        public string ip_connected_to
        {
            get { return ip_connected_to_host; }
            set { ip_connected_to_host = value; }
        }

        // Innerhalb des Hosts die IP auf die eine Verbindung
        // angelegt worden ist.
        public string ip2_connected_to
        {
            get { return ip2_connected_to_host; }
            set { ip2_connected_to_host = value; }
        }

        // Innerhalb des Hosts die IP auf die eine Verbindung
        // angelegt worden ist.
        public string ip3_connected_to
        {
            get { return ip3_connected_to_host; }
            set { ip3_connected_to_host = value; }
        }

        // Innerhalb des Hosts die IP auf die eine Verbindung
        // angelegt worden ist.
        public string ip4_connected_to
        {
            get { return ip4_connected_to_host; }
            set { ip4_connected_to_host = value; }
        }

        // Die IP die im (Options-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_ipadress zu.
        public string host_string_IPAddress
        {
            get { return string_ipaddress; }
            set
            {
                string_ipaddress = value;
                // Parse throws on invalid text. The string field is written first, so after a
                // failure the string and the parsed address no longer match.
                struct_ipadress = IPAddress.Parse(string_ipaddress);
            }
        }

        // Die IP die im (Options-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_ipadress zu.
        public string host_string_IPAddress2
        {
            get { return string_ipaddress2; }
            set
            {
                string_ipaddress2 = value;
                struct_ipadress2 = IPAddress.Parse(string_ipaddress2);
            }
        }

        // Die IP die im (Options-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_ipadress zu.
        public string host_string_IPAddress3
        {
            get { return string_ipaddress3; }
            set
            {
                string_ipaddress3 = value;
                struct_ipadress3 = IPAddress.Parse(string_ipaddress3);
            }
        }

        // Die IP die im (Options-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_ipadress zu.
        public string host_string_IPAddress4
        {
            get { return string_ipaddress4; }
            set
            {
                string_ipaddress4 = value;
                struct_ipadress4 = IPAddress.Parse(string_ipaddress4);
            }
        }
        
        // Die Subnetmask die im (Optionen-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_subnetmask zu.
        // Die Netzadresse der IP wird nach dem setzen der subnetmask
        // mit einem logischem UNd bereichnet.
        public string host_string_Subnetmask
        {
            get { return string_subnetmask; }
            set
            {
                // Setting the mask computes the network and broadcast address from
                // host_string_IPAddress, so the address must be set before the mask. Setting the
                // address alone never recomputes them.
                byte[] ip;
                byte[] sm;
                byte[] re = new byte[4];
                byte[] br = new byte[4];
                int and;
                string test;

                string_subnetmask = value;
                // IPAddress.Parse throws on text that is not an address, and on null. The mask
                // string is already stored by then, but the derived addresses keep their old
                // values.
                struct_subnetmask = IPAddress.Parse(string_subnetmask);

                // Netzadressenberechung mit einem Und verknuepfen.
                // Beispiel: 255.255.255.0 =  11111111.11111111.11111111.00000000
                // Beispiel: 192.168.0.0   =  11000000.10101000.00000000.00000000
                // Ergebnis:                  11000000.10101000.00000000.00000000

                // Dieses Und wird über jedes Byte der Host- IP und der Netmask mit Bytes iteriert

                ip = struct_ipadress.GetAddressBytes();
                sm = struct_subnetmask.GetAddressBytes();
                // Only the length of this copy matters, because every byte is overwritten below.
                re = struct_ipadress.GetAddressBytes();
                
                and = ip[0] & sm[0];
                re[0] = Convert.ToByte(and);
                and = ip[1] & sm[1];
                re[1] = Convert.ToByte(and);
                and = ip[2] & sm[2];
                re[2] = Convert.ToByte(and);
                and = ip[3] & sm[3];
                re[3] = Convert.ToByte(and);

                // Ergebnisse in Strings umwandeln und einem structure 
                // von IP zuweisen.

                test = re[0].ToString() + "."
                          + re[1].ToString() + "."
                          + re[2].ToString() + "."
                          + re[3].ToString();

                struct_netzaddresse = IPAddress.Parse(test);

                // Broadcastbereichnung
                // Er negiert zuerst die Subnetmask
                // und verknuepft sie mit einem Oder mit der Host-IP,
                // wenn die Netzadresse nicht 0.0.0.0 ist.

                if (test != "0.0.0.0")
                {
                    and = unchecked((byte)~sm[0]) | ip[0];
                    br[0] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[1]) | ip[1];
                    br[1] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[2]) | ip[2];
                    br[2] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[3]) | ip[3];
                    br[3] = Convert.ToByte(and);
                }

                // Ergebnis zum String wandeln
                test = br[0].ToString() + "."
                          + br[1].ToString() + "."
                          + br[2].ToString() + "."
                          + br[3].ToString();
                struct_broadcast = IPAddress.Parse(test);
            }
        }

        // Die Subnetmask die im (Optionen-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_subnetmask zu.
        // Die Netzadresse der IP wird nach dem setzen der subnetmask
        // mit einem logischem UNd bereichnet.
        public string host_string_Subnetmask2
        {
            get { return string_subnetmask2; }
            set
            {
                // Same calculation as host_string_Subnetmask, for interface 2.
                // host_string_IPAddress2 must be set before this.
                byte[] ip;
                byte[] sm;
                byte[] re = new byte[4];
                byte[] br = new byte[4];
                int and;
                string test;

                string_subnetmask2 = value;
                struct_subnetmask2 = IPAddress.Parse(string_subnetmask2);

                // Netzadressenberechung mit einem Und verknuepfen.
                // Beispiel: 255.255.255.0 =  11111111.11111111.11111111.00000000
                // Beispiel: 192.168.0.0   =  11000000.10101000.00000000.00000000
                // Ergebnis:                  11000000.10101000.00000000.00000000

                // Dieses Und wird über jedes Byte der Host- IP und der Netmask mit Bytes iteriert

                ip = struct_ipadress2.GetAddressBytes();
                sm = struct_subnetmask2.GetAddressBytes();
                re = struct_ipadress2.GetAddressBytes();

                and = ip[0] & sm[0];
                re[0] = Convert.ToByte(and);
                and = ip[1] & sm[1];
                re[1] = Convert.ToByte(and);
                and = ip[2] & sm[2];
                re[2] = Convert.ToByte(and);
                and = ip[3] & sm[3];
                re[3] = Convert.ToByte(and);

                // Ergebnisse in Strings umwandeln und einem structure 
                // von IP zuweisen.

                test = re[0].ToString() + "."
                          + re[1].ToString() + "."
                          + re[2].ToString() + "."
                          + re[3].ToString();

                struct_netzaddresse2 = IPAddress.Parse(test);

                // Broadcastbereichnung
                // Er negiert zuerst die Subnetmask
                // und verknuepft sie mit einem Oder mit der Host-IP,
                // wenn die Netzadresse nicht 0.0.0.0 ist.

                if (test != "0.0.0.0")
                {
                    and = unchecked((byte)~sm[0]) | ip[0];
                    br[0] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[1]) | ip[1];
                    br[1] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[2]) | ip[2];
                    br[2] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[3]) | ip[3];
                    br[3] = Convert.ToByte(and);
                }

                // Ergebnis zum String wandeln
                test = br[0].ToString() + "."
                          + br[1].ToString() + "."
                          + br[2].ToString() + "."
                          + br[3].ToString();
                struct_broadcast2 = IPAddress.Parse(test);
            }
        }        
        
        // Die Subnetmask die im (Optionen-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_subnetmask zu.
        // Die Netzadresse der IP wird nach dem setzen der subnetmask
        // mit einem logischem UNd bereichnet.
        public string host_string_Subnetmask3
        {
            get { return string_subnetmask3; }
            set
            {
                // Same calculation as host_string_Subnetmask, for interface 3.
                // host_string_IPAddress3 must be set before this.
                byte[] ip;
                byte[] sm;
                byte[] re = new byte[4];
                byte[] br = new byte[4];
                int and;
                string test;

                string_subnetmask3 = value;
                struct_subnetmask3 = IPAddress.Parse(string_subnetmask3);

                // Netzadressenberechung mit einem Und verknuepfen.
                // Beispiel: 255.255.255.0 =  11111111.11111111.11111111.00000000
                // Beispiel: 192.168.0.0   =  11000000.10101000.00000000.00000000
                // Ergebnis:                  11000000.10101000.00000000.00000000

                // Dieses Und wird über jedes Byte der Host- IP und der Netmask mit Bytes iteriert

                ip = struct_ipadress3.GetAddressBytes();
                sm = struct_subnetmask3.GetAddressBytes();
                re = struct_ipadress3.GetAddressBytes();

                and = ip[0] & sm[0];
                re[0] = Convert.ToByte(and);
                and = ip[1] & sm[1];
                re[1] = Convert.ToByte(and);
                and = ip[2] & sm[2];
                re[2] = Convert.ToByte(and);
                and = ip[3] & sm[3];
                re[3] = Convert.ToByte(and);

                // Ergebnisse in Strings umwandeln und einem structure 
                // von IP zuweisen.

                test = re[0].ToString() + "."
                          + re[1].ToString() + "."
                          + re[2].ToString() + "."
                          + re[3].ToString();

                struct_netzaddresse3 = IPAddress.Parse(test);

                // Broadcastbereichnung
                // Er negiert zuerst die Subnetmask
                // und verknuepft sie mit einem Oder mit der Host-IP,
                // wenn die Netzadresse nicht 0.0.0.0 ist.

                if (test != "0.0.0.0")
                {
                    and = unchecked((byte)~sm[0]) | ip[0];
                    br[0] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[1]) | ip[1];
                    br[1] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[2]) | ip[2];
                    br[2] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[3]) | ip[3];
                    br[3] = Convert.ToByte(and);
                }

                // Ergebnis zum String wandeln
                test = br[0].ToString() + "."
                          + br[1].ToString() + "."
                          + br[2].ToString() + "."
                          + br[3].ToString();
                struct_broadcast3 = IPAddress.Parse(test);
            }
        }
        
        // Die Subnetmask die im (Optionen-Fenster angegben worden ist.
        // Weise sie dann nach Konversion von string an die
        // struct_subnetmask zu.
        // Die Netzadresse der IP wird nach dem setzen der subnetmask
        // mit einem logischem UNd bereichnet.
        public string host_string_Subnetmask4
        {
            get { return string_subnetmask4; }
            set
            {
                // Same calculation as host_string_Subnetmask, for interface 4.
                // host_string_IPAddress4 must be set before this.
                byte[] ip;
                byte[] sm;
                byte[] re = new byte[4];
                byte[] br = new byte[4];
                int and;
                string test;

                string_subnetmask4 = value;
                struct_subnetmask4 = IPAddress.Parse(string_subnetmask4);

                // Netzadressenberechung mit einem Und verknuepfen.
                // Beispiel: 255.255.255.0 =  11111111.11111111.11111111.00000000
                // Beispiel: 192.168.0.0   =  11000000.10101000.00000000.00000000
                // Ergebnis:                  11000000.10101000.00000000.00000000

                // Dieses Und wird über jedes Byte der Host- IP und der Netmask mit Bytes iteriert

                ip = struct_ipadress4.GetAddressBytes();
                sm = struct_subnetmask4.GetAddressBytes();
                re = struct_ipadress4.GetAddressBytes();

                and = ip[0] & sm[0];
                re[0] = Convert.ToByte(and);
                and = ip[1] & sm[1];
                re[1] = Convert.ToByte(and);
                and = ip[2] & sm[2];
                re[2] = Convert.ToByte(and);
                and = ip[3] & sm[3];
                re[3] = Convert.ToByte(and);

                // Ergebnisse in Strings umwandeln und einem structure 
                // von IP zuweisen.

                test = re[0].ToString() + "."
                          + re[1].ToString() + "."
                          + re[2].ToString() + "."
                          + re[3].ToString();

                struct_netzaddresse4 = IPAddress.Parse(test);

                // Broadcastbereichnung
                // Er negiert zuerst die Subnetmask
                // und verknuepft sie mit einem Oder mit der Host-IP,
                // wenn die Netzadresse nicht 0.0.0.0 ist.

                if (test != "0.0.0.0")
                {
                    and = unchecked((byte)~sm[0]) | ip[0];
                    br[0] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[1]) | ip[1];
                    br[1] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[2]) | ip[2];
                    br[2] = Convert.ToByte(and);
                    and = unchecked((byte)~sm[3]) | ip[3];
                    br[3] = Convert.ToByte(and);
                }

                // Ergebnis zum String wandeln
                test = br[0].ToString() + "."
                          + br[1].ToString() + "."
                          + br[2].ToString() + "."
                          + br[3].ToString();
                struct_broadcast4 = IPAddress.Parse(test);
            }
        }
        
        // Die Netzadresse als String
        public string host_string_Netzadresse
        {
            // There is no null check here, unlike for interfaces 2 to 4, so the first mask must
            // have been set before this is read.
            get { return (struct_netzaddresse.ToString()); }
        }

        // Die Netzadresse als String
        public string host_string_Netzadresse2
        {
            // Returns an empty string while no mask has been set for this interface.
            get {if (struct_netzaddresse2 != null ){ return (struct_netzaddresse2.ToString()); }
                 else{ return ""; }
            }
        }

        // Die Netzadresse als String
        public string host_string_Netzadresse3
        {
            get {if (struct_netzaddresse3 != null ){ return (struct_netzaddresse3.ToString()); }
                 else{ return ""; }
            }
        }

        // Die Netzadresse als String
        public string host_string_Netzadresse4
        {
            get {if (struct_netzaddresse4 != null ){ return (struct_netzaddresse4.ToString()); }
                 else{ return ""; }
            }
        }

        // Broadcastadresse als string
        public string host_string_Broadcastadresse
        {
            // There is no null check here, so the first mask must have been set before this is
            // read.
            get { return (struct_broadcast.ToString()); }
        }

        // Broadcastadresse als string
        public string host_string_Broadcastadresse2
        {
            get {if (struct_broadcast2 != null ){ return (struct_broadcast2.ToString()); }
                 else { return ""; }
            }
        }
        
        // Broadcastadresse als string
        public string host_string_Broadcastadresse3
        {
            get { if (struct_broadcast3 != null) { return (struct_broadcast3.ToString()); }
                else { return ""; }
            }
        }
        
        // Broadcastadresse als string
        public string host_string_Broadcastadresse4
        {
            get { if (struct_broadcast4 != null) { return (struct_broadcast4.ToString()); }
                else { return ""; }
            }
        }
        
        // Set Geraetetype (für speichern und laden                      
        // des Plans notwendig)
        public int geraeteType
        {
            get { return(geraeteTyp); }

            // 1 = Host, 2 = Router, 3 = Switch
            set
            {
                geraeteTyp = value;
                if (geraeteTyp == 1)
                {
                    str_geraeteTyp = "Host";
                }
                if (geraeteTyp == 2)
                {
                    str_geraeteTyp = "Router";
                }
                if (geraeteTyp == 3)
                {
                    str_geraeteTyp = "Switch";
                }
            }
        }
        

        // ENDE Setter/Getter Methoden #############################################à

        // Event-Handler aus dem Kontextmenue ######################
        private void host_eigenschaften_Click(object sender, EventArgs e)
        {
            Form1 hf = (Form1 ) this.Parent.Parent;
            
            get_host_info gh = new get_host_info(this, hf);
            
            // A cancelled dialog leaves the display box and the tooltip as they were.
            if (gh.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // aktualisiert Inhalt der Textbox
            hf.updateDisplayBox();

            toolTipSetzen();
        }

        // Setzen des Tooltips für das entsprechende Objekt
        public void toolTipSetzen()
        {
            string tipText = host_Name + "\n" +
                             host_string_IPAddress;

            if (host_string_IPAddress2 != "0.0.0.0") { tipText = tipText + "\n" + host_string_IPAddress2; }
            if (host_string_IPAddress3 != "0.0.0.0") { tipText = tipText + "\n" + host_string_IPAddress3; }
            if (host_string_IPAddress4 != "0.0.0.0") { tipText = tipText + "\n" + host_string_IPAddress4; }
                        
            tooltip_tt.SetToolTip(this, tipText);
            
            // A marked device keeps its selection image. Otherwise the image follows geraeteTyp,
            // and any value other than 1, 2 or 3 leaves the current image unchanged.
            if (isMarked == false)
            {
                if (geraeteTyp == 1)
                {
                    this.BackgroundImage = global::netplanner.Properties.Resources.host;
                }
                if (geraeteTyp == 2)
                {
                    this.BackgroundImage = global::netplanner.Properties.Resources.router;
                }
                if (geraeteTyp == 3)
                {
                    this.BackgroundImage = global::netplanner.Properties.Resources._switch;
                }
            }
        }

        // loeschen des Tooltips für dieses Objekt
        public void toolTipClearen()
        {
            tooltip_tt.SetToolTip(this, "");
        }

        // Kontextmenue vom Host löschen
        private void host_loeschen_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that no more pings run for a device that is being
            // removed.
            this.stopPinging();

            Form1 hf = (Form1)this.Parent.Parent;

            // # Alle Connections die mitübergeben werden entfernen
            hf.deleteAllConnections(this, host_string_Netzadresse);
            // Every link to this device goes, also those to its interfaces 2 to 4.
            hf.updateAllConnections(host_Name, "");

            // Lösche Eintrag in der Listbox
            hf.deleteListItem(this);
        }

        // Kontextmenue verbinden
        private void verbindenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1 hf = (Form1)this.Parent.Parent;

            List<UserControl_host> hostList = hf.getHostList();
            verbinden ver_pc;

            // Zu verbindendes Host aus der Host-Liste
            ver_pc = new verbinden(this, hostList);

            // falls Cancel gedrueck worden ist, keinen Dialog anzeigen.
            if (ver_pc.DialogResult != DialogResult.Cancel)
            {
                if (ver_pc.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                hf.updateDisplayBox();
                toolTipSetzen();
                
            }
       }
        private void userControlKontextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Preferences p = this.hfpointer.preferences_pointer;

            // The menu entry is disabled first and enabled only when every condition holds. These
            // are a program path in the preferences, a device of type 1 or 2, and both a user and
            // a password that are not empty.
            damewareVerbindungToolStripMenuItem.Enabled = false;
            

            // Darf erst aufgeführt werden, wenn User UND Passwort ueberall gesetzt ist.
            if (p.damewareLocation.Length > 0)
            {
                if (geraeteTyp == 1 || geraeteTyp == 2)
                {
                    // host_dwUser and host_dwPass start as empty strings from the constructor. A
                    // null set later would throw here.
                    if (this.host_dwUser.Length > 0 && this.host_dwPass.Length > 0)
                    {
                        damewareVerbindungToolStripMenuItem.Enabled = true;
                    }
                }
            }

            // The tooltip is cleared so it does not cover the opening menu. toolTipSetzen sets it
            // again after the next mouse release or dialog.
            this.toolTipClearen();
        }

        // Typ des Objekts veraendern von Host zu Router zu Switch
        private void typÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1 hf = (Form1)this.Parent.Parent;
            typ_aendern ta;

            ta = new typ_aendern(this, hf);

            // Only OK refreshes the display box. The image changes at the next toolTipSetzen.
            if (ta.ShowDialog() == DialogResult.OK)
            {
                hf.updateDisplayBox();
            }
        }

        // Dameware öffnen
        private void damewareVerbindungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // notwendig damit wir den Wert für procDameware aus preferences holen
            Preferences p = this.hfpointer.preferences_pointer;
            System.Diagnostics.Process pDameware = new System.Diagnostics.Process();
                        
            pDameware.EnableRaisingEvents = false;
            pDameware.StartInfo.FileName = p.damewareLocation;
            // Every value goes through argumentQuoten, so a space or quote in the address, user or
            // password cannot split the argument list.
            pDameware.StartInfo.Arguments = "-c: -h: -m:" + argumentQuoten(this.host_string_IPAddress) + " -u:" + argumentQuoten(this.host_dwUser) + " -p:" + argumentQuoten(this.host_dwPass);
            pDameware.Start();
        }

        // Wert als einzelnes Kommandozeilen-Argument in Anfuehrungszeichen setzen
        private static string argumentQuoten(string wert)
        {
            if (wert == null) { wert = ""; }
            // Backslashes directly before a quote are doubled and the quote itself is escaped, so
            // the parser reads a literal quote. For example, a\"b becomes a\\\"b.
            string escaped = Regex.Replace(wert, "(\\\\*)\"", "$1$1\\\"");
            // Trailing backslashes are doubled so that they do not escape the closing quote added
            // below. For example, C:\dir\ becomes "C:\dir\\" in the output.
            escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

	}
}
