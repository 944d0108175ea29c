/*
 * Lets the user pick a device type with three radio buttons inside one group box, so a click
 * checks exactly one of them. The constructor copies geraeteType into the buttons. OK_Click is
 * wired to the OK button and copies the checked button back. Escape and the abbrechen button only
 * close the dialog with Cancel and run no handler.
 */
using System;
using System.Windows.Forms;

namespace netplanner
{
    /// <summary>
    /// Dialog that changes the type of one device (1 Host, 2 Router, 3 Switch). OK_Click writes
    /// the chosen type into the passed UserControl_host; cancel leaves it untouched.
    /// </summary>
    public class typ_aendern : Form
    {
        /// <summary>
        /// The device being edited; the dialog writes into it directly and returns no value of its
        /// own.
        /// </summary>
        private UserControl_host hostPointer;

        private System.Windows.Forms.GroupBox typGroupBox;
        private System.Windows.Forms.RadioButton hostRadio;
        private System.Windows.Forms.RadioButton routerRadio;
        private System.Windows.Forms.RadioButton switchRadio;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        private System.ComponentModel.IContainer components;

        public typ_aendern(UserControl_host uebergebenerHost, Form1 hauptfenster)
        {
            InitializeComponent();
            hostPointer = uebergebenerHost;

            // der aktuelle Typ ist vorausgewählt
            hostRadio.Checked = (hostPointer.geraeteType == 1);
            // If geraeteType is outside 1 to 3, no button starts checked, and OK without a click
            // leaves geraeteType unchanged because none of the three branches in OK_Click runs.
            routerRadio.Checked = (hostPointer.geraeteType == 2);
            switchRadio.Checked = (hostPointer.geraeteType == 3);
        }

        /// <summary>
        /// Runs when OK is clicked or Enter is pressed, since button1 is the AcceptButton; the
        /// dialog closes with OK after this handler returns.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            if (hostRadio.Checked)
            {
                hostPointer.geraeteType = 1;
            }
            if (routerRadio.Checked)
            {
                hostPointer.geraeteType = 2;
            }
            if (switchRadio.Checked)
            {
                hostPointer.geraeteType = 3;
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
            this.typGroupBox = new System.Windows.Forms.GroupBox();
            this.hostRadio = new System.Windows.Forms.RadioButton();
            this.routerRadio = new System.Windows.Forms.RadioButton();
            this.switchRadio = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.typGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // typGroupBox
            // 
            this.typGroupBox.Controls.Add(this.hostRadio);
            this.typGroupBox.Controls.Add(this.routerRadio);
            this.typGroupBox.Controls.Add(this.switchRadio);
            this.typGroupBox.Location = new System.Drawing.Point(12, 12);
            this.typGroupBox.Name = "typGroupBox";
            this.typGroupBox.Size = new System.Drawing.Size(156, 98);
            this.typGroupBox.TabIndex = 0;
            this.typGroupBox.TabStop = false;
            this.typGroupBox.Text = "Gerätetyp";
            // 
            // hostRadio
            // 
            this.hostRadio.AutoSize = true;
            this.hostRadio.Location = new System.Drawing.Point(15, 22);
            this.hostRadio.Name = "hostRadio";
            this.hostRadio.Size = new System.Drawing.Size(47, 17);
            this.hostRadio.TabIndex = 1;
            this.hostRadio.Text = "Host";
            this.hostRadio.UseVisualStyleBackColor = true;
            // 
            // routerRadio
            // 
            this.routerRadio.AutoSize = true;
            this.routerRadio.Location = new System.Drawing.Point(15, 45);
            this.routerRadio.Name = "routerRadio";
            this.routerRadio.Size = new System.Drawing.Size(57, 17);
            this.routerRadio.TabIndex = 2;
            this.routerRadio.Text = "Router";
            this.routerRadio.UseVisualStyleBackColor = true;
            // 
            // switchRadio
            // 
            this.switchRadio.AutoSize = true;
            this.switchRadio.Location = new System.Drawing.Point(15, 68);
            this.switchRadio.Name = "switchRadio";
            this.switchRadio.Size = new System.Drawing.Size(57, 17);
            this.switchRadio.TabIndex = 3;
            this.switchRadio.Text = "Switch";
            this.switchRadio.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(12, 122);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OK_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(93, 122);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "abbrechen";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // typ_aendern
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(180, 157);
            this.Controls.Add(this.typGroupBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "typ_aendern";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Typ ändern";
            this.typGroupBox.ResumeLayout(false);
            this.typGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
