using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace netplanner
{
    /// <summary>
    /// Dialog that links the interfaces of one device to other devices. A link is kept as the
    /// name of the other device in ip_connected_to .. ip4_connected_to, and an interface can only
    /// be linked to a device that has an interface in the same network. OK_Click writes the
    /// chosen names into the passed UserControl_host; cancel leaves it untouched.
    /// </summary>
    public class verbinden : Form
    {
        /// <summary>
        /// The device being edited; OK_Click writes the chosen names straight into its link fields.
        /// </summary>
        private UserControl_host hostPointer;
        // Netzadressen der benutzten Interfaces, null für ein Interface mit 0.0.0.0
        private string[] netze;

        private System.Windows.Forms.Label if1_label;
        private System.Windows.Forms.Label if2_label;
        private System.Windows.Forms.Label if3_label;
        private System.Windows.Forms.Label if4_label;
        private System.Windows.Forms.ComboBox verbindung1;
        private System.Windows.Forms.ComboBox verbindung2;
        private System.Windows.Forms.ComboBox verbindung3;
        private System.Windows.Forms.ComboBox verbindung4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        private System.ComponentModel.IContainer components;

        public verbinden(UserControl_host uebergebenerHost, List<UserControl_host> hostliste)
        {
            InitializeComponent();
            hostPointer = uebergebenerHost;
            netze = netzeVon(hostPointer);
            // The four arrays run in parallel, so index n in each refers to the same interface, 0
            // to 3.
            ComboBox[] auswahl = { verbindung1, verbindung2, verbindung3, verbindung4 };
            Label[] beschriftung = { if1_label, if2_label, if3_label, if4_label };
            string[] adressen = { hostPointer.host_string_IPAddress, hostPointer.host_string_IPAddress2, hostPointer.host_string_IPAddress3, hostPointer.host_string_IPAddress4 };
            string[] verbunden = { hostPointer.ip_connected_to, hostPointer.ip2_connected_to, hostPointer.ip3_connected_to, hostPointer.ip4_connected_to };
            // Counts matches over all interfaces together, so a device found on two interfaces
            // counts twice; only whether the count is zero matters.
            int partner = 0;

            for (int n = 0; n < 4; n++)
            {
                // unbenutzte Interfaces werden ausgeblendet
                if (netze[n] == null)
                {
                    beschriftung[n].Visible = false;
                    auswahl[n].Visible = false;
                    continue;
                }
                beschriftung[n].Text = "Interface " + (n + 1) + " (" + adressen[n] + ")";
                // der leere Eintrag steht für keine Verbindung
                auswahl[n].Items.Add("");
                foreach (UserControl_host anderer in hostliste)
                {
                    // Array.IndexOf looks for the network among all four interfaces of the other
                    // device; null entries there never equal netze[n], which is not null at this
                    // point. Reference comparison keeps the edited device out of its own list.
                    if (anderer != hostPointer && Array.IndexOf(netzeVon(anderer), netze[n]) >= 0)
                    {
                        // Devices are listed by host_Name, so two devices with the same name give
                        // two identical entries that both stand for that name.
                        auswahl[n].Items.Add(anderer.host_Name);
                        partner++;
                    }
                }
                // IndexOf returns -1 when the stored link is not among the entries, and Math.Max
                // turns that into 0, the blank entry; pressing OK then clears that link.
                auswahl[n].SelectedIndex = Math.Max(0, auswahl[n].Items.IndexOf(verbunden[n]));
            }

            // Without a partner the caller sees Cancel and does not show the dialog.
            if (partner == 0)
            {
                MessageBox.Show("Kein anderes Gerät im selben Netz vorhanden!");
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        // Netzadressen der vier Interfaces eines Geräts, null für ein unbenutztes Interface
        private static string[] netzeVon(UserControl_host h)
        {
            return new string[] {
                h.host_string_IPAddress == "0.0.0.0" ? null : h.host_string_Netzadresse,
                h.host_string_IPAddress2 == "0.0.0.0" ? null : h.host_string_Netzadresse2,
                h.host_string_IPAddress3 == "0.0.0.0" ? null : h.host_string_Netzadresse3,
                h.host_string_IPAddress4 == "0.0.0.0" ? null : h.host_string_Netzadresse4 };
        }

        /// <summary>
        /// Only rows that were shown are written back. Each of them got a SelectedIndex of at least
        /// 0, so SelectedItem is a string here, and the blank entry stores an empty string.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            if (netze[0] != null)
            {
                hostPointer.ip_connected_to = (string)verbindung1.SelectedItem;
            }
            if (netze[1] != null)
            {
                hostPointer.ip2_connected_to = (string)verbindung2.SelectedItem;
            }
            if (netze[2] != null)
            {
                hostPointer.ip3_connected_to = (string)verbindung3.SelectedItem;
            }
            if (netze[3] != null)
            {
                hostPointer.ip4_connected_to = (string)verbindung4.SelectedItem;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.if1_label = new System.Windows.Forms.Label();
            this.if2_label = new System.Windows.Forms.Label();
            this.if3_label = new System.Windows.Forms.Label();
            this.if4_label = new System.Windows.Forms.Label();
            this.verbindung1 = new System.Windows.Forms.ComboBox();
            this.verbindung2 = new System.Windows.Forms.ComboBox();
            this.verbindung3 = new System.Windows.Forms.ComboBox();
            this.verbindung4 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // if1_label
            // 
            this.if1_label.AutoSize = true;
            this.if1_label.Location = new System.Drawing.Point(20, 18);
            this.if1_label.Name = "if1_label";
            this.if1_label.Size = new System.Drawing.Size(58, 13);
            this.if1_label.TabIndex = 101;
            this.if1_label.Text = "Interface 1";
            // 
            // verbindung1
            // 
            this.verbindung1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verbindung1.Location = new System.Drawing.Point(180, 15);
            this.verbindung1.Name = "verbindung1";
            this.verbindung1.Size = new System.Drawing.Size(156, 21);
            this.verbindung1.TabIndex = 1;
            // 
            // if2_label
            // 
            this.if2_label.AutoSize = true;
            this.if2_label.Location = new System.Drawing.Point(20, 48);
            this.if2_label.Name = "if2_label";
            this.if2_label.Size = new System.Drawing.Size(58, 13);
            this.if2_label.TabIndex = 102;
            this.if2_label.Text = "Interface 2";
            // 
            // verbindung2
            // 
            this.verbindung2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verbindung2.Location = new System.Drawing.Point(180, 45);
            this.verbindung2.Name = "verbindung2";
            this.verbindung2.Size = new System.Drawing.Size(156, 21);
            this.verbindung2.TabIndex = 2;
            // 
            // if3_label
            // 
            this.if3_label.AutoSize = true;
            this.if3_label.Location = new System.Drawing.Point(20, 78);
            this.if3_label.Name = "if3_label";
            this.if3_label.Size = new System.Drawing.Size(58, 13);
            this.if3_label.TabIndex = 103;
            this.if3_label.Text = "Interface 3";
            // 
            // verbindung3
            // 
            this.verbindung3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verbindung3.Location = new System.Drawing.Point(180, 75);
            this.verbindung3.Name = "verbindung3";
            this.verbindung3.Size = new System.Drawing.Size(156, 21);
            this.verbindung3.TabIndex = 3;
            // 
            // if4_label
            // 
            this.if4_label.AutoSize = true;
            this.if4_label.Location = new System.Drawing.Point(20, 108);
            this.if4_label.Name = "if4_label";
            this.if4_label.Size = new System.Drawing.Size(58, 13);
            this.if4_label.TabIndex = 104;
            this.if4_label.Text = "Interface 4";
            // 
            // verbindung4
            // 
            this.verbindung4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verbindung4.Location = new System.Drawing.Point(180, 105);
            this.verbindung4.Name = "verbindung4";
            this.verbindung4.Size = new System.Drawing.Size(156, 21);
            this.verbindung4.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(180, 135);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 999;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OK_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(261, 135);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1000;
            this.button2.Text = "abbrechen";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // verbinden
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(356, 172);
            this.Controls.Add(this.if1_label);
            this.Controls.Add(this.verbindung1);
            this.Controls.Add(this.if2_label);
            this.Controls.Add(this.verbindung2);
            this.Controls.Add(this.if3_label);
            this.Controls.Add(this.verbindung3);
            this.Controls.Add(this.if4_label);
            this.Controls.Add(this.verbindung4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "verbinden";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verbinden mit";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
