/*
 * Lets the user pick a switch from the main window's host list, then pings every address in that
 * switch's network and adds each answering address that is not yet listed as a new host. The
 * constructor fills the combo box with one entry per host of device type 3, keyed by that host's
 * list index, and the search handler reads the index back to get the network address, broadcast
 * address and mask. The scan runs synchronously on the UI thread, one ping at a time.
 * Application.DoEvents lets a click on the cancel button set sollcanceln, which the loops check
 * after each address. A search stops once five new hosts have been added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace netplanner {
    public partial class DiscoverHosts : Form {
        /// <summary>
        /// Supplies the host list and draws each discovered host.
        /// </summary>
        private Form1 hauptfenster;
        public List<UserControl_host> hostliste_pointer;
        
        /// <summary>
        /// Set to 1 by cancelButt_Click; both scan loops poll it after each address.
        /// </summary>
        private int sollcanceln;

        private System.ComponentModel.IContainer components;

        // konstruktor erzeugen
        public DiscoverHosts(Form1 hf) {

            InitializeComponent();

            hauptfenster = hf;
            sollcanceln = 0;

            // Combo box keys are positions in this list, so entries must not be removed or
            // reordered while the dialog is open.
            hostliste_pointer = hauptfenster.getHostList();
            int i, j = 0;

            // Geräte mit Artbezeichnung (3) entsprechen einem Switch
            for (i = 0; i < hostliste_pointer.Count; i++) {
                rtb.AppendText("Untersuche " + hostliste_pointer[i].host_Name + "\n");
                // The key i is this host's index in hostliste_pointer; suchenButton_Click casts
                // m_objKey back to int to reach the switch. j counts the switches found.
                if (hostliste_pointer[i].geraeteType == 3) {
                    // Dieser Host ist ein switch
                    comboBox1.Items.Add(new KeyValuePair(i, hostliste_pointer[i].host_Name + " (" + hostliste_pointer[i].host_string_Netzadresse + "/" + hostliste_pointer[i].host_string_Subnetmask + ")"));
                    j++;
                }
            }

            // With no switch the combo box, OK and the search button are disabled, since
            // SelectedItem would be null.
            if (j > 0) {
                // Preselecting the first switch keeps SelectedItem non-null when the search button
                // is clicked.
                comboBox1.SelectedIndex = 0;
            }
            else {
                // kein Switch vorhanden
                comboBox1.Enabled = false;
                OKButt.Enabled = false;
                suchenButton.Enabled = false;
                Description.Text = "Kein Switch vorhanden!";
            }

        }

        /// <summary>
        /// Derives the address range from the chosen switch's network and broadcast addresses,
        /// pings each address, and turns replies from unknown addresses into new UserControl_host
        /// entries.
        /// </summary>
        private void suchenButton_Click(object sender, EventArgs e) {
            // suchen Button im DiscoverHosts wurde geklickt
            // hole aktuell ausgewähltes Netz
            KeyValuePair switch_object = (KeyValuePair)comboBox1.SelectedItem;
            int j, k, i, n;
            IPAddress ip_start, ip_end;
            byte[] ipbytes_start, ipbytes_end;
            string unterschied;
            Ping pinger = new Ping();
            byte[] buffer = new byte[32];
            int pingtimeout = 250;
            string suchadresse = "";
            PingOptions options = new PingOptions();
            int hostschonda;

            cancelButt.Focus();

            rtb.Clear();
            rtb.AppendText("Durchsuche Netz " + hostliste_pointer[(int)switch_object.m_objKey].host_string_Netzadresse + "\n");
            rtb.AppendText("Broadcast       " + hostliste_pointer[(int)switch_object.m_objKey].host_string_Broadcastadresse + "\n");
            rtb.AppendText("Subnetzmaske " + hostliste_pointer[(int)switch_object.m_objKey].host_string_Subnetmask + "\n");

            // anhand von Netz- und Broadcastadresse den Adressbereich für die Suche bestimmen

            ip_start = IPAddress.Parse(hostliste_pointer[(int)switch_object.m_objKey].host_string_Netzadresse);
            // IPAddress.Parse throws on text that is not a valid address, and nothing here catches
            // it.
            ip_end = IPAddress.Parse(hostliste_pointer[(int)switch_object.m_objKey].host_string_Broadcastadresse);

            // The octet indexing below assumes IPv4, with index 0 as the highest octet.
            ipbytes_start = ip_start.GetAddressBytes();
            ipbytes_end = ip_end.GetAddressBytes();

            // Repaints now, because the blocking scan below would otherwise delay the redraw.
            rtb.Refresh();

            unterschied = "";

            // unterschied ("A", "B" oder "C") wird vom höchsten Oktett gesetzt, in dem sich Netz- und Broadcastadresse unterscheiden.

            if (ipbytes_start[3] != ipbytes_end[3]) {
                // C Oktet
                unterschied = "C";
            }

            if (ipbytes_start[2] != ipbytes_end[2]) {
                // B Oktet
                unterschied = "B";
            }

            if (ipbytes_start[1] != ipbytes_end[1]) {
                // A Oktet
                unterschied = "A";
            }

            IPAddress basisIP;
            PingReply antwort;

            UserControl_host neuerhost;

            // Becomes 1 only for an address that answered and matches no listed host's IP.
            hostschonda = 0;
            if (unterschied == "C") {

                j = 0;
                // untersuchen im C Oktett den Adressbereich zwischen Netz- und Broadcastadresse
                for (k = ipbytes_start[3] + 1; k < ipbytes_end[3]; k++) {
                    suchadresse = ipbytes_start[0] + "." + ipbytes_start[1] + "." + ipbytes_start[2] + "." + k;

                    aktuellerPing.Text = "Checke IP: " + suchadresse;
                    aktuellerPing.Refresh();
                    // Pumps pending messages so a cancel click can set sollcanceln before the
                    // check at the end of this iteration.
                    Application.DoEvents();

                    // Blocks for up to 250 ms. A /24 with no replies therefore takes about 254 ×
                    // 0.25 s ≈ 63 s.
                    antwort = pinger.Send(suchadresse, pingtimeout, buffer, options);
                    if (antwort.Status == IPStatus.Success) {

                        hostschonda = 1;

                        // There is no break, so every matching entry gets its own line.
                        for (i = 0; i < hostliste_pointer.Count; i++) {
                            if (hostliste_pointer[i].host_string_IPAddress == suchadresse) {
                                // Host existiert schon in der Liste
                                rtb.AppendText(hostliste_pointer[i].host_Name + " existiert schon\n");
                                hostschonda = 0;
                            }
                        }

                        if (hostschonda == 1) {
                            // ip Adresse ist neu

                            rtb.AppendText(suchadresse + " ist neu\n");
                            neuerhost = new UserControl_host(hauptfenster);
                            neuerhost.host_Name = "Neu: " + suchadresse;
                            // Reverse DNS replaces the placeholder name. If the lookup throws
                            // SocketException, the bare address is used instead.
                            try {
                                IPHostEntry DnsEntry = Dns.GetHostEntry(IPAddress.Parse(suchadresse));
                                neuerhost.host_Name = DnsEntry.HostName;
                            }
                            catch (System.Net.Sockets.SocketException) {
                                neuerhost.host_Name = suchadresse;
                            }
                            neuerhost.geraeteType = 1; //Art: normaler Host
                            neuerhost.host_string_IPAddress = suchadresse;
                            // The mask and the connection come from the selected switch.
                            neuerhost.host_string_Subnetmask = hostliste_pointer[(int)switch_object.m_objKey].host_string_Subnetmask;
                            neuerhost.ip_connected_to = hostliste_pointer[(int)switch_object.m_objKey].host_Name;
                            neuerhost.Left = 10;
                            neuerhost.Top = 10;

                            // The host is added to the list before drawDiscoveredHost is called.
                            hostliste_pointer.Add(neuerhost);

                            hauptfenster.drawDiscoveredHost(neuerhost);
                            neuerhost.toolTipSetzen();

                            j++;
                        }

                    }

                    // A repeat search reports the hosts already added as existing and does not
                    // count them again, so it gets further.
                    if (j == 5) {
                        MessageBox.Show("Abbruch, weil 5 Hosts gefunden wurden, es kann aber nochmals gesucht werden\n");
                        break;
                    }
                    if (sollcanceln == 1) {
                        break;
                    }
                }

            }

            if (unterschied == "B") {

                j = 0;
                for (k = ipbytes_start[2]; k <= ipbytes_end[2]; k++) {

                    for (i = 0; i < ipbytes_end[3] + 1; i++) {
                        suchadresse = ipbytes_start[0] + "." + ipbytes_start[1] + "." + k + "." + i;

                        // The network and broadcast addresses are skipped by comparing this built
                        // text against the stored strings.
                        if (suchadresse != hostliste_pointer[(int)switch_object.m_objKey].host_string_Netzadresse) {
                            if (suchadresse != hostliste_pointer[(int)switch_object.m_objKey].host_string_Broadcastadresse) {

                                aktuellerPing.Text = "Checke IP: " + suchadresse;
                                aktuellerPing.Refresh();
                                Application.DoEvents();

                                rtb.AppendText("Checke IP: " + suchadresse + "\n");
                                antwort = pinger.Send(suchadresse, pingtimeout, buffer, options);

                                if (antwort.Status == IPStatus.Success) {

                                    hostschonda = 1;

                                    for (n = 0; n < hostliste_pointer.Count; n++) {
                                        if (hostliste_pointer[n].host_string_IPAddress == suchadresse) {
                                            // Host existiert schon in der Liste
                                            rtb.AppendText(hostliste_pointer[n].host_Name + " existiert schon\n");
                                            hostschonda = 0;
                                        }
                                    }

                                    if (hostschonda == 1) {
                                        // ip Adresse ist neu
                                        rtb.AppendText(suchadresse + " ist neu\n");
                                        neuerhost = new UserControl_host(hauptfenster);
                                        // Unlike the C branch, there is no DNS lookup, so the name
                                        // stays "Neu: " plus the address.
                                        neuerhost.host_Name = "Neu: " + suchadresse;
                                        neuerhost.geraeteType = 1;
                                        neuerhost.host_string_IPAddress = suchadresse;
                                        neuerhost.host_string_Subnetmask = hostliste_pointer[(int)switch_object.m_objKey].host_string_Subnetmask;
                                        neuerhost.ip_connected_to = hostliste_pointer[(int)switch_object.m_objKey].host_Name;
                                        neuerhost.Left = 10;
                                        neuerhost.Top = 10;

                                        hostliste_pointer.Add(neuerhost);
                                        hauptfenster.drawDiscoveredHost(neuerhost);
                                        neuerhost.toolTipSetzen();

                                        j++;
                                    }
                                }
                                // These breaks leave only the inner loop. The check after it ends
                                // the outer loop.
                                if (j == 5) {
                                    MessageBox.Show("Abbruch, weil 5 Hosts gefunden wurden, es kann aber nochmals gesucht werden\n");
                                    break;
                                }
                                if (sollcanceln == 1) {
                                    break;
                                }
                            }
                        }
                    }
                    if (sollcanceln == 1 || j == 5) {
                        pinger.Dispose();
                        return;
                    }
                }
            }
            // Reached after the C branch, after a complete B scan, or when no branch ran.
            pinger.Dispose();
        }

        /// <summary>
        /// Closing with OK comes from the DialogResult set on the button, so this handler has
        /// nothing to do.
        /// </summary>
        private void OKButt_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// The button also carries DialogResult.Cancel, so besides setting the flag, the click
        /// closes the dialog when it is shown modally.
        /// </summary>
        private void cancelButt_Click(object sender, EventArgs e) {
            sollcanceln = 1;
        }
    }
}
