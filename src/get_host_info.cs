using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

namespace netplanner
{
    public class get_host_info : Form
    {
        /// <summary>
        /// Device being edited; OK_Click writes straight into it, while the Cancel button closes
        /// the dialog without any write.
        /// </summary>
        private UserControl_host hostPointer;
        /// <summary>
        /// Main window, asked for the host list and for updating or deleting connections.
        /// </summary>
        private Form1 hauptfensterPointer;
        /// <summary>
        /// Read only in the constructor, to see whether any host exists yet.
        /// </summary>
        private List<UserControl_host> hostliste;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox inputfeld_name;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ip1_label;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox inputfeld_ipadresse;
        private System.Windows.Forms.Label subnet1_label;
        private System.Windows.Forms.TextBox inputfeld_subnet;
        private System.Windows.Forms.Label ip2_label;
        private System.Windows.Forms.TextBox inputfeld_ipadresse2;
        private System.Windows.Forms.Label subnet2_label;
        private System.Windows.Forms.TextBox inputfeld_subnet2;
        private System.Windows.Forms.TextBox inputfeld_ipadresse3;
        private System.Windows.Forms.TextBox inputfeld_subnet3;
        private System.Windows.Forms.TextBox inputfeld_ipadresse4;
        private System.Windows.Forms.TextBox inputfeld_subnet4;
        private System.Windows.Forms.Label ip3_label;
        private System.Windows.Forms.Label subnet3_label;
        private System.Windows.Forms.Label ip4_label;
        private System.Windows.Forms.Label subnet4_label;
        private System.Windows.Forms.Label label2;
        private RichTextBox bemerkung;
        private TextBox dwUser;
        private TextBox dwPass;
        private GroupBox dwGroupBox;
            
        private System.ComponentModel.IContainer components;

        /* Host-Liste übergeben
         */
        public get_host_info(UserControl_host uebergebenerHost, Form1 hauptfenster)
        {
            // InitializeComponent must run first, since everything below changes the controls it
            // creates.
            InitializeComponent();
            hostPointer = uebergebenerHost;
            hauptfensterPointer = hauptfenster;
            hostliste = hauptfensterPointer.getHostList();
            // With no hosts yet, the fields are prefilled from this machine: its DNS host name,
            // and an address that starts as the first entry and is replaced by each IPv4 entry in
            // turn. So the last IPv4 address wins, and with no IPv4 entry the first one stays.
            if (hostliste.Count == 0)
            {
                IPHostEntry host;
                host = Dns.GetHostEntry(Dns.GetHostName());
                inputfeld_name.Text = host.HostName;
                inputfeld_ipadresse.Text = host.AddressList[0].ToString();

                foreach (IPAddress ip in host.AddressList) {
                    // InterNetwork is the AddressFamily name for IPv4; comparing its ToString text
                    // selects those entries.
                    if (String.Compare(ip.AddressFamily.ToString(), "InterNetwork") == 0) {
                        inputfeld_ipadresse.Text = ip.ToString();
                    }
                }
            }

            // Host layout: one address and mask; rows 2 to 4 are hidden and disabled, and the
            // DameWare box stays.
            if (hostPointer.geraeteType == 1)
            {
                this.Text = "Host";
                ip1_label.Text = "IP-Adresse";
                ip2_label.Enabled = false;
                ip2_label.Visible = false;
                inputfeld_ipadresse2.Enabled = false;
                inputfeld_ipadresse2.Visible = false;
                subnet2_label.Enabled = false;
                subnet2_label.Visible = false;
                inputfeld_subnet2.Enabled = false;
                inputfeld_subnet2.Visible = false;
                ip3_label.Enabled = false;
                ip3_label.Visible = false;
                inputfeld_ipadresse3.Enabled = false;
                inputfeld_ipadresse3.Visible = false;
                subnet3_label.Enabled = false;
                subnet3_label.Visible = false;
                inputfeld_subnet3.Enabled = false;
                inputfeld_subnet3.Visible = false;
                ip4_label.Enabled = false;
                ip4_label.Visible = false;
                inputfeld_ipadresse4.Enabled = false;
                inputfeld_ipadresse4.Visible = false;
                subnet4_label.Enabled = false;
                subnet4_label.Visible = false;
                inputfeld_subnet4.Enabled = false;
                inputfeld_subnet4.Visible = false;
                // The six hidden rows sit 26 pixels apart, from 106 to 236, so 6 × 26 = 156 comes
                // off both buttons and the form; OK moves from 280 to 124.
                button1.Top -= 156;
                button2.Top -= 156;
                this.Height -= 156;
            }
            // Router layout: all four pairs, numbered, with no DameWare box; the remark box grows
            // to 245 pixels into that space.
            if (hostPointer.geraeteType == 2)
            {
                this.Text = "Router";
                ip1_label.Text = "IP-Adresse 1";
                subnet1_label.Text = "Subnetmask 1";
                ip2_label.Text = "IP-Adresse 2";
                subnet2_label.Text = "Subnetmask 2";
                ip3_label.Text = "IP-Adresse 3";
                subnet3_label.Text = "Subnetmask 3";
                ip4_label.Text = "IP-Adresse 4";
                subnet4_label.Text = "Subnetmask 4";
                // Hiding and disabling the box leaves dwUser and dwPass in place, and OK_Click
                // still copies their text.
                dwGroupBox.Enabled = false;
                dwGroupBox.Visible = false;
                bemerkung.Height = 245;
            }
            // Switch layout: the host's single row, labeled as a network address, plus the
            // router's hidden DameWare box, with the remark box at 135 pixels.
            if (hostPointer.geraeteType == 3)
            {
                this.Text = "Switch";
                ip1_label.Text = "Netzadresse";
                ip2_label.Enabled = false;
                ip2_label.Visible = false;
                inputfeld_ipadresse2.Enabled = false;
                inputfeld_ipadresse2.Visible = false;
                subnet2_label.Enabled = false;
                subnet2_label.Visible = false;
                inputfeld_subnet2.Enabled = false;
                inputfeld_subnet2.Visible = false;
                ip3_label.Enabled = false;
                ip3_label.Visible = false;
                inputfeld_ipadresse3.Enabled = false;
                inputfeld_ipadresse3.Visible = false;
                subnet3_label.Enabled = false;
                subnet3_label.Visible = false;
                inputfeld_subnet3.Enabled = false;
                inputfeld_subnet3.Visible = false;
                ip4_label.Enabled = false;
                ip4_label.Visible = false;
                inputfeld_ipadresse4.Enabled = false;
                inputfeld_ipadresse4.Visible = false;
                subnet4_label.Enabled = false;
                subnet4_label.Visible = false;
                inputfeld_subnet4.Enabled = false;
                inputfeld_subnet4.Visible = false;
                button1.Top -= 156;
                button2.Top -= 156;
                this.Height -= 156;
                dwGroupBox.Enabled = false;
                dwGroupBox.Visible = false;
                bemerkung.Height = 135;
            }

            //Initialwert im Text-Feld
            if (hostPointer.struct_ipadress != null)
            {
                // A device that already has addresses overrides the local-machine values set
                // above.
                inputfeld_name.Text = hostPointer.host_Name;
                inputfeld_ipadresse.Text = hostPointer.host_string_IPAddress;
                inputfeld_subnet.Text = hostPointer.host_string_Subnetmask;
                inputfeld_ipadresse2.Text = hostPointer.host_string_IPAddress2;
                inputfeld_subnet2.Text = hostPointer.host_string_Subnetmask2;
                inputfeld_ipadresse3.Text = hostPointer.host_string_IPAddress3;
                inputfeld_subnet3.Text = hostPointer.host_string_Subnetmask3;
                inputfeld_ipadresse4.Text = hostPointer.host_string_IPAddress4;
                inputfeld_subnet4.Text = hostPointer.host_string_Subnetmask4;

                if (inputfeld_ipadresse2.Text == "0.0.0.0")
                {
                    inputfeld_ipadresse2.Text = "";
                    inputfeld_subnet2.Text = "";
                }
                if (inputfeld_ipadresse3.Text == "0.0.0.0")
                {
                    inputfeld_ipadresse3.Text = "";
                    inputfeld_subnet3.Text = "";
                }
                if (inputfeld_ipadresse4.Text == "0.0.0.0")
                {
                    inputfeld_ipadresse4.Text = "";
                    inputfeld_subnet4.Text = "";
                }
                bemerkung.Text = hostPointer.host_Bemerkung;
                dwUser.Text = hostPointer.host_dwUser;
                dwPass.Text = hostPointer.host_dwPass;
            }
            // The name field gets the cursor when the dialog opens.
            inputfeld_name.Select();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Each failing check overwrites error, so only the last failure is reported. With an
            // empty name and a bad mask, for example, the user sees only the mask message.
            int error = 0;
            // Only an empty name sets code 1; a name of spaces passes.
            if (inputfeld_name.Text.Length == 0)
            {
                error = 1;
            }
            try
            {
                // Parse is only a test, and its result is dropped. Empty or malformed text gives
                // FormatException and null gives ArgumentNullException; both set the code. Only
                // the name and the first pair are checked.
                IPAddress.Parse(inputfeld_ipadresse.Text);
            }
            catch (ArgumentNullException)
            {
                error = 2;
            }
            catch (FormatException)
            {
                error = 2;
            }
            try
            {
                IPAddress.Parse(inputfeld_subnet.Text);
            }
            catch (ArgumentNullException)
            {
                error = 3;
            }
            catch (FormatException)
            {
                error = 3;
            }
            if (error == 0)
            {
                // A non-null host_Name marks a device filled before, so its connections in the
                // main window must follow the changes; the else branch fills a new device.
                if (hostPointer.host_Name != null)
                {
                    if (hostPointer.host_Name != inputfeld_name.Text)
                    {
                        // The old name goes to the main window before the field is overwritten, so
                        // connections still filed under it can be found.
                        hauptfensterPointer.updateAllConnections(hostPointer.host_Name, inputfeld_name.Text);
                        hostPointer.host_Name = inputfeld_name.Text;
                    }
                    //IP, Subnet, Netzwerkadresse ändern
                    if (hostPointer.host_string_IPAddress != inputfeld_ipadresse.Text
                        || hostPointer.host_string_Subnetmask != inputfeld_subnet.Text)
                    {
                        // host_string_Netzadresse is read before the new address and mask are
                        // written, so the connections of the device's old network are the ones
                        // dropped. Both values are replaced together even if only one changed.
                        hauptfensterPointer.deleteAllConnections(hostPointer, hostPointer.host_string_Netzadresse);
                        hostPointer.host_string_IPAddress = inputfeld_ipadresse.Text;
                        hostPointer.host_string_Subnetmask = inputfeld_subnet.Text;
                    }
                    if (hostPointer.host_string_IPAddress2 != inputfeld_ipadresse2.Text
                        || hostPointer.host_string_Subnetmask2 != inputfeld_subnet2.Text)
                    {
                        hauptfensterPointer.deleteAllConnections(hostPointer, hostPointer.host_string_Netzadresse2);
                        if (inputfeld_ipadresse2.Text.Length > 0)
                        {
                            hostPointer.host_string_IPAddress2 = inputfeld_ipadresse2.Text;
                            hostPointer.host_string_Subnetmask2 = inputfeld_subnet2.Text;
                        }
                        else
                        {
                            hostPointer.host_string_IPAddress2 = "0.0.0.0";
                            hostPointer.host_string_Subnetmask2 = "0.0.0.0";
                        }
                    }
                    if (hostPointer.host_string_IPAddress3 != inputfeld_ipadresse3.Text
                        || hostPointer.host_string_Subnetmask3 != inputfeld_subnet3.Text)
                    {
                        // Slot 3 follows slot 2's rules.
                        hauptfensterPointer.deleteAllConnections(hostPointer, hostPointer.host_string_Netzadresse3);
                        if (inputfeld_ipadresse3.Text.Length > 0)
                        {
                            hostPointer.host_string_IPAddress3 = inputfeld_ipadresse3.Text;
                            hostPointer.host_string_Subnetmask3 = inputfeld_subnet3.Text;
                        }
                        else
                        {
                            hostPointer.host_string_IPAddress3 = "0.0.0.0";
                            hostPointer.host_string_Subnetmask3 = "0.0.0.0";
                        }
                    }
                    if (hostPointer.host_string_IPAddress4 != inputfeld_ipadresse4.Text
                        || hostPointer.host_string_Subnetmask4 != inputfeld_subnet4.Text)
                    {
                        // Slot 4 follows the same rules.
                        hauptfensterPointer.deleteAllConnections(hostPointer, hostPointer.host_string_Netzadresse4);
                        if (inputfeld_ipadresse4.Text.Length > 0)
                        {
                            hostPointer.host_string_IPAddress4 = inputfeld_ipadresse4.Text;
                            hostPointer.host_string_Subnetmask4 = inputfeld_subnet4.Text;
                        }
                        else
                        {
                            hostPointer.host_string_IPAddress4 = "0.0.0.0";
                            hostPointer.host_string_Subnetmask4 = "0.0.0.0";
                        }
                    }
                    // Remark and credentials are copied whether or not anything else changed.
                    hostPointer.host_Bemerkung = bemerkung.Text;
                    hostPointer.host_dwUser = dwUser.Text;
                    hostPointer.host_dwPass = dwPass.Text;
                }
                else
                {
                    hostPointer.host_Name = inputfeld_name.Text;
                    hostPointer.host_string_IPAddress = inputfeld_ipadresse.Text;
                    hostPointer.host_string_Subnetmask = inputfeld_subnet.Text;
                    // For hosts and switches the hidden slot fields are still read here, as in the
                    // edit branch.
                    if (inputfeld_ipadresse2.Text.Length > 0)
                    {
                        hostPointer.host_string_IPAddress2 = inputfeld_ipadresse2.Text;
                    }
                    else
                    {
                        hostPointer.host_string_IPAddress2 = "0.0.0.0";
                    }
                    if (inputfeld_subnet2.Text.Length > 0)
                    {
                        hostPointer.host_string_Subnetmask2 = inputfeld_subnet2.Text;
                    }
                    else
                    {
                        hostPointer.host_string_Subnetmask2 = "0.0.0.0";
                    }
                    if (inputfeld_ipadresse3.Text.Length > 0)
                    {
                        hostPointer.host_string_IPAddress3 = inputfeld_ipadresse3.Text;
                    }
                    else
                    {
                        hostPointer.host_string_IPAddress3 = "0.0.0.0";
                    }
                    if (inputfeld_subnet3.Text.Length > 0)
                    {
                        hostPointer.host_string_Subnetmask3 = inputfeld_subnet3.Text;
                    }
                    else
                    {
                        hostPointer.host_string_Subnetmask3 = "0.0.0.0";
                    }
                    if (inputfeld_ipadresse4.Text.Length > 0)
                    {
                        hostPointer.host_string_IPAddress4 = inputfeld_ipadresse4.Text;
                    }
                    else
                    {
                        hostPointer.host_string_IPAddress4 = "0.0.0.0";
                    }
                    if (inputfeld_subnet4.Text.Length > 0)
                    {
                        hostPointer.host_string_Subnetmask4 = inputfeld_subnet4.Text;
                    }
                    else
                    {
                        hostPointer.host_string_Subnetmask4 = "0.0.0.0";
                    }
                    hostPointer.host_Bemerkung = bemerkung.Text;
                    hostPointer.host_dwUser = dwUser.Text;
                    hostPointer.host_dwPass = dwPass.Text;

                }

                // DialogResult OK closes the modal dialog; return skips the messages and the reset
                // to None below.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            // Codes are 1 for the name, 2 for the address and 3 for the mask; only one of these
            // blocks runs, since error holds a single value.
            if (error == 1) //Name falsch
            {
                MessageBox.Show("Bitte Namen eingeben!");
                inputfeld_name.Focus();
            }
            if (error == 2)   //IP falsch
            {
                // The rejected text is cleared before the message, so the field comes back empty
                // for retyping.
                inputfeld_ipadresse.Text = "";
                MessageBox.Show("Bitte IP-Adresse eingeben!");
                inputfeld_ipadresse.Focus();
            }
            if (error == 3)   //SubnetMask falsch
            {
                // The mask field is cleared the same way.
                inputfeld_subnet.Text = "";
                MessageBox.Show("Bitte Subnet-Mask eingeben!");
                inputfeld_subnet.Focus();
            }
            // button1 has no DialogResult of its own, so only the OK set above closes the form;
            // None keeps it open so the user can correct the field.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose call, then
            // lets the base form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.inputfeld_name = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ip1_label = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.inputfeld_ipadresse = new System.Windows.Forms.TextBox();
            this.subnet1_label = new System.Windows.Forms.Label();
            this.inputfeld_subnet = new System.Windows.Forms.TextBox();
            this.ip2_label = new System.Windows.Forms.Label();
            this.inputfeld_ipadresse2 = new System.Windows.Forms.TextBox();
            this.subnet2_label = new System.Windows.Forms.Label();
            this.inputfeld_subnet2 = new System.Windows.Forms.TextBox();
            this.inputfeld_ipadresse3 = new System.Windows.Forms.TextBox();
            this.inputfeld_subnet3 = new System.Windows.Forms.TextBox();
            this.inputfeld_ipadresse4 = new System.Windows.Forms.TextBox();
            this.inputfeld_subnet4 = new System.Windows.Forms.TextBox();
            this.ip3_label = new System.Windows.Forms.Label();
            this.subnet3_label = new System.Windows.Forms.Label();
            this.ip4_label = new System.Windows.Forms.Label();
            this.subnet4_label = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bemerkung = new System.Windows.Forms.RichTextBox();
            this.dwUser = new System.Windows.Forms.TextBox();
            this.dwPass = new System.Windows.Forms.TextBox();
            this.dwGroupBox = new System.Windows.Forms.GroupBox();
            this.dwGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(104, 280);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 999;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OK_Click);
            // 
            // inputfeld_name
            // 
            this.inputfeld_name.Location = new System.Drawing.Point(104, 12);
            this.inputfeld_name.Name = "inputfeld_name";
            this.inputfeld_name.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_name.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Name";
            // 
            // ip1_label
            // 
            this.ip1_label.AutoSize = true;
            this.ip1_label.Location = new System.Drawing.Point(20, 56);
            this.ip1_label.Name = "ip1_label";
            this.ip1_label.Size = new System.Drawing.Size(58, 13);
            this.ip1_label.TabIndex = 3;
            this.ip1_label.Text = "IP-Adresse";
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(185, 280);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1000;
            this.button2.Text = "abbrechen";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // inputfeld_ipadresse
            // 
            this.inputfeld_ipadresse.Location = new System.Drawing.Point(104, 53);
            this.inputfeld_ipadresse.Name = "inputfeld_ipadresse";
            this.inputfeld_ipadresse.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_ipadresse.TabIndex = 2;
            // 
            // subnet1_label
            // 
            this.subnet1_label.AutoSize = true;
            this.subnet1_label.Location = new System.Drawing.Point(20, 83);
            this.subnet1_label.Name = "subnet1_label";
            this.subnet1_label.Size = new System.Drawing.Size(70, 13);
            this.subnet1_label.TabIndex = 7;
            this.subnet1_label.Text = "Subnet Mask";
            // 
            // inputfeld_subnet
            // 
            this.inputfeld_subnet.Location = new System.Drawing.Point(104, 80);
            this.inputfeld_subnet.Name = "inputfeld_subnet";
            this.inputfeld_subnet.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_subnet.TabIndex = 3;
            // 
            // ip2_label
            // 
            this.ip2_label.AutoSize = true;
            this.ip2_label.Location = new System.Drawing.Point(20, 109);
            this.ip2_label.Name = "ip2_label";
            this.ip2_label.Size = new System.Drawing.Size(58, 13);
            this.ip2_label.TabIndex = 101;
            this.ip2_label.Text = "IP-Adresse";
            // 
            // inputfeld_ipadresse2
            // 
            this.inputfeld_ipadresse2.Location = new System.Drawing.Point(104, 106);
            this.inputfeld_ipadresse2.Name = "inputfeld_ipadresse2";
            this.inputfeld_ipadresse2.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_ipadresse2.TabIndex = 4;
            // 
            // subnet2_label
            // 
            this.subnet2_label.AutoSize = true;
            this.subnet2_label.Location = new System.Drawing.Point(20, 135);
            this.subnet2_label.Name = "subnet2_label";
            this.subnet2_label.Size = new System.Drawing.Size(70, 13);
            this.subnet2_label.TabIndex = 103;
            this.subnet2_label.Text = "Subnet Mask";
            // 
            // inputfeld_subnet2
            // 
            this.inputfeld_subnet2.Location = new System.Drawing.Point(104, 132);
            this.inputfeld_subnet2.Name = "inputfeld_subnet2";
            this.inputfeld_subnet2.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_subnet2.TabIndex = 5;
            // 
            // inputfeld_ipadresse3
            // 
            this.inputfeld_ipadresse3.Location = new System.Drawing.Point(104, 158);
            this.inputfeld_ipadresse3.Name = "inputfeld_ipadresse3";
            this.inputfeld_ipadresse3.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_ipadresse3.TabIndex = 6;
            // 
            // inputfeld_subnet3
            // 
            this.inputfeld_subnet3.Location = new System.Drawing.Point(104, 184);
            this.inputfeld_subnet3.Name = "inputfeld_subnet3";
            this.inputfeld_subnet3.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_subnet3.TabIndex = 7;
            // 
            // inputfeld_ipadresse4
            // 
            this.inputfeld_ipadresse4.Location = new System.Drawing.Point(104, 210);
            this.inputfeld_ipadresse4.Name = "inputfeld_ipadresse4";
            this.inputfeld_ipadresse4.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_ipadresse4.TabIndex = 8;
            // 
            // inputfeld_subnet4
            // 
            this.inputfeld_subnet4.Location = new System.Drawing.Point(104, 236);
            this.inputfeld_subnet4.Name = "inputfeld_subnet4";
            this.inputfeld_subnet4.Size = new System.Drawing.Size(156, 20);
            this.inputfeld_subnet4.TabIndex = 9;
            // 
            // ip3_label
            // 
            this.ip3_label.AutoSize = true;
            this.ip3_label.Location = new System.Drawing.Point(20, 161);
            this.ip3_label.Name = "ip3_label";
            this.ip3_label.Size = new System.Drawing.Size(58, 13);
            this.ip3_label.TabIndex = 104;
            this.ip3_label.Text = "IP-Adresse";
            // 
            // subnet3_label
            // 
            this.subnet3_label.AutoSize = true;
            this.subnet3_label.Location = new System.Drawing.Point(20, 187);
            this.subnet3_label.Name = "subnet3_label";
            this.subnet3_label.Size = new System.Drawing.Size(70, 13);
            this.subnet3_label.TabIndex = 105;
            this.subnet3_label.Text = "Subnet Mask";
            // 
            // ip4_label
            // 
            this.ip4_label.AutoSize = true;
            this.ip4_label.Location = new System.Drawing.Point(20, 213);
            this.ip4_label.Name = "ip4_label";
            this.ip4_label.Size = new System.Drawing.Size(58, 13);
            this.ip4_label.TabIndex = 106;
            this.ip4_label.Text = "IP-Adresse";
            // 
            // subnet4_label
            // 
            this.subnet4_label.AutoSize = true;
            this.subnet4_label.Location = new System.Drawing.Point(20, 239);
            this.subnet4_label.Name = "subnet4_label";
            this.subnet4_label.Size = new System.Drawing.Size(70, 13);
            this.subnet4_label.TabIndex = 107;
            this.subnet4_label.Text = "Subnet Mask";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(321, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 108;
            this.label2.Text = "Bemerkung";
            // 
            // bemerkung
            // 
            this.bemerkung.Location = new System.Drawing.Point(397, 11);
            this.bemerkung.Name = "bemerkung";
            this.bemerkung.Size = new System.Drawing.Size(156, 62);
            this.bemerkung.TabIndex = 4;
            this.bemerkung.Text = "";
            // 
            // dwUser
            // 
            this.dwUser.Location = new System.Drawing.Point(82, 16);
            this.dwUser.Name = "dwUser";
            this.dwUser.Size = new System.Drawing.Size(156, 20);
            this.dwUser.TabIndex = 5;
            // 
            // dwPass
            // 
            this.dwPass.Location = new System.Drawing.Point(82, 42);
            this.dwPass.Name = "dwPass";
            this.dwPass.Size = new System.Drawing.Size(156, 20);
            this.dwPass.TabIndex = 6;
            // 
            // dwGroupBox
            // 
            this.dwGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.dwGroupBox.Controls.Add(this.dwUser);
            this.dwGroupBox.Controls.Add(this.dwPass);
            this.dwGroupBox.Location = new System.Drawing.Point(315, 79);
            this.dwGroupBox.Name = "dwGroupBox";
            this.dwGroupBox.Size = new System.Drawing.Size(249, 73);
            this.dwGroupBox.TabIndex = 112;
            this.dwGroupBox.TabStop = false;
            this.dwGroupBox.Text = "Dameware Benutzer";
            // 
            // get_host_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(574, 328);
            this.Controls.Add(this.dwGroupBox);
            this.Controls.Add(this.bemerkung);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.subnet4_label);
            this.Controls.Add(this.ip4_label);
            this.Controls.Add(this.subnet3_label);
            this.Controls.Add(this.ip3_label);
            this.Controls.Add(this.inputfeld_subnet4);
            this.Controls.Add(this.inputfeld_ipadresse4);
            this.Controls.Add(this.inputfeld_subnet3);
            this.Controls.Add(this.inputfeld_ipadresse3);
            this.Controls.Add(this.inputfeld_subnet2);
            this.Controls.Add(this.subnet2_label);
            this.Controls.Add(this.inputfeld_ipadresse2);
            this.Controls.Add(this.ip2_label);
            this.Controls.Add(this.inputfeld_subnet);
            this.Controls.Add(this.subnet1_label);
            this.Controls.Add(this.inputfeld_ipadresse);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.ip1_label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.inputfeld_name);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "get_host_info";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Host";
            this.dwGroupBox.ResumeLayout(false);
            this.dwGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
