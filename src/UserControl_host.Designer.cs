namespace netplanner
{
    partial class UserControl_host
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The label is docked at the bottom and 21 pixels high. It shows host_Name.
        /// </summary>
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ContextMenuStrip userControlKontextMenu;
        private System.Windows.Forms.ToolStripMenuItem verbindenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eigenschaftenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem typÄndernToolStripMenuItem;
        /// <summary>
        /// An 8 by 8 pixel indicator at 110,2, in the top right corner of the 120 by 60 pixel
        /// control. It shows the ping status as yellow, green or red.
        /// </summary>
        private System.Windows.Forms.PictureBox pingAnzeige;
        private System.Windows.Forms.ToolStripMenuItem damewareVerbindungToolStripMenuItem;
        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, so it is disposed here together with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, such as the label and the ping indicator.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_host));
            this.label = new System.Windows.Forms.Label();
            this.userControlKontextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verbindenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschaftenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.damewareVerbindungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pingAnzeige = new System.Windows.Forms.PictureBox();
            this.userControlKontextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pingAnzeige)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label.Location = new System.Drawing.Point(0, 39);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(120, 21);
            this.label.TabIndex = 1;
            this.label.Text = "label1";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // userControlKontextMenu
            // 
            this.userControlKontextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verbindenToolStripMenuItem,
            this.typÄndernToolStripMenuItem,
            this.eigenschaftenToolStripMenuItem,
            this.löschenToolStripMenuItem,
            this.damewareVerbindungToolStripMenuItem});
            this.userControlKontextMenu.Name = "PersonKontextMenu";
            this.userControlKontextMenu.Size = new System.Drawing.Size(207, 114);
            this.userControlKontextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.userControlKontextMenu_Opening);
            // 
            // verbindenToolStripMenuItem
            // 
            this.verbindenToolStripMenuItem.Name = "verbindenToolStripMenuItem";
            this.verbindenToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.verbindenToolStripMenuItem.Text = "Verbinden mit...";
            this.verbindenToolStripMenuItem.Click += new System.EventHandler(this.verbindenToolStripMenuItem_Click);
            // 
            // typÄndernToolStripMenuItem
            // 
            this.typÄndernToolStripMenuItem.Name = "typÄndernToolStripMenuItem";
            this.typÄndernToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.typÄndernToolStripMenuItem.Text = "Typ ändern...";
            this.typÄndernToolStripMenuItem.Click += new System.EventHandler(this.typÄndernToolStripMenuItem_Click);
            // 
            // eigenschaftenToolStripMenuItem
            // 
            this.eigenschaftenToolStripMenuItem.Name = "eigenschaftenToolStripMenuItem";
            this.eigenschaftenToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.eigenschaftenToolStripMenuItem.Text = "Eigenschaften...";
            this.eigenschaftenToolStripMenuItem.Click += new System.EventHandler(this.host_eigenschaften_Click);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.löschenToolStripMenuItem.Text = "Löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.host_loeschen_Click);
            // 
            // damewareVerbindungToolStripMenuItem
            // 
            this.damewareVerbindungToolStripMenuItem.Name = "damewareVerbindungToolStripMenuItem";
            this.damewareVerbindungToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.damewareVerbindungToolStripMenuItem.Text = "Dameware-Verbindung...";
            this.damewareVerbindungToolStripMenuItem.Click += new System.EventHandler(this.damewareVerbindungToolStripMenuItem_Click);
            // 
            // pingAnzeige
            // 
            this.pingAnzeige.Image = ((System.Drawing.Image)(resources.GetObject("pingAnzeige.Image")));
            this.pingAnzeige.InitialImage = ((System.Drawing.Image)(resources.GetObject("pingAnzeige.InitialImage")));
            this.pingAnzeige.Location = new System.Drawing.Point(110, 2);
            this.pingAnzeige.Name = "pingAnzeige";
            this.pingAnzeige.Size = new System.Drawing.Size(8, 8);
            this.pingAnzeige.TabIndex = 2;
            this.pingAnzeige.TabStop = false;
            // 
            // UserControl_host
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BackgroundImage = global::netplanner.Properties.Resources.host;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ContextMenuStrip = this.userControlKontextMenu;
            this.Controls.Add(this.pingAnzeige);
            this.Controls.Add(this.label);
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.Name = "UserControl_host";
            this.Size = new System.Drawing.Size(120, 60);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.host_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.host_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.host_MouseUp);
            this.userControlKontextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pingAnzeige)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
