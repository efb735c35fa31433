namespace Configuratore_TALDENIA
{
    partial class frmSettings
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.label16 = new System.Windows.Forms.Label();
            this.mtbModbus = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbPort1 = new System.Windows.Forms.ComboBox();
            this.cbFlow1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbBaudrate1 = new System.Windows.Forms.ComboBox();
            this.cbBitStop1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbParity1 = new System.Windows.Forms.ComboBox();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cbEthernet = new System.Windows.Forms.CheckBox();
            this.mtbEth1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbEth2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbEth3 = new System.Windows.Forms.MaskedTextBox();
            this.mtbEth4 = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(165, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "Modbus add.";
            // 
            // mtbModbus
            // 
            this.mtbModbus.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtbModbus.Location = new System.Drawing.Point(12, 12);
            this.mtbModbus.Mask = "000";
            this.mtbModbus.Name = "mtbModbus";
            this.mtbModbus.PromptChar = ' ';
            this.mtbModbus.Size = new System.Drawing.Size(147, 20);
            this.mtbModbus.TabIndex = 40;
            this.mtbModbus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(165, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 39;
            this.label8.Text = "Flow";
            // 
            // cbPort1
            // 
            this.cbPort1.FormattingEnabled = true;
            this.cbPort1.Location = new System.Drawing.Point(12, 41);
            this.cbPort1.Name = "cbPort1";
            this.cbPort1.Size = new System.Drawing.Size(147, 21);
            this.cbPort1.TabIndex = 30;
            // 
            // cbFlow1
            // 
            this.cbFlow1.FormattingEnabled = true;
            this.cbFlow1.Location = new System.Drawing.Point(12, 149);
            this.cbFlow1.Name = "cbFlow1";
            this.cbFlow1.Size = new System.Drawing.Size(147, 21);
            this.cbFlow1.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Porta seriale";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(165, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "Bit di stop";
            // 
            // cbBaudrate1
            // 
            this.cbBaudrate1.FormattingEnabled = true;
            this.cbBaudrate1.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "256000"});
            this.cbBaudrate1.Location = new System.Drawing.Point(12, 68);
            this.cbBaudrate1.Name = "cbBaudrate1";
            this.cbBaudrate1.Size = new System.Drawing.Size(147, 21);
            this.cbBaudrate1.TabIndex = 32;
            // 
            // cbBitStop1
            // 
            this.cbBitStop1.FormattingEnabled = true;
            this.cbBitStop1.Location = new System.Drawing.Point(12, 122);
            this.cbBitStop1.Name = "cbBitStop1";
            this.cbBitStop1.Size = new System.Drawing.Size(147, 21);
            this.cbBitStop1.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Baudrate";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(165, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Parità";
            // 
            // cbParity1
            // 
            this.cbParity1.FormattingEnabled = true;
            this.cbParity1.Location = new System.Drawing.Point(12, 95);
            this.cbParity1.Name = "cbParity1";
            this.cbParity1.Size = new System.Drawing.Size(147, 21);
            this.cbParity1.TabIndex = 34;
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(143, 274);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(75, 23);
            this.cmdAnnulla.TabIndex = 42;
            this.cmdAnnulla.Text = "Cancel";
            this.cmdAnnulla.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(224, 274);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 43;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cbEthernet
            // 
            this.cbEthernet.AutoSize = true;
            this.cbEthernet.Location = new System.Drawing.Point(12, 176);
            this.cbEthernet.Name = "cbEthernet";
            this.cbEthernet.Size = new System.Drawing.Size(66, 17);
            this.cbEthernet.TabIndex = 44;
            this.cbEthernet.Text = "Ethernet";
            this.cbEthernet.UseVisualStyleBackColor = true;
            this.cbEthernet.CheckedChanged += new System.EventHandler(this.cbEthernet_CheckedChanged);
            // 
            // mtbEth1
            // 
            this.mtbEth1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtbEth1.Location = new System.Drawing.Point(12, 199);
            this.mtbEth1.Mask = "000";
            this.mtbEth1.Name = "mtbEth1";
            this.mtbEth1.PromptChar = '0';
            this.mtbEth1.Size = new System.Drawing.Size(41, 20);
            this.mtbEth1.TabIndex = 45;
            this.mtbEth1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtbEth2
            // 
            this.mtbEth2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtbEth2.Location = new System.Drawing.Point(59, 199);
            this.mtbEth2.Mask = "000";
            this.mtbEth2.Name = "mtbEth2";
            this.mtbEth2.PromptChar = '0';
            this.mtbEth2.Size = new System.Drawing.Size(41, 20);
            this.mtbEth2.TabIndex = 46;
            this.mtbEth2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtbEth3
            // 
            this.mtbEth3.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtbEth3.Location = new System.Drawing.Point(106, 199);
            this.mtbEth3.Mask = "000";
            this.mtbEth3.Name = "mtbEth3";
            this.mtbEth3.PromptChar = '0';
            this.mtbEth3.Size = new System.Drawing.Size(41, 20);
            this.mtbEth3.TabIndex = 47;
            this.mtbEth3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtbEth4
            // 
            this.mtbEth4.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtbEth4.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtbEth4.Location = new System.Drawing.Point(153, 199);
            this.mtbEth4.Mask = "000";
            this.mtbEth4.Name = "mtbEth4";
            this.mtbEth4.PromptChar = '0';
            this.mtbEth4.Size = new System.Drawing.Size(41, 20);
            this.mtbEth4.TabIndex = 48;
            this.mtbEth4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbEth4.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "Indirizzo Dispositivo";
            // 
            // cbLanguage
            // 
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(12, 225);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(147, 21);
            this.cbLanguage.TabIndex = 50;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(165, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 51;
            this.label4.Text = "Lingua";
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 309);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mtbEth4);
            this.Controls.Add(this.mtbEth3);
            this.Controls.Add(this.mtbEth2);
            this.Controls.Add(this.mtbEth1);
            this.Controls.Add(this.cbEthernet);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.mtbModbus);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbPort1);
            this.Controls.Add(this.cbFlow1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbBaudrate1);
            this.Controls.Add(this.cbBitStop1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbParity1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(311, 295);
            this.Name = "frmSettings";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.MaskedTextBox mtbModbus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbPort1;
        private System.Windows.Forms.ComboBox cbFlow1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbBaudrate1;
        private System.Windows.Forms.ComboBox cbBitStop1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbParity1;
        private System.Windows.Forms.Button cmdAnnulla;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.CheckBox cbEthernet;
        private System.Windows.Forms.MaskedTextBox mtbEth1;
        private System.Windows.Forms.MaskedTextBox mtbEth2;
        private System.Windows.Forms.MaskedTextBox mtbEth3;
        private System.Windows.Forms.MaskedTextBox mtbEth4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label label4;
    }
}
