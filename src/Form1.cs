/*
 * Main window of a network-plan editor: it keeps an ordered list of host controls, shows them on a
 * scrolling panel with lines for their connections, lists their addresses in a read-only text box,
 * and reads and writes the plan as an XML file. Every change to the list is followed by
 * updateDisplayBox, which rewrites the text box and invalidates the panel so that panel1_Paint
 * redraws the connection lines from the current list. Host controls call back into the form
 * (deleteAllConnections, updateAllConnections, deleteListItem) to keep connection names consistent
 * when hosts are renamed or removed. The same list drives pinging, discovery placement and two
 * print jobs: a scaled one-page diagram and a paginated host list that resumes across pages
 * through the hostPrinted field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace netplanner
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared placement counter: drawDiscoveredHost uses it as the Top of the next discovered
        /// host and adds 70, and insertHost_Click uses it once as Left and then resets it to 0.
        /// Example: three discovered hosts land at Top 0, 70 and 140; a host inserted next gets
        /// Left 210, Top 306, and the counter returns to 0.
        /// </summary>
        private int host_next_x_position;
        /// <summary>
        /// Pen for the on-screen connection lines; it is created in Form1_Load with width 3, but
        /// panel1_Paint sets its width to 1 before every use, so it must exist before the first
        /// paint.
        /// </summary>
        private Pen pen1;
        /// <summary>
        /// Single preferences dialog instance, created in Form1_Load; its datafileLocation is the
        /// start folder for open and save and is updated after each confirmed choice, and speichern
        /// is called on exit.
        /// </summary>
        private Preferences prf_dlg;
        /// <summary>
        /// Index of the last host already printed by the host-list job; hostlistDrucken sets it to
        /// -1, and each printed page continues from the next index.
        /// </summary>
        private int hostPrinted;
        /// <summary>
        /// Remaining vertical space in millimetres on the page being printed by the host list; it
        /// is reset to the page height at the start of each page.
        /// </summary>
        private float restplatz;

        public Form1()
        {
            // Builds the controls from the designer part; nothing else is initialised here, so
            // pen1 and prf_dlg stay null until Form1_Load runs.
            InitializeComponent();
        }
        /// <summary>
        /// Intercepts Ctrl+H before the focused control sees it and opens the new-host dialog;
        /// returning true marks the key as handled, and all other keys go to the default handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.H))
            {
                insertHost_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Ordered list of all host controls in the plan; it is the single source for display text,
        /// connection lines, saving, printing and pinging, and panel1.Controls must hold the same
        /// controls for them to be visible.
        /// </summary>
        private List<netplanner.UserControl_host> myHostList = new List<UserControl_host>();
        
        /// <summary>
        /// Sets up the initial state: actions that need hosts stay disabled until a plan is loaded
        /// or a host is inserted, focus is parked on the invisible label, and the pen and
        /// preferences dialog are created before any paint or menu handler uses them.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.Text = "EtherPlan"; 
            this.speichernToolStripMenuItem.Enabled = false;
            this.netzplanLöschenToolStripMenuItem.Enabled = false;
            this.discoverHostsButton.Enabled = false;
            this.focuscatcher.Select();
            pen1 = new Pen(Color.Black, 3);

            prf_dlg = new Preferences();

            // anzahl der kommanozeilen parameter ermitteln
            string[] s = System.Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so a length above 1 means at
            // least one argument was passed; the argument is only shown in a message box and the
            // file is still chosen through the open dialog.
            if (s.Length > 1)
            {
                MessageBox.Show("Arg: " + s[1]);
                öffnenToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// Exposes the preferences instance to other windows; it is null until Form1_Load has run.
        /// </summary>
        public Preferences preferences_pointer
        {
            get
            {
                return prf_dlg;
            }
        }

        /// <summary>
        /// Opening the File menu needs no code here; its drop-down items have their own handlers.
        /// </summary>
        private void dateiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads a plan by streaming XML nodes: text values are collected into a template host by
        /// the name of the most recent element, and a new host control is created each time a YPos
        /// value is read. Because of that, YPos must be the last value of each host in the file;
        /// elements after it are collected for the next host.
        /// </summary>
        private void öffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Template that only collects values while reading; it is never added to the list or
            // the panel itself.
            UserControl_host host = new UserControl_host(this);
            // Name of the most recently opened element; Text nodes are matched against it, and it
            // keeps its value until the next element starts.
            string element = "";
            int x = 0, y = 0;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "EtherPlan Projects|*.npp";
            openFileDialog1.InitialDirectory = prf_dlg.datafileLocation;
            DialogResult result = openFileDialog1.ShowDialog(); // Show the dialog.
            if (result == DialogResult.OK) // Test result.
            {
                // The current plan is cleared only after the user confirms a file, so cancelling
                // the dialog leaves the open plan untouched.
                netzplanLoeschen();
                prf_dlg.datafileLocation = Path.GetDirectoryName(openFileDialog1.FileName);
                StreamReader streamReader = new System.IO.StreamReader(openFileDialog1.FileName);
                XmlTextReader textReader = new XmlTextReader(streamReader);
                // With no resolver set, external resources referenced by the file are not fetched
                // while reading.
                textReader.XmlResolver = null;
                // zunächst lesen wir die XML datei ein, dabei legen wir eine liste von Host-Objekten an
                while (textReader.Read())
                {
                    // Only Element and Text nodes carry data; whitespace, attributes and end tags
                    // are ignored, so values must be plain text content of their elements.
                    switch (textReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            element = textReader.Name;
                            if (textReader.Name == "Name")
                            {
                            }
                            break;
                        case XmlNodeType.Text:
                            if (element == "Name")
                            {
                                host.host_Name = textReader.Value;
                            }
                            if (element == "Typ")
                            {
                                // Convert.ToInt16 accepts only numbers from -32768 to 32767 and
                                // throws otherwise; nothing here catches that, so such a value
                                // ends the load after the old plan has already been cleared.
                                host.geraeteType = System.Convert.ToInt16(textReader.Value);
                            }
                            if (element == "IP")
                            {
                                host.host_string_IPAddress = textReader.Value;
                            }
                            if (element == "Subnetmask")
                            {
                                host.host_string_Subnetmask = textReader.Value;
                            }
                            if (element == "IPConnectedTo")
                            {
                                host.ip_connected_to = textReader.Value;
                            }
                            if (element == "IP2")
                            {
                                host.host_string_IPAddress2 = textReader.Value;
                            }
                            if (element == "Subnetmask2")
                            {
                                host.host_string_Subnetmask2 = textReader.Value;
                            }
                            if (element == "IP2ConnectedTo")
                            {
                                host.ip2_connected_to = textReader.Value;
                            }
                            if (element == "IP3")
                            {
                                host.host_string_IPAddress3 = textReader.Value;
                            }
                            if (element == "Subnetmask3")
                            {
                                host.host_string_Subnetmask3 = textReader.Value;
                            }
                            if (element == "IP3ConnectedTo")
                            {
                                host.ip3_connected_to = textReader.Value;
                            }
                            if (element == "IP4")
                            {
                                host.host_string_IPAddress4 = textReader.Value;
                            }
                            if (element == "Subnetmask4")
                            {
                                host.host_string_Subnetmask4 = textReader.Value;
                            }
                            if (element == "IP4ConnectedTo")
                            {
                                host.ip4_connected_to = textReader.Value;
                            }
                            if (element == "Bemerkung")
                            {
                                host.host_Bemerkung = textReader.Value;
                            }
                            if (element == "DWUser")
                            {
                                host.host_dwUser = textReader.Value;
                            }
                            if (element == "DWPass")
                            {
                                host.host_dwPass = textReader.Value;
                            }
                            // X and Y are held until YPos arrives and then become Left and Top of
                            // the new control. Example: XPos 120 and YPos 40 place the host 120
                            // pixels right and 40 down inside the panel.
                            if (element == "XPos")
                            {
                                x = Convert.ToInt16(textReader.Value);
                            }
                            if (element == "YPos")
                            {
                                y = Convert.ToInt16(textReader.Value);

                                // Creates the host for this record from the template values
                                // collected so far.
                                UserControl_host myHost = new UserControl_host(this);
                                myHost.host_Name = host.host_Name;
                                myHost.geraeteType = host.geraeteType;
                                myHost.host_string_IPAddress = host.host_string_IPAddress;
                                myHost.host_string_Subnetmask = host.host_string_Subnetmask;
                                // Extra interfaces are copied only when the template holds a
                                // non-empty address; otherwise the new control keeps what its own
                                // constructor set.
                                if(host.host_string_IPAddress2.Length > 0)
                                {
                                    myHost.host_string_IPAddress2 = host.host_string_IPAddress2;
                                    myHost.host_string_Subnetmask2 = host.host_string_Subnetmask2;
                                }
                                if (host.host_string_IPAddress3.Length > 0)
                                {
                                    myHost.host_string_IPAddress3 = host.host_string_IPAddress3;
                                    myHost.host_string_Subnetmask3 = host.host_string_Subnetmask3;
                                }
                                if (host.host_string_IPAddress4.Length > 0)
                                {
                                    myHost.host_string_IPAddress4 = host.host_string_IPAddress4;
                                    myHost.host_string_Subnetmask4 = host.host_string_Subnetmask4;
                                }
                                myHost.ip_connected_to = host.ip_connected_to;
                                myHost.ip2_connected_to = host.ip2_connected_to;
                                myHost.ip3_connected_to = host.ip3_connected_to;
                                myHost.ip4_connected_to = host.ip4_connected_to;

                                myHost.host_Bemerkung = host.host_Bemerkung;
                                myHost.host_dwUser = host.host_dwUser;
                                myHost.host_dwPass = host.host_dwPass;
                                
                                // Only connections, remark and the two DW fields are cleared for
                                // the next record; name, type, addresses and masks stay in the
                                // template and change only when the next host's elements supply
                                // new values.
                                host.ip_connected_to = "";
                                host.ip2_connected_to = "";
                                host.ip3_connected_to = "";
                                host.ip4_connected_to = "";
                                host.host_Bemerkung = "";
                                host.host_dwUser = "";
                                host.host_dwPass = "";

                                myHost.Left = x;
                                myHost.Top = y;
                              
                                // The host goes both into the list, for data, lines and saving,
                                // and into the panel, for display; toolTipSetzen is called after
                                // its values are set and it is on the panel.
                                myHostList.Add(myHost);
                                this.panel1.Controls.Add(myHost);
                                myHost.toolTipSetzen();
                             }
                            break;

                        case XmlNodeType.Attribute:
                            break;
                        case XmlNodeType.EndElement:
                            break;

                    }
                }

                textReader.Close();
                streamReader.Close();

                // jetzt updaten wir die Displaybox
                updateDisplayBox();

                // jetzt Panel aktualisieren
                this.panel1.Invalidate();

                // After a load the clear and discover actions are enabled even if the file held no
                // hosts; the panel label shows the full path of the loaded file.
                netzplanLöschenToolStripMenuItem.Enabled = true;
                discoverHostsButton.Enabled = true;
                label1.Text = "Netzplan " + openFileDialog1.FileName;
            }
        } // end function

        /// <summary>
        /// Preferences are written before the application is told to exit; Form1_FormClosed writes
        /// them as well.
        /// </summary>
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prf_dlg.speichern();
            Application.Exit();
        }

        /// <summary>
        /// Writes the plan as an XML document with root Netz and one Host element per list entry,
        /// in list order, with child elements in the order the loader expects, YPos last.
        /// </summary>
        private void speichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idx;
            // Start values above any normal panel coordinate so the first host sets both minima;
            // with an empty list they stay at 1000000 and no shift is applied.
            int min_x = 1000000;
            int min_y = 1000000;
            int off_x = 0;
            int off_y = 0;

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "EtherPlan Project|*.npp";
            saveFileDialog.Title = "File speichern";
            saveFileDialog.InitialDirectory = this.prf_dlg.datafileLocation;
            DialogResult result = saveFileDialog.ShowDialog(); // Show the dialog.
            if (result == DialogResult.OK) // Test result.
            {
                prf_dlg.datafileLocation = Path.GetDirectoryName(saveFileDialog.FileName);
           
                //ermitteln wir die kleinste x und kleinste y position 
                for (idx = 0; idx < myHostList.Count; idx++)
                {
                    if (myHostList[idx].Location.X < min_x)
                    {
                        min_x = myHostList[idx].Location.X;
                    }
                    if (myHostList[idx].Location.Y < min_y)
                    {
                        min_y = myHostList[idx].Location.Y;
                    }
                }

                // Margin in pixels kept between shifted hosts and the top or left edge.
                const int d = 10;
                //falls negative koordinaten existieren, schieben wir die wieder in den positiven bereich
                if (min_x < 0)
                {
                    // Example: the leftmost host at X -35 gives off_x = 35 + 10 = 45, so it is
                    // saved at X 10 and all others move right by 45; when no coordinate is
                    // negative, positions are saved unchanged.
                    off_x = (min_x * -1) + d;
                }
                if (min_y < 0)
                {
                    off_y = (min_y * -1) + d;
                }

                // With a null encoding the writer produces UTF-8, and an existing file of that
                // name is replaced.
                XmlTextWriter writer = new XmlTextWriter(saveFileDialog.FileName, null);
                writer.Formatting = Formatting.Indented;
                // Passing true writes standalone="yes" into the XML declaration.
                writer.WriteStartDocument(true);
                writer.WriteStartElement("Netz");

                for (idx = 0; idx < myHostList.Count; idx++)
                {
                    writer.WriteStartElement("Host");
                    writer.WriteElementString("Name", myHostList[idx].host_Name);
                    // The type is written as its number, which the loader reads back with
                    // Convert.ToInt16.
                    writer.WriteElementString("Typ", myHostList[idx].geraeteType.ToString());
                    writer.WriteElementString("IP", myHostList[idx].host_string_IPAddress);
                    writer.WriteElementString("Subnetmask", myHostList[idx].host_string_Subnetmask);
                    writer.WriteElementString("IPConnectedTo", myHostList[idx].ip_connected_to);
                    writer.WriteElementString("IP2", myHostList[idx].host_string_IPAddress2);
                    writer.WriteElementString("Subnetmask2", myHostList[idx].host_string_Subnetmask2);
                    writer.WriteElementString("IP2ConnectedTo", myHostList[idx].ip2_connected_to);
                    writer.WriteElementString("IP3", myHostList[idx].host_string_IPAddress3);
                    writer.WriteElementString("Subnetmask3", myHostList[idx].host_string_Subnetmask3);
                    writer.WriteElementString("IP3ConnectedTo", myHostList[idx].ip3_connected_to);
                    writer.WriteElementString("IP4", myHostList[idx].host_string_IPAddress4);
                    writer.WriteElementString("Subnetmask4", myHostList[idx].host_string_Subnetmask4);
                    writer.WriteElementString("IP4ConnectedTo", myHostList[idx].ip4_connected_to);

                    writer.WriteElementString("Bemerkung", myHostList[idx].host_Bemerkung);
                    writer.WriteElementString("DWUser", myHostList[idx].host_dwUser);
                    writer.WriteElementString("DWPass", myHostList[idx].host_dwPass);
                    // The offsets are applied only to the saved values; the controls on screen
                    // keep their positions.
                    int x = myHostList[idx].Location.X + off_x;
                    int y = myHostList[idx].Location.Y + off_y;

                    writer.WriteElementString("XPos", x.ToString());
                    writer.WriteElementString("YPos", y.ToString());
                    writer.WriteEndElement();

                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
        }

        private void focuscatcher_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates a new host of type 1, lets the dialog edit it and, unless the dialog returns
        /// Cancel, adds it to the list and the panel. It is called from the toolbar button, the
        /// panel context menu and Ctrl+H, the latter two with null arguments, which this method
        /// does not use.
        /// </summary>
        private void insertHost_Click(object sender, EventArgs e)
        {
            UserControl_host p = new UserControl_host(this);
            p.geraeteType = 1;
            get_host_info myForm = new get_host_info(p, this); // legt existierendes Dlg-Objekt p an
            DialogResult result;
            result = myForm.ShowDialog();
            // A cancelled host is dropped without being added anywhere.
            if (result == DialogResult.Cancel)
            {
                return;
            }
            myHostList.Add(p); // host in Array einfügen

            // jetzt updaten wir die Displaybox
            updateDisplayBox();
            // The display is rebuilt before the control is placed; updateDisplayBox also
            // invalidates the panel so the lines follow.
            netzplanLöschenToolStripMenuItem.Enabled = true;
            discoverHostsButton.Enabled = true;

            // Left comes from the shared counter, so after discoveries the new host lands right of
            // where that column ended; the counter then restarts at 0.
            p.Left = host_next_x_position;
            p.Top = 306;
            host_next_x_position = 0;
            panel1.Controls.Add(p);   // das host-objekt ins panel einfügen
            p.toolTipSetzen();
            // BringToFront puts the new control above any host it overlaps.
            p.BringToFront();
    }

        /// <summary>
        /// Returns a value from min up to max minus one; a new Random is seeded from the clock on
        /// every call, so calls in quick succession can return the same value.
        /// </summary>
        int RandomNumber(int min, int max)
        {
            Random random = new Random();
            return random.Next(min, max);
        }

        /// <summary>
        /// Form1_Load parks focus on the same label, so the output box does not hold focus at
        /// startup or after being clicked.
        /// </summary>
        private void displaybox_Enter(object sender, EventArgs e)
        {
            focuscatcher.Select(); // focus zurücksetzen auf das unsichtbare label
        }

        private void displaybox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the output text from scratch for every host in list order: name, remark, type
        /// text, then address, mask, network, broadcast and connection for each of the four
        /// interfaces, a blank line between hosts and one trailing newline. Example: two hosts give
        /// 23 lines, a blank line, 23 lines and a final newline; an empty list leaves just the
        /// newline.
        /// </summary>
        public void updateDisplayBox()
        {
            displaybox.Text = "";
            for (int i = 0; i < myHostList.Count; i++)
            {
                displaybox.AppendText(myHostList[i].host_Name + "\n");
                displaybox.AppendText(myHostList[i].host_Bemerkung + "\n");
                displaybox.AppendText(myHostList[i].str_geraeteTyp + "\n");
                displaybox.AppendText("IP: " + myHostList[i].host_string_IPAddress + "\n");
                displaybox.AppendText("SN: " + myHostList[i].host_string_Subnetmask + "\n");
                displaybox.AppendText("NA: " + myHostList[i].host_string_Netzadresse + "\n");
                displaybox.AppendText("BC: " + myHostList[i].host_string_Broadcastadresse + "\n");
                displaybox.AppendText("CONN: " + myHostList[i].ip_connected_to + "\n");
                displaybox.AppendText("IP2: " + myHostList[i].host_string_IPAddress2 + "\n");
                displaybox.AppendText("SN2: " + myHostList[i].host_string_Subnetmask2 + "\n");
                displaybox.AppendText("NA2: " + myHostList[i].host_string_Netzadresse2 + "\n");
                displaybox.AppendText("BC2: " + myHostList[i].host_string_Broadcastadresse2 + "\n");
                displaybox.AppendText("CONN2: " + myHostList[i].ip2_connected_to + "\n");
                displaybox.AppendText("IP3: " + myHostList[i].host_string_IPAddress3 + "\n");
                displaybox.AppendText("SN3: " + myHostList[i].host_string_Subnetmask3 + "\n");
                displaybox.AppendText("NA3: " + myHostList[i].host_string_Netzadresse3 + "\n");
                displaybox.AppendText("BC3: " + myHostList[i].host_string_Broadcastadresse3 + "\n");
                displaybox.AppendText("CONN3: " + myHostList[i].ip3_connected_to + "\n");
                displaybox.AppendText("IP4: " + myHostList[i].host_string_IPAddress4 + "\n");
                displaybox.AppendText("SN4: " + myHostList[i].host_string_Subnetmask4 + "\n");
                displaybox.AppendText("NA4: " + myHostList[i].host_string_Netzadresse4 + "\n");
                displaybox.AppendText("BC4: " + myHostList[i].host_string_Broadcastadresse4 + "\n");
                displaybox.AppendText("CONN4: " + myHostList[i].ip4_connected_to + "\n");
                if (i < myHostList.Count - 1)
                {
                    displaybox.AppendText("\n");
                }
            }
            displaybox.AppendText("\n");
            // panel erneuern
            this.panel1.Invalidate();
        }

        // hiermuß der Gesamtes Netzwerk-Plan gelöscht werden
        public void netzplanLoeschen()
        {
            // Each host stops pinging before it leaves the panel; the list itself is cleared only
            // after the loop, so the indexes stay valid while iterating.
            int idx;
            // stop pinging of all hosts
            for (idx = 0; idx < myHostList.Count; idx++)
            {
                myHostList[idx].stopPinging();
                this.panel1.Controls.Remove(myHostList[idx]);
            }

            myHostList.Clear();
            // With the list empty, updateDisplayBox leaves only a newline in the output box and
            // invalidates the panel so no lines remain.
            updateDisplayBox();
        

        }

        /// <summary>
        /// Output helpers for other classes: they write into the same box that updateDisplayBox
        /// overwrites, so their text lasts only until the next update.
        /// </summary>
        public void dbg_clear()
        {
            displaybox.Text = "";
        }
        public void dbg_append(string dbgstr)
        {
            displaybox.AppendText(dbgstr);
        }
        // diese methode wird von einem host aufgerufen wenn der hostname
        // oder die netzadresse geändert wird
        // dann müssen wir diesen namen überall löschen
        // die connections löschen
        public void deleteAllConnections(UserControl_host hostobj, string alteNetzadresse)
        {
            for (int i = 0; i < myHostList.Count; i++)
            {   // alle anderer hosts entlinken
                if (myHostList[i].ip_connected_to == hostobj.host_Name && myHostList[i].host_string_Netzadresse == alteNetzadresse)
                {
                    myHostList[i].ip_connected_to = "";

                }
                if (myHostList[i].ip2_connected_to == hostobj.host_Name && myHostList[i].host_string_Netzadresse2 == alteNetzadresse)
                {
                    myHostList[i].ip2_connected_to = "";
                }
                if (myHostList[i].ip3_connected_to == hostobj.host_Name && myHostList[i].host_string_Netzadresse3 == alteNetzadresse)
                {
                    myHostList[i].ip3_connected_to = "";
                }
                if (myHostList[i].ip4_connected_to == hostobj.host_Name && myHostList[i].host_string_Netzadresse4 == alteNetzadresse)
                {
                    myHostList[i].ip4_connected_to = "";
                }


                // den Host an sich entlinken
                if (hostobj.ip_connected_to == myHostList[i].host_Name && hostobj.host_string_Netzadresse == alteNetzadresse)
                {
                    hostobj.ip_connected_to = "";
                }
                if (hostobj.ip2_connected_to == myHostList[i].host_Name && hostobj.host_string_Netzadresse2 == alteNetzadresse)
                {
                    hostobj.ip2_connected_to = "";
                }
                if (hostobj.ip3_connected_to == myHostList[i].host_Name && hostobj.host_string_Netzadresse3 == alteNetzadresse)
                {
                    hostobj.ip3_connected_to = "";
                }
                if (hostobj.ip4_connected_to == myHostList[i].host_Name && hostobj.host_string_Netzadresse4 == alteNetzadresse)
                {
                    hostobj.ip4_connected_to = "";
                }

                // panel aktualisieren
                panel1.Invalidate();
            } // ende loopover myhosts
        }
        // wird aufgerufen wenn ein hostname (nicht die netzadresse) geändert wird
        public void updateAllConnections(string alter_hostname, string neuer_hostname)
        {
            // Replaces every reference to the old name with the new one on all four interfaces of
            // every host, the renamed host included. Example: renaming sw1 to core turns each
            // ip*_connected_to sw1 into core. The panel is not invalidated here, so lines change
            // on the next repaint.
            for (int i = 0; i < myHostList.Count; i++)
            {   // alle anderer hosts entlinken
                if (myHostList[i].ip_connected_to == alter_hostname)
                {
                    myHostList[i].ip_connected_to= neuer_hostname;
                   
                }
                if (myHostList[i].ip2_connected_to == alter_hostname)
                {
                    myHostList[i].ip2_connected_to = neuer_hostname;
                }
                if (myHostList[i].ip3_connected_to == alter_hostname)
                {
                    myHostList[i].ip3_connected_to = neuer_hostname;
                }
                if (myHostList[i].ip4_connected_to == alter_hostname)
                {
                    myHostList[i].ip4_connected_to = neuer_hostname;
                }
            } // ende loopover myhosts
        }


        /// <summary>
        /// Removes one host from the list and the panel and refreshes output and lines; when the
        /// last host goes, the actions that need hosts are disabled again. References to its name
        /// on other hosts are left in place and simply draw nothing, because panel1_Paint finds no
        /// host with that name.
        /// </summary>
        public void deleteListItem(UserControl_host p)
        {
            myHostList.Remove(p);
            this.panel1.Controls.Remove(p);
            updateDisplayBox();
            this.panel1.Invalidate();
            if (myHostList.Count == 0)
            {
                netzplanLöschenToolStripMenuItem.Enabled = false;
                speichernToolStripMenuItem.Enabled = false;
                discoverHostsButton.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the plan from the menu; after netzplanLoeschen the list is always empty, so the
        /// three actions end up disabled.
        /// </summary>
        private void netzplanLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.netzplanLoeschen();
            netzplanLöschenToolStripMenuItem.Enabled = false;
            if(myHostList.Count == 0)
            {
                netzplanLöschenToolStripMenuItem.Enabled = false;
                speichernToolStripMenuItem.Enabled = false;
                discoverHostsButton.Enabled = false;
            }

            // panel erneuern
            this.panel1.Invalidate();
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers that add or remove entries change
        /// the plan itself and must keep panel1.Controls and the display in step.
        /// </summary>
        public List<netplanner.UserControl_host> getHostList()
        {
            return myHostList;
        }
        // hier erzeugen wir alle Hintergrundlinien für unser Schaltbild
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
           
            // The width is forced to 1 on every paint, overriding the 3 set at load.
            pen1.Width = 1;
            // For every filled connection field of every host, a line is drawn to each host whose
            // name matches, so a link stored on both ends is drawn twice on the same path, and a
            // name with no match draws nothing.
            for (int i = 0; i < myHostList.Count; i++)
            {
                if (myHostList[i].ip_connected_to != "")
                {
                    UserControl_host p1 = myHostList[i];
                    // falls der Host ordentlich ausgewählt wurde ist's ok
                    for (int j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            // Both endpoints are offset by half the source host's size, which hits
                            // the centres when all hosts share one size. Example: a 120×60 host at
                            // (0,0) linked to one at (200,100) gives a line from (60,30) to
                            // (260,130).
                            e.Graphics.DrawLine(pen1, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
                if (myHostList[i].ip2_connected_to != "")
                {
                    UserControl_host p1 = myHostList[i];
                    for (int j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip2_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            e.Graphics.DrawLine(pen1, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
                if (myHostList[i].ip3_connected_to != "") // falls der aktuelle host als Ziel des hosts object p2 angegeben ist, dann Linien draw
                {
                    UserControl_host p1 = myHostList[i];
                    for (int j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip3_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            e.Graphics.DrawLine(pen1, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
                if (myHostList[i].ip4_connected_to != "") // falls der aktuelle host als Ziel des hosts object p2 angegeben ist, dann Linien draw
                {
                    UserControl_host p1 = myHostList[i];
                    for (int j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip4_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            e.Graphics.DrawLine(pen1, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
            }
       }

        /// <summary>
        /// Same action as the toolbar button and Ctrl+H.
        /// </summary>
        private void neuerHostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insertHost_Click(null, null);
        }

        /// <summary>
        /// Stops pinging on every host regardless of type.
        /// </summary>
        public void stopAllPings()
        {
            for (int i = 0; i < myHostList.Count; i++)
            {

                myHostList[i].stopPinging();
            }
        }

        /// <summary>
        /// Only types 1 and 2 are started, while stopAllPings stops all; insertHost_Click creates
        /// hosts as type 1, so they take part by default.
        /// </summary>
        public void startAllPings()
        {
            for (int i = 0; i < myHostList.Count; i++)
            {
                // falls es sich um ein gerät des typs host oder domänenserver handelt
                if ((myHostList[i].geraeteType == 1) || (myHostList[i].geraeteType == 2))
                {
                    myHostList[i].startPinging();
                }
            }
        }

        /// <summary>
        /// The single preferences dialog is shown modally and reused, so its values persist between
        /// openings and are written by speichern on exit.
        /// </summary>
        private void voreinstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prf_dlg.ShowDialog();
        }

        /// <summary>
        /// With CheckOnClick the check state has already flipped when Click runs, so Checked here
        /// means pinging was just switched on.
        /// </summary>
        private void pingModeToggle_Click(object sender, EventArgs e)
        {
            if (pingMode.CheckState == CheckState.Checked)
            {
                startAllPings();
            }
            else
            {
                stopAllPings();
            }
        }

        /// <summary>
        /// Writes preferences whenever the window closes, including closes not made through the
        /// exit menu.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            prf_dlg.speichern();
        }

        /// <summary>
        /// The discovery dialog gets this form so it can reach the list and placement methods;
        /// ShowDialog blocks until it closes.
        /// </summary>
        private void discoverHostsButton_Click(object sender, EventArgs e)
        {
            DiscoverHosts discover_dlg = new DiscoverHosts(this);
            discover_dlg.ShowDialog();
        }

        /// <summary>
        /// Places one discovered host in a column at Left 0, stacking downwards 70 pixels apart
        /// through host_next_x_position, and adds it to the panel. It does not add p to myHostList;
        /// updateDisplayBox lists only hosts already in that list.
        /// </summary>
        public void drawDiscoveredHost(UserControl_host p)
        {
            p.Left = 0;
            p.Top = host_next_x_position;
            host_next_x_position += 70;
            panel1.Controls.Add(p);   // das host-objekt ins panel einfügen
            updateDisplayBox();
            p.BringToFront();
            // Refresh repaints the panel synchronously instead of waiting for the queued
            // invalidate, so each added host is drawn right away.
            panel1.Refresh();
        }

        /// <summary>
        /// Prints the network diagram: the user picks a printer, and on OK printDoc_PrintPage
        /// renders a single page.
        /// </summary>
        private void drucken()
        {
            PrintDocument printDoc = new PrintDocument();
            PrintDialog printDialog = new PrintDialog();
            printDialog.UseEXDialog = true;

            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
            printDialog.Document = printDoc;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDoc.Print();
            }
        } // end drucken

        /// <summary>
        /// hostPrinted is reset to -1 before printing so the first page starts at the first host;
        /// PrintPage then runs once per page while HasMorePages is true.
        /// </summary>
        private void hostlistDrucken()
        {
            PrintDocument printDoc = new PrintDocument();
            PrintDialog printDialog = new PrintDialog();
            printDialog.UseEXDialog = true;
            hostPrinted = -1;
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage_hostliste);
            printDialog.Document = printDoc;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                
                printDoc.Print();
            }


        } // end drucken

        /// <summary>
        /// Draws the whole plan scaled to fit one page: the printable size is converted to
        /// millimetres, the plan's extent comes from the largest host Left and Top plus one host's
        /// size, and the smaller of the two ratios becomes one uniform scale for lines and boxes.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd_pointer = (PrintDocument)sender;
            Graphics fx = e.Graphics;

            SolidBrush white_brush = new SolidBrush(Color.White);

            Pen diagramm_pen = new Pen(Brushes.Black, 0.25f);
            Pen diagramm_background_pen = new Pen(white_brush, 0.25f);
            Font drawFont = new Font("Arial", 10, GraphicsUnit.Millimeter);
            SizeF host_stringsize;
            // PrintableArea is in hundredths of an inch, and 0.254 converts that to millimetres.
            // Example: 850 hundredths are 8.5 inches, 215.9 mm.
            double marginLeft = pd_pointer.DefaultPageSettings.PrintableArea.Left * 0.254;
            double marginTop = pd_pointer.DefaultPageSettings.PrintableArea.Top * 0.254;
            double width = (pd_pointer.DefaultPageSettings.PrintableArea.Width * 0.254) - 5;
            double height = (pd_pointer.DefaultPageSettings.PrintableArea.Height * 0.254) - 5;
            // ermittle breite und higöhe des zu druckenden Bereichs
            {
              // The values set above are replaced here: the usable size is the printable size
              // minus the left and top offsets.
              width = (pd_pointer.DefaultPageSettings.PrintableArea.Width * 0.254) - marginLeft;
              height = pd_pointer.DefaultPageSettings.PrintableArea.Height * 0.254 - marginTop;

              // In landscape, width and height are swapped so both describe the page as it is
              // printed.
              if (pd_pointer.DefaultPageSettings.Landscape)
              {
                  double h = width;
                  width = height;
                  height = h;
              }
            }
            // while printing is going on, the value of the PageUnit property is GraphicsUnit.Display.The default is GraphicsUnit.Display.
            // //jetzt legen wir die Einheiten fest
            //Values specified in the GraphicsUnit enumeration are all relative to the physical units:inches and millimeters.For example, GraphicsUnit.Inch corresponds to inches, GraphicsUnit.Millimeter corresponds to millimeters.
            fx.PageUnit = GraphicsUnit.Millimeter;
            // Rounds to two decimals, hundredths of a millimetre.
            marginLeft = System.Math.Round(marginLeft, 2);
            marginTop = System.Math.Round(marginTop, 2);
            width = System.Math.Round(width, 2);
            height = System.Math.Round(height, 2);
           
            // um den netzplan auf eine Seite zu Bekommen brauchen wir erst mal die gesamtgröße des netzplans
            int gesamt_breite = 0;
            int gesamt_hoehe = 0;
            int i;
            for (i = 0; i < myHostList.Count; i++)
            {
                if (myHostList[i].Left > gesamt_breite)
                {
                    gesamt_breite = myHostList[i].Left;
                }
                if (myHostList[i].Top > gesamt_hoehe)
                {
                    gesamt_hoehe = myHostList[i].Top;
                }
            }

            // An empty plan ends the page after the unit change without drawing; HasMorePages
            // keeps its default false, so the job prints one empty page.
            if (myHostList.Count == 0)
            {
                return;
            }
            
            // The extent adds the first host's size to the furthest corner, so every host is
            // treated as having that size.
            gesamt_breite +=myHostList[0].Width;
            gesamt_hoehe +=myHostList[0].Height;

            // Example: 200 mm by 280 mm available and a plan extent of 800 by 560 pixels give
            // scaleX 0.25 and scaleY 0.5, so scale is 0.25 and one panel pixel prints as 0.25 mm;
            // one factor for both axes keeps the proportions.
            double scaleX = width / gesamt_breite;
            double scaleY = height / gesamt_hoehe;
            double scale = scaleX;
            if (scale > scaleY)
            {
                scale = scaleY;
            }

            // The transform applies to everything drawn afterwards, including the 10 mm font and
            // the 0.25 pen, which shrink by the same factor.
            e.Graphics.ScaleTransform((float)scale, (float)scale);

            // panel erneuereings Code wurde hier rüber bearbeitet/geliftet
            for (i = 0; i < myHostList.Count; i++)
            {
                // Connection lines are drawn before the boxes, so the white boxes painted later
                // cover the line ends inside each host.
                if (myHostList[i].ip_connected_to != "")
                {
                    UserControl_host p1 = myHostList[i];
                    // falls der Host ordentlich ausgewählt wurde ist's ok
                    int j;
                    for (j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            // Same geometry as panel1_Paint, in panel pixel coordinates that the
                            // transform scales.
                            fx.DrawLine(diagramm_pen, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
                if (myHostList[i].ip2_connected_to != "")
                {
                    UserControl_host p1 = myHostList[i];
                    // falls der Host ordentlich ausgewählt wurde ist's ok
                    int j;
                    for (j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip2_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            fx.DrawLine(diagramm_pen, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
                if (myHostList[i].ip3_connected_to != "") // falls der aktuelle host als Ziel des hosts object p2 angegeben ist, dann Linien draw
                {
                    UserControl_host p1 = myHostList[i];
                    // falls der Host ordentlich ausgewählt wurde ist's ok
                    int j;
                    for (j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip3_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            fx.DrawLine(diagramm_pen, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
                if (myHostList[i].ip4_connected_to != "") // falls der aktuelle host als Ziel des hosts object p2 angegeben ist, dann Linien draw
                {
                    UserControl_host p1 = myHostList[i];
                    // falls der Host ordentlich ausgewählt wurde ist's ok
                    int j;
                    for (j = 0; j < myHostList.Count; j++)
                    {
                        if (myHostList[j].host_Name == p1.ip4_connected_to)
                        {
                            UserControl_host p2 = myHostList[j];
                            fx.DrawLine(diagramm_pen, p1.Location.X + myHostList[i].Width / 2, p1.Location.Y + myHostList[i].Height / 2, p2.Location.X + myHostList[i].Width / 2, p2.Location.Y + myHostList[i].Height / 2);
                        }
                    }
                }
            }
            // jetzt alle Box-Segmente malen
            for (i = 0; i < myHostList.Count; i++)
            {
                // erstmal den Hintergrund weiß erstellen
                fx.FillRectangle(white_brush, myHostList[i].Left, myHostList[i].Top, 120, 60);
                // Each box is a fixed 120×60 units at the host's Left and Top, independent of the
                // control's actual size; the background image fills the top 39 units and the name
                // sits 45 units down.
                fx.DrawRectangle(diagramm_pen, myHostList[i].Left, myHostList[i].Top, 120, 60);
                fx.DrawImage(myHostList[i].BackgroundImage, myHostList[i].Left, myHostList[i].Top, 120, 39);
                host_stringsize = fx.MeasureString(myHostList[i].host_Name, drawFont);
                // The name is centred by half the free width. Example: a name 40 units wide is
                // drawn at Left + 40; a name wider than 120 gets a negative offset and starts left
                // of the box.
                fx.DrawString(myHostList[i].host_Name, drawFont, new SolidBrush(Color.Black), new Point(myHostList[i].Left + (120 - (int)host_stringsize.Width) / 2, myHostList[i].Top + 45));
            }

        }

        /// <summary>
        /// Prints the host list as flowing text over as many pages as needed. Each call prints one
        /// page: it skips hosts up to hostPrinted, measures the next host's block, draws it if it
        /// fits in restplatz, and otherwise sets HasMorePages and returns so the next call resumes
        /// with that host.
        /// </summary>
        private void printDoc_PrintPage_hostliste(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd_pointer = (PrintDocument)sender;
            Graphics fx = e.Graphics;
            SolidBrush white_brush = new SolidBrush(Color.White);
            Pen pen1 = new Pen(Brushes.Black, 0.25f);
            Pen white_pen = new Pen(white_brush, 0.25f);
            // These constructors size the fonts in points; after the unit switch below, measured
            // sizes come back in millimetres.
            Font drawFont = new Font("Arial", 14);
            Font drawFont2 = new Font("Arial", 9);
            StringFormat drawFormat = new StringFormat();
            double marginLeft = pd_pointer.DefaultPageSettings.PrintableArea.Left * 0.254;
            double marginTop = pd_pointer.DefaultPageSettings.PrintableArea.Top * 0.254;
            double width = (pd_pointer.DefaultPageSettings.PrintableArea.Width * 0.254) - 5;
            double height = (pd_pointer.DefaultPageSettings.PrintableArea.Height * 0.254) - 5;

            // ermittle breite und higöhe des zu druckenden Bereichs
            {
                width = (pd_pointer.DefaultPageSettings.PrintableArea.Width * 0.254) - marginLeft;
                height = pd_pointer.DefaultPageSettings.PrintableArea.Height * 0.254 - marginTop;

                if (pd_pointer.DefaultPageSettings.Landscape)
                {
                    double h = width;
                    width = height;
                    height = h;
                }
            }
            // while printing is going on, the value of the PageUnit property is GraphicsUnit.Display.The default is GraphicsUnit.Display.
            // //jetzt legen wir die Einheiten fest
            //Values specified in the GraphicsUnit enumeration are all relative to the physical units:inches and millimeters.For example, GraphicsUnit.Inch corresponds to inches, GraphicsUnit.Millimeter corresponds to millimeters.
            fx.PageUnit = GraphicsUnit.Millimeter;
            marginLeft = System.Math.Round(marginLeft, 2);
            marginTop = System.Math.Round(marginTop, 2);
            width = System.Math.Round(width, 2);
            height = System.Math.Round(height, 2);
            // der Textbereich wird festgelegt
            RectangleF textArea = new RectangleF((float)marginLeft, (float)marginTop, (float)width, (float)height*2);
            // Word trimming and top-left alignment make long remarks wrap inside the band width.
            drawFormat.Trimming = StringTrimming.Word;
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;

           // Each page starts with its full height available; restplatz is a field but is reset
           // here on every call.
           restplatz = (float)height;
            // Offset below the top of textArea, kept negative so Inflate moves the rectangle down;
            // it grows by each drawn line and spacing.
            Single belegt = 0f;
            int charactersFitted;
            int linesfilled;
            for (int i = 0; i < myHostList.Count; i++)
            {
                // Hosts up to hostPrinted were printed on earlier pages and are skipped.
                if (i > hostPrinted)
                {
                    // bis wir auf einer Seite rüberwechseln, bzw bis der netzplan zuende ist
                    float ein_host_belegter_platz = 0f;
                    // zunächst berechnen wir den benötigten Platz für einen host
                    RectangleF rectangle = RectangleF.Inflate(textArea, 0, belegt);
                    String host_string = myHostList[i].host_Name;
                    SizeF size = fx.MeasureString(host_string, drawFont, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                    ein_host_belegter_platz += size.Height; // belegter platz +22 mm
                    ein_host_belegter_platz += 2; // freisapce optional

                    if (myHostList[i].host_Bemerkung.Length > 0)
                    {
                        rectangle = RectangleF.Inflate(textArea, 0, belegt); //band von 3 mm breite
                        host_string = myHostList[i].host_Bemerkung;
                        size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                        ein_host_belegter_platz += size.Height; // belegter platz +3 mm
                        ein_host_belegter_platz += 2; // freisapce optional
                    }

                    rectangle = RectangleF.Inflate(textArea, 0, belegt);
                    host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress + " / " + myHostList[i].host_string_Subnetmask;
                    size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                    ein_host_belegter_platz += size.Height; // belegter platz +3 mm
                    if(myHostList[i].host_string_IPAddress2 != "0.0.0.0")
                    {
                        rectangle = RectangleF.Inflate(textArea, 0, belegt);
                        host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress2 + " / " + myHostList[i].host_string_Subnetmask2;
                        size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                        ein_host_belegter_platz += size.Height; // belegter platz +3 mm
                    }
                    if (myHostList[i].host_string_IPAddress3 != "0.0.0.0")
                    {
                        rectangle = RectangleF.Inflate(textArea, 0, belegt);
                        host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress3 + " / " + myHostList[i].host_string_Subnetmask3;
                        size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                        ein_host_belegter_platz += size.Height; // belegter platz +3 mm
                    }
                    if (myHostList[i].host_string_IPAddress4 != "0.0.0.0")
                    {
                        rectangle = RectangleF.Inflate(textArea, 0, belegt);
                        host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress4 + " / " + myHostList[i].host_string_Subnetmask4;
                        size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                        ein_host_belegter_platz += size.Height; // belegter platz +3 mm
                    }

                    // 10 mm spacing after each host; the draw pass below adds the same spacings,
                    // so the measured and drawn heights agree.
                    ein_host_belegter_platz += 10; // freisapce optional

                    // A block that needs exactly the remaining space does not fit, since the test
                    // is strict.
                    if (ein_host_belegter_platz < restplatz)
                    {
                        //nun können wir den host mit nächstem platzbedarf ausgeben
                        // fallls der rest auf der Seite reicht, dann drucken wir
                        rectangle = RectangleF.Inflate(textArea, 0, belegt);
                        host_string = myHostList[i].host_Name;
                        size = fx.MeasureString(host_string, drawFont, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                        // The second pass re-measures each piece against the current rectangle,
                        // draws it and advances belegt by that height.
                        fx.DrawString(host_string, drawFont, System.Drawing.Brushes.Black, rectangle, drawFormat);
                        belegt -= size.Height; // belegter platz +22 mm
                        belegt -= 2; // freisapce optional

                        if (myHostList[i].host_Bemerkung.Length > 0)
                        {
                            rectangle = RectangleF.Inflate(textArea, 0, belegt); //band von 3 mm breite
                            host_string = myHostList[i].host_Bemerkung;
                            size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                            fx.DrawString(host_string, drawFont2, System.Drawing.Brushes.Black, rectangle, drawFormat);
                            belegt -= size.Height; // belegter platz +3 mm
                            belegt -= 2; // freisapce optional
                        }

                        rectangle = RectangleF.Inflate(textArea, 0, belegt);
                        host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress + " / " + myHostList[i].host_string_Subnetmask;
                        size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                        fx.DrawString(host_string, drawFont2, System.Drawing.Brushes.Black, rectangle, drawFormat);
                        belegt -= size.Height; // belegter platz +3 mm

                        if (myHostList[i].host_string_IPAddress2 != "0.0.0.0")
                        {
                            rectangle = RectangleF.Inflate(textArea, 0, belegt);
                            host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress2 + " / " + myHostList[i].host_string_Subnetmask2;
                            size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                            fx.DrawString(host_string, drawFont2, System.Drawing.Brushes.Black, rectangle, drawFormat);
                            belegt -= size.Height; // belegter platz +3 mm
                        }
                        if (myHostList[i].host_string_IPAddress3 != "0.0.0.0")
                        {
                            rectangle = RectangleF.Inflate(textArea, 0, belegt);
                            host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress3 + " / " + myHostList[i].host_string_Subnetmask3;
                            size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                            fx.DrawString(host_string, drawFont2, System.Drawing.Brushes.Black, rectangle, drawFormat);
                            belegt -= size.Height; // belegter platz +3 mm
                        }
                        if (myHostList[i].host_string_IPAddress4 != "0.0.0.0")
                        {
                            rectangle = RectangleF.Inflate(textArea, 0, belegt);
                            host_string = "IP-Adresse: " + myHostList[i].host_string_IPAddress4 + " / " + myHostList[i].host_string_Subnetmask4;
                            size = fx.MeasureString(host_string, drawFont2, rectangle.Size, drawFormat, out charactersFitted, out linesfilled);
                            fx.DrawString(host_string, drawFont2, System.Drawing.Brushes.Black, rectangle, drawFormat);
                            belegt -= size.Height; // belegter platz +3 mm
                        }

                        belegt -= 10; // freisapce optional
                        // hostPrinted and restplatz change only after the whole block is drawn, so
                        // a page break never splits a host.
                        hostPrinted = i;
                        restplatz -= ein_host_belegter_platz;
                    }
                    else
                    {

                        // wenn nix mehr geht, dann seite füllen
                        e.HasMorePages = true;
                        // Returning leaves hostPrinted at the last finished host, so the next page
                        // starts with the host that did not fit.
                        return;
                    }
                }

            } // ende for loop over hosts on the page
            // Reached only when every remaining host fitted on this page, which ends the job.
            e.HasMorePages = false;
          }

        /// <summary>
        /// Menu entry for the one-page diagram print.
        /// </summary>
        private void druckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.drucken();
        }

        /// <summary>
        /// Handler for the host-list menu entry; it hands over to hostlistDrucken, which sets up
        /// the paginated job.
        /// </summary>
        private void hostlisteDrucken(object sender, EventArgs e)
        {
            hostlistDrucken();
        }

        /// <summary>
        /// Shows a fixed two-line info text in a message box.
        /// </summary>
        private void infoÜberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string abouttext = "Melsatix EDV-Dienstleistungen\n\n";
            abouttext += "EtherPlan Demoversion";

            MessageBox.Show(abouttext);
        }

        

        /// <summary>
        /// The quick-start window is opened modeless with Show, so the main window stays usable and
        /// each click opens another instance.
        /// </summary>
        private void schnellstartAnleitungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            schnellstart dlg = new schnellstart();
            dlg.Show();
        }
    }// ende class
} // ende using namespace
