/*
 * Keeps two paths, one to DWRCC.exe and one to a data file, in etherplan.cfg beside the
 * executable, and lets the user pick the first one in a small dialog. The constructor reads the
 * file, and creates it with empty keys when opening fails. Load shows the stored path, the browse
 * button puts a pick only into the label, and OK copies the label into the field. speichern writes
 * both values back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace netplanner
{
    public class Preferences : Form
    {
        /// <summary>
        /// Changed in memory only by OKButt_Click.
        /// </summary>
        String dwLocation;
        String dataLocation;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button searchDWButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OKButt;
        private System.Windows.Forms.Button cancelButt;
        #endregion

        public Preferences()
        {

            StreamReader streamReader = null;


            InitializeComponent();

            dwLocation = "";
            dataLocation = "";
            String line;

            // A missing file raises FileNotFoundException, which is an IOException; the handler
            // creates the file with both keys empty and reopens it. If that also fails, both paths
            // stay empty.
            try {
                streamReader = File.OpenText(Application.StartupPath + "\\etherplan.cfg");
            } catch (IOException) {
                StreamWriter sw = null;
                try {
                    sw = File.CreateText(Application.StartupPath + "\\etherplan.cfg");
                }  catch (IOException) {
                    MessageBox.Show("File Write Error");
                }
                if (sw != null) {
                    sw.WriteLine("DWPath=");
                    sw.WriteLine("DataPath=");
                    sw.Close();
                    streamReader = File.OpenText(Application.StartupPath + "\\etherplan.cfg");
                }
            }
            if (streamReader != null) {
                while ((line = streamReader.ReadLine()) != null) {
                    // At least one character must follow the key, so a bare "DWPath=" leaves the
                    // field empty, and a repeated key overwrites the earlier one. For example,
                    // "DWPath=C:\Tools\DWRCC.exe" yields the text from index 7 on,
                    // "C:\Tools\DWRCC.exe".
                    if ((line.Length > 7) && (line.Substring(0,7) == "DWPath=")) {
                        dwLocation = line.Substring(7, line.Length-7);
                    }
                    if ((line.Length>9) && (line.Substring(0,9) == "DataPath=")) {
                        dataLocation = line.Substring(9,line.Length-9);
                    }
                }
                streamReader.Close();
            }
        }

        /// <summary>
        /// The pick lands only in label1; dwLocation changes only on OK, so Cancel discards the
        /// pick.
        /// </summary>
        private void searchDWButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "DameWare Exe|DWRCC.exe";
            if (dwLocation.Length > 0) {
                dlg.InitialDirectory = Path.GetDirectoryName(damewareLocation); 
            }
            if (dlg.ShowDialog() == DialogResult.OK) {
                label1.Text = dlg.FileName;
                // OK is the AcceptButton, so Enter then confirms the pick.
                OKButt.Focus();
            }
        }

        private void OKButt_Click(object sender, EventArgs e)
        {
            // Without a pick the label shows the prompt (or the stored path), and the stored
            // path stays as it was.
            if (label1.Text != "Bitte Dameware Exe auswählen...") {
                dwLocation = label1.Text;
            }
        }
        public String damewareLocation
        {
            get { return dwLocation; }
        }
        public String datafileLocation
        {
            get { return dataLocation; }
            // Only memory changes until speichern runs.
            set { dataLocation = value; }
        }
        private void Preferences_Load(object sender, EventArgs e)
        {
            // This prompt must match the string OKButt_Click compares against, or the prompt
            // itself would be stored as the path.
            if (dwLocation.Length > 0)
            {
                label1.Text = dwLocation;
            }
            else {
                label1.Text = "Bitte Dameware Exe auswählen...";
            }
        }

        /// <summary>
        /// Rewrites the whole file with just these two keys. Nothing in this class calls it, so
        /// values reach the file only when the dialog's owner calls it.
        /// </summary>
        public void speichern()
        {
            StreamWriter streamWriter = null;

            try {
                streamWriter = File.CreateText(Application.StartupPath + "\\etherplan.cfg");
            } catch (IOException) {
                MessageBox.Show("File Write Error");
            }
            if (streamWriter != null) {
                 streamWriter.WriteLine("DWPath=" + dwLocation);
                 streamWriter.WriteLine("DataPath=" + dataLocation);
                 streamWriter.Close();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.searchDWButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.OKButt = new System.Windows.Forms.Button();
            this.cancelButt = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.searchDWButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 82);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dameware";
            // 
            // searchDWButton
            // 
            this.searchDWButton.Location = new System.Drawing.Point(10, 47);
            this.searchDWButton.Name = "searchDWButton";
            this.searchDWButton.Size = new System.Drawing.Size(149, 23);
            this.searchDWButton.TabIndex = 1;
            this.searchDWButton.Text = "Dameware EXE suchen...";
            this.searchDWButton.UseVisualStyleBackColor = true;
            this.searchDWButton.Click += new System.EventHandler(this.searchDWButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pfad";
            // 
            // OKButt
            // 
            this.OKButt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButt.Location = new System.Drawing.Point(124, 117);
            this.OKButt.Name = "OKButt";
            this.OKButt.Size = new System.Drawing.Size(75, 23);
            this.OKButt.TabIndex = 0;
            this.OKButt.Text = "OK";
            this.OKButt.UseVisualStyleBackColor = true;
            this.OKButt.Click += new System.EventHandler(this.OKButt_Click);
            // 
            // cancelButt
            // 
            this.cancelButt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButt.Location = new System.Drawing.Point(205, 117);
            this.cancelButt.Name = "cancelButt";
            this.cancelButt.Size = new System.Drawing.Size(75, 23);
            this.cancelButt.TabIndex = 1;
            this.cancelButt.Text = "abbrechen";
            this.cancelButt.UseVisualStyleBackColor = true;
            // 
            // Preferences
            // 
            this.AcceptButton = this.OKButt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButt;
            this.ClientSize = new System.Drawing.Size(292, 161);
            this.Controls.Add(this.cancelButt);
            this.Controls.Add(this.OKButt);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Voreinstellungen";
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
