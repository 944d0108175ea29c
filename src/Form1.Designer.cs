namespace netplanner
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hostlisteDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.netzplanLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voreinstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schnellstartAnleitungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoÜberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displaybox = new System.Windows.Forms.RichTextBox();
            this.focuscatcher = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neuerHostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.insertjack = new System.Windows.Forms.ToolStripButton();
            this.pingMode = new System.Windows.Forms.ToolStripButton();
            this.discoverHostsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panelContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertjack,
            this.pingMode,
            this.discoverHostsButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(819, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(819, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.öffnenToolStripMenuItem,
            this.speichernToolStripMenuItem,
            this.toolStripSeparator3,
            this.druckenToolStripMenuItem,
            this.hostlisteDruckenToolStripMenuItem,
            this.toolStripSeparator1,
            this.netzplanLöschenToolStripMenuItem,
            this.toolStripSeparator2,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.dateiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            this.dateiToolStripMenuItem.Click += new System.EventHandler(this.dateiToolStripMenuItem_Click);
            // 
            // öffnenToolStripMenuItem
            // 
            this.öffnenToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_oeffnen;
            this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
            this.öffnenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.öffnenToolStripMenuItem.Text = "Öffnen...";
            this.öffnenToolStripMenuItem.Click += new System.EventHandler(this.öffnenToolStripMenuItem_Click);
            // 
            // speichernToolStripMenuItem
            // 
            this.speichernToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_speichern_als;
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.speichernToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.speichernToolStripMenuItem.Text = "Speichern...";
            this.speichernToolStripMenuItem.Click += new System.EventHandler(this.speichernToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // druckenToolStripMenuItem
            // 
            this.druckenToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_netzplan_drucken;
            this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            this.druckenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.druckenToolStripMenuItem.Text = "Netzplan drucken...";
            this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
            // 
            // hostlisteDruckenToolStripMenuItem
            // 
            this.hostlisteDruckenToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_hostliste_drucken;
            this.hostlisteDruckenToolStripMenuItem.Name = "hostlisteDruckenToolStripMenuItem";
            this.hostlisteDruckenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.hostlisteDruckenToolStripMenuItem.Text = "Hostliste drucken...";
            this.hostlisteDruckenToolStripMenuItem.Click += new System.EventHandler(this.hostlisteDrucken);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // netzplanLöschenToolStripMenuItem
            // 
            this.netzplanLöschenToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_netzplan_leeren;
            this.netzplanLöschenToolStripMenuItem.Name = "netzplanLöschenToolStripMenuItem";
            this.netzplanLöschenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.netzplanLöschenToolStripMenuItem.Text = "Netzplan leeren";
            this.netzplanLöschenToolStripMenuItem.Click += new System.EventHandler(this.netzplanLöschenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_beenden;
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.voreinstellungenToolStripMenuItem});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            // 
            // voreinstellungenToolStripMenuItem
            // 
            this.voreinstellungenToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_preferences;
            this.voreinstellungenToolStripMenuItem.Name = "voreinstellungenToolStripMenuItem";
            this.voreinstellungenToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.voreinstellungenToolStripMenuItem.Text = "Voreinstellungen...";
            this.voreinstellungenToolStripMenuItem.Click += new System.EventHandler(this.voreinstellungenToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schnellstartAnleitungToolStripMenuItem,
            this.infoÜberToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            // 
            // schnellstartAnleitungToolStripMenuItem
            // 
            this.schnellstartAnleitungToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_getting_started;
            this.schnellstartAnleitungToolStripMenuItem.Name = "schnellstartAnleitungToolStripMenuItem";
            this.schnellstartAnleitungToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.schnellstartAnleitungToolStripMenuItem.Text = "Schnellstart-Anleitung...";
            this.schnellstartAnleitungToolStripMenuItem.Click += new System.EventHandler(this.schnellstartAnleitungToolStripMenuItem_Click);
            // 
            // infoÜberToolStripMenuItem
            // 
            this.infoÜberToolStripMenuItem.Image = global::netplanner.Properties.Resources.mnu_about;
            this.infoÜberToolStripMenuItem.Name = "infoÜberToolStripMenuItem";
            this.infoÜberToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.infoÜberToolStripMenuItem.Text = "Info über...";
            this.infoÜberToolStripMenuItem.Click += new System.EventHandler(this.infoÜberToolStripMenuItem_Click);
            // 
            // displaybox
            // 
            this.displaybox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.displaybox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.displaybox.Location = new System.Drawing.Point(554, 91);
            this.displaybox.Name = "displaybox";
            this.displaybox.ReadOnly = true;
            this.displaybox.Size = new System.Drawing.Size(253, 414);
            this.displaybox.TabIndex = 2;
            this.displaybox.Text = "";
            this.displaybox.Enter += new System.EventHandler(this.displaybox_Enter);
            this.displaybox.TextChanged += new System.EventHandler(this.displaybox_TextChanged);
            // 
            // focuscatcher
            // 
            this.focuscatcher.AutoSize = true;
            this.focuscatcher.Location = new System.Drawing.Point(12, 409);
            this.focuscatcher.Name = "focuscatcher";
            this.focuscatcher.Size = new System.Drawing.Size(0, 13);
            this.focuscatcher.TabIndex = 3;
            this.focuscatcher.Click += new System.EventHandler(this.focuscatcher_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.ContextMenuStrip = this.panelContextMenu;
            this.panel1.Location = new System.Drawing.Point(15, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 414);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panelContextMenu
            // 
            this.panelContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuerHostToolStripMenuItem});
            this.panelContextMenu.Name = "panelContextMenu";
            this.panelContextMenu.Size = new System.Drawing.Size(152, 26);
            // 
            // neuerHostToolStripMenuItem
            // 
            this.neuerHostToolStripMenuItem.Name = "neuerHostToolStripMenuItem";
            this.neuerHostToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.neuerHostToolStripMenuItem.Text = "Neuer Host...";
            this.neuerHostToolStripMenuItem.Click += new System.EventHandler(this.neuerHostToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Netzplan";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(554, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ausgabe";
            // 
            // insertjack
            // 
            this.insertjack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.insertjack.Image = global::netplanner.Properties.Resources.mnu_insert_host;
            this.insertjack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.insertjack.Name = "insertjack";
            this.insertjack.Size = new System.Drawing.Size(23, 22);
            this.insertjack.Text = "Host einfügen";
            this.insertjack.Click += new System.EventHandler(this.insertHost_Click);
            // 
            // pingMode
            // 
            this.pingMode.CheckOnClick = true;
            this.pingMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pingMode.Image = global::netplanner.Properties.Resources.mnu_ping_mode;
            this.pingMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pingMode.Name = "pingMode";
            this.pingMode.Size = new System.Drawing.Size(23, 22);
            this.pingMode.Text = "Ping Modus";
            this.pingMode.Click += new System.EventHandler(this.pingModeToggle_Click);
            // 
            // discoverHostsButton
            // 
            this.discoverHostsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.discoverHostsButton.Image = global::netplanner.Properties.Resources.mnu_discover;
            this.discoverHostsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.discoverHostsButton.Name = "discoverHostsButton";
            this.discoverHostsButton.Size = new System.Drawing.Size(23, 22);
            this.discoverHostsButton.Text = "Hosts entdecken";
            this.discoverHostsButton.Click += new System.EventHandler(this.discoverHostsButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 517);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.focuscatcher);
            this.Controls.Add(this.displaybox);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton insertjack;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem öffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.Label focuscatcher;
        private System.Windows.Forms.RichTextBox displaybox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem netzplanLöschenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip panelContextMenu;
        private System.Windows.Forms.ToolStripMenuItem neuerHostToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voreinstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton pingMode;
        private System.Windows.Forms.ToolStripButton discoverHostsButton;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hostlisteDruckenToolStripMenuItem;
       
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoÜberToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem schnellstartAnleitungToolStripMenuItem;
    }
}
