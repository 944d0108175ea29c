namespace netplanner
{
    partial class DiscoverHosts
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cancelButt = new System.Windows.Forms.Button();
            this.OKButt = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.Description = new System.Windows.Forms.Label();
            this.rtb = new System.Windows.Forms.RichTextBox();
            this.suchenButton = new System.Windows.Forms.Button();
            this.aktuellerPing = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // cancelButt
            //
            this.cancelButt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButt.Location = new System.Drawing.Point(96, 138);
            this.cancelButt.Name = "cancelButt";
            this.cancelButt.Size = new System.Drawing.Size(75, 23);
            this.cancelButt.TabIndex = 3;
            this.cancelButt.Text = "abbrechen";
            this.cancelButt.UseVisualStyleBackColor = true;
            this.cancelButt.Click += new System.EventHandler(this.cancelButt_Click);
            //
            // OKButt
            //
            this.OKButt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButt.Location = new System.Drawing.Point(177, 138);
            this.OKButt.Name = "OKButt";
            this.OKButt.Size = new System.Drawing.Size(75, 23);
            this.OKButt.TabIndex = 2;
            this.OKButt.Text = "OK";
            this.OKButt.UseVisualStyleBackColor = true;
            this.OKButt.Click += new System.EventHandler(this.OKButt_Click);
            //
            // comboBox1
            //
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(15, 37);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(237, 21);
            this.comboBox1.TabIndex = 4;
            //
            // Description
            //
            this.Description.AutoSize = true;
            this.Description.Location = new System.Drawing.Point(12, 9);
            this.Description.Name = "Description";
            this.Description.Size = new System.Drawing.Size(130, 13);
            this.Description.TabIndex = 5;
            this.Description.Text = "In welchem Netz suchen?";
            //
            // rtb
            //
            this.rtb.Location = new System.Drawing.Point(304, 12);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new System.Drawing.Size(230, 152);
            this.rtb.TabIndex = 6;
            this.rtb.Text = "";
            //
            // suchenButton
            //
            this.suchenButton.Location = new System.Drawing.Point(15, 138);
            this.suchenButton.Name = "suchenButton";
            this.suchenButton.Size = new System.Drawing.Size(75, 23);
            this.suchenButton.TabIndex = 7;
            this.suchenButton.Text = "suchen";
            this.suchenButton.UseVisualStyleBackColor = true;
            this.suchenButton.Click += new System.EventHandler(this.suchenButton_Click);
            //
            // aktuellerPing
            //
            this.aktuellerPing.AutoSize = true;
            this.aktuellerPing.Location = new System.Drawing.Point(15, 65);
            this.aktuellerPing.Name = "aktuellerPing";
            this.aktuellerPing.Size = new System.Drawing.Size(0, 13);
            this.aktuellerPing.TabIndex = 8;
            //
            // DiscoverHosts
            //
            this.AcceptButton = this.OKButt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButt;
            this.ClientSize = new System.Drawing.Size(546, 173);
            this.Controls.Add(this.aktuellerPing);
            this.Controls.Add(this.suchenButton);
            this.Controls.Add(this.rtb);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.cancelButt);
            this.Controls.Add(this.OKButt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscoverHosts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Computer suchen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cancelButt;
        private System.Windows.Forms.Button OKButt;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label Description;
        private System.Windows.Forms.RichTextBox rtb;
        private System.Windows.Forms.Button suchenButton;
        private System.Windows.Forms.Label aktuellerPing;
    }
}
