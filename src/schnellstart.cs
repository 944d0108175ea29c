/*
 * Shows a fixed quick guide to the menus in a read-only, vertically scrolling text box that fills
 * a 420 by 320 window centered on its parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace netplanner
{
    /// <summary>
    /// Window with a short guide to the program's menus; it is shown modelessly.
    /// </summary>
    public class schnellstart : Form
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox anleitung;
        #endregion

        public schnellstart()
        {
            // The guide text is set only in InitializeComponent, so a change to the menus needs
            // the text edited there by hand.
            InitializeComponent();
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
            // The base call disposes the child controls, the text box among them.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.anleitung = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // anleitung
            // 
            this.anleitung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.anleitung.Multiline = true;
            this.anleitung.Name = "anleitung";
            this.anleitung.ReadOnly = true;
            this.anleitung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.anleitung.TabIndex = 0;
            this.anleitung.Text = "Gerät einfügen: Symbolleiste \"Host einfügen\", Kontextmenü der Zeichenfläche \"Neuer Host...\" oder Strg+H. Name, IP-Adresse und Subnetmask eingeben.\r\n\r\n" +
                "Gerät bearbeiten: im Kontextmenü des Geräts \"Eigenschaften...\", \"Typ ändern...\" (Host, Router, Switch), \"Verbinden mit...\" (Geräte im selben Netz) und \"Löschen\".\r\n\r\n" +
                "Verschieben und Markieren: Gerät mit der Maus ziehen, es rastet auf 10 Pixel ein. Ein Klick markiert ein Gerät; ziehen Sie ein markiertes Gerät, bewegen sich alle markierten mit.\r\n\r\n" +
                "Datei: Netzpläne öffnen, leeren, den Netzplan auf einer Seite und die Hostliste drucken.\r\n\r\n" +
                "Ping Modus: Hosts und Router werden alle 5 Sekunden angepingt; die Anzeige wird grün oder rot.\r\n\r\n" +
                "Hosts entdecken: das Netz eines Switches wählen und \"suchen\"; neue Hosts werden eingefügt und mit dem Switch verbunden.\r\n\r\n" +
                "Bearbeiten > Voreinstellungen: Pfad zum Dameware-Programm für die Fernwartung der Geräte.";
            // 
            // schnellstart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.anleitung);
            this.Name = "schnellstart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schnellstart-Anleitung";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
