namespace Configuratore_TALDENIA
{
    using System;

    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbVsTaldenia = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cbBaudrate1 = new System.Windows.Forms.ComboBox();
            this.cbBitStop1 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbParity1 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbMatricola = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbModbusAdd = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbInserzione = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC8 = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC7 = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC6 = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC5 = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC4 = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC3 = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC2 = new System.Windows.Forms.ComboBox();
            this.cbCurvaDAC1 = new System.Windows.Forms.ComboBox();
            this.txtKi = new System.Windows.Forms.TextBox();
            this.txtKv = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTipoDac8 = new System.Windows.Forms.TextBox();
            this.txtTipoDac7 = new System.Windows.Forms.TextBox();
            this.txtTipoDac6 = new System.Windows.Forms.TextBox();
            this.txtTipoDac5 = new System.Windows.Forms.TextBox();
            this.txtTipoDac4 = new System.Windows.Forms.TextBox();
            this.txtTipoDac3 = new System.Windows.Forms.TextBox();
            this.txtTipoDac2 = new System.Windows.Forms.TextBox();
            this.txtTipoDac1 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac8 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac7 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac6 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac5 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac4 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac3 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac2 = new System.Windows.Forms.TextBox();
            this.txtTaratmaxOutDac1 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac8 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac7 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac6 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac5 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac4 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac3 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac2 = new System.Windows.Forms.TextBox();
            this.txtTaratminOutDac1 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac8 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac7 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac6 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac5 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac4 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac3 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac2 = new System.Windows.Forms.TextBox();
            this.txtFsMaxOutDac1 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac8 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac7 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac6 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac5 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac4 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac3 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac2 = new System.Windows.Forms.TextBox();
            this.txtFsMinOutDac1 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac8 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac7 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac6 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac5 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac4 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac3 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac2 = new System.Windows.Forms.TextBox();
            this.txtValMaxDac1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtValMinDac8 = new System.Windows.Forms.TextBox();
            this.txtValMinDac7 = new System.Windows.Forms.TextBox();
            this.txtValMinDac6 = new System.Windows.Forms.TextBox();
            this.txtValMinDac5 = new System.Windows.Forms.TextBox();
            this.txtValMinDac4 = new System.Windows.Forms.TextBox();
            this.txtValMinDac3 = new System.Windows.Forms.TextBox();
            this.txtValMinDac2 = new System.Windows.Forms.TextBox();
            this.txtValMinDac1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbIngressiDac8 = new System.Windows.Forms.ComboBox();
            this.cbIngressiDac7 = new System.Windows.Forms.ComboBox();
            this.cbIngressiDac6 = new System.Windows.Forms.ComboBox();
            this.cbIngressiDac5 = new System.Windows.Forms.ComboBox();
            this.cbIngressiDac4 = new System.Windows.Forms.ComboBox();
            this.cbIngressiDac3 = new System.Windows.Forms.ComboBox();
            this.cbIngressiDac2 = new System.Windows.Forms.ComboBox();
            this.cbIngressiDac1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmdWrite = new System.Windows.Forms.Button();
            this.cmdRead = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.spMain = new System.IO.Ports.SerialPort(this.components);
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSettings = new System.Windows.Forms.Button();
            this.pbLeggiScrivi = new System.Windows.Forms.ProgressBar();
            this.cmdConnetti = new System.Windows.Forms.Button();
            this.cmdDisconnetti = new System.Windows.Forms.Button();
            this.gbMain.SuspendLayout();
            this.msMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.label32);
            this.gbMain.Controls.Add(this.tbVsTaldenia);
            this.gbMain.Controls.Add(this.label29);
            this.gbMain.Controls.Add(this.cbBaudrate1);
            this.gbMain.Controls.Add(this.cbBitStop1);
            this.gbMain.Controls.Add(this.label30);
            this.gbMain.Controls.Add(this.label31);
            this.gbMain.Controls.Add(this.cbParity1);
            this.gbMain.Controls.Add(this.label28);
            this.gbMain.Controls.Add(this.tbMatricola);
            this.gbMain.Controls.Add(this.label27);
            this.gbMain.Controls.Add(this.tbModbusAdd);
            this.gbMain.Controls.Add(this.label26);
            this.gbMain.Controls.Add(this.cbInserzione);
            this.gbMain.Controls.Add(this.cbCurvaDAC8);
            this.gbMain.Controls.Add(this.cbCurvaDAC7);
            this.gbMain.Controls.Add(this.cbCurvaDAC6);
            this.gbMain.Controls.Add(this.cbCurvaDAC5);
            this.gbMain.Controls.Add(this.cbCurvaDAC4);
            this.gbMain.Controls.Add(this.cbCurvaDAC3);
            this.gbMain.Controls.Add(this.cbCurvaDAC2);
            this.gbMain.Controls.Add(this.cbCurvaDAC1);
            this.gbMain.Controls.Add(this.txtKi);
            this.gbMain.Controls.Add(this.txtKv);
            this.gbMain.Controls.Add(this.label25);
            this.gbMain.Controls.Add(this.label24);
            this.gbMain.Controls.Add(this.label22);
            this.gbMain.Controls.Add(this.label23);
            this.gbMain.Controls.Add(this.label20);
            this.gbMain.Controls.Add(this.label21);
            this.gbMain.Controls.Add(this.label18);
            this.gbMain.Controls.Add(this.label19);
            this.gbMain.Controls.Add(this.label16);
            this.gbMain.Controls.Add(this.label17);
            this.gbMain.Controls.Add(this.label14);
            this.gbMain.Controls.Add(this.label15);
            this.gbMain.Controls.Add(this.label13);
            this.gbMain.Controls.Add(this.label12);
            this.gbMain.Controls.Add(this.txtTipoDac8);
            this.gbMain.Controls.Add(this.txtTipoDac7);
            this.gbMain.Controls.Add(this.txtTipoDac6);
            this.gbMain.Controls.Add(this.txtTipoDac5);
            this.gbMain.Controls.Add(this.txtTipoDac4);
            this.gbMain.Controls.Add(this.txtTipoDac3);
            this.gbMain.Controls.Add(this.txtTipoDac2);
            this.gbMain.Controls.Add(this.txtTipoDac1);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac8);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac7);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac6);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac5);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac4);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac3);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac2);
            this.gbMain.Controls.Add(this.txtTaratmaxOutDac1);
            this.gbMain.Controls.Add(this.txtTaratminOutDac8);
            this.gbMain.Controls.Add(this.txtTaratminOutDac7);
            this.gbMain.Controls.Add(this.txtTaratminOutDac6);
            this.gbMain.Controls.Add(this.txtTaratminOutDac5);
            this.gbMain.Controls.Add(this.txtTaratminOutDac4);
            this.gbMain.Controls.Add(this.txtTaratminOutDac3);
            this.gbMain.Controls.Add(this.txtTaratminOutDac2);
            this.gbMain.Controls.Add(this.txtTaratminOutDac1);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac8);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac7);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac6);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac5);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac4);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac3);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac2);
            this.gbMain.Controls.Add(this.txtFsMaxOutDac1);
            this.gbMain.Controls.Add(this.txtFsMinOutDac8);
            this.gbMain.Controls.Add(this.txtFsMinOutDac7);
            this.gbMain.Controls.Add(this.txtFsMinOutDac6);
            this.gbMain.Controls.Add(this.txtFsMinOutDac5);
            this.gbMain.Controls.Add(this.txtFsMinOutDac4);
            this.gbMain.Controls.Add(this.txtFsMinOutDac3);
            this.gbMain.Controls.Add(this.txtFsMinOutDac2);
            this.gbMain.Controls.Add(this.txtFsMinOutDac1);
            this.gbMain.Controls.Add(this.txtValMaxDac8);
            this.gbMain.Controls.Add(this.txtValMaxDac7);
            this.gbMain.Controls.Add(this.txtValMaxDac6);
            this.gbMain.Controls.Add(this.txtValMaxDac5);
            this.gbMain.Controls.Add(this.txtValMaxDac4);
            this.gbMain.Controls.Add(this.txtValMaxDac3);
            this.gbMain.Controls.Add(this.txtValMaxDac2);
            this.gbMain.Controls.Add(this.txtValMaxDac1);
            this.gbMain.Controls.Add(this.label11);
            this.gbMain.Controls.Add(this.label10);
            this.gbMain.Controls.Add(this.txtValMinDac8);
            this.gbMain.Controls.Add(this.txtValMinDac7);
            this.gbMain.Controls.Add(this.txtValMinDac6);
            this.gbMain.Controls.Add(this.txtValMinDac5);
            this.gbMain.Controls.Add(this.txtValMinDac4);
            this.gbMain.Controls.Add(this.txtValMinDac3);
            this.gbMain.Controls.Add(this.txtValMinDac2);
            this.gbMain.Controls.Add(this.txtValMinDac1);
            this.gbMain.Controls.Add(this.label9);
            this.gbMain.Controls.Add(this.cbIngressiDac8);
            this.gbMain.Controls.Add(this.cbIngressiDac7);
            this.gbMain.Controls.Add(this.cbIngressiDac6);
            this.gbMain.Controls.Add(this.cbIngressiDac5);
            this.gbMain.Controls.Add(this.cbIngressiDac4);
            this.gbMain.Controls.Add(this.cbIngressiDac3);
            this.gbMain.Controls.Add(this.cbIngressiDac2);
            this.gbMain.Controls.Add(this.cbIngressiDac1);
            this.gbMain.Controls.Add(this.label8);
            this.gbMain.Controls.Add(this.cmdWrite);
            this.gbMain.Controls.Add(this.cmdRead);
            this.gbMain.Controls.Add(this.label7);
            this.gbMain.Controls.Add(this.label6);
            this.gbMain.Controls.Add(this.label5);
            this.gbMain.Controls.Add(this.label4);
            this.gbMain.Controls.Add(this.label3);
            this.gbMain.Controls.Add(this.label2);
            this.gbMain.Controls.Add(this.label1);
            this.gbMain.Enabled = false;
            this.gbMain.Location = new System.Drawing.Point(12, 27);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(1093, 354);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "Dati";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(715, 298);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(54, 13);
            this.label32.TabIndex = 113;
            this.label32.Text = "Vs.Taldenia:";
            // 
            // tbVsTaldenia
            // 
            this.tbVsTaldenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbVsTaldenia.Location = new System.Drawing.Point(772, 295);
            this.tbVsTaldenia.Name = "tbVsTaldenia";
            this.tbVsTaldenia.Size = new System.Drawing.Size(103, 22);
            this.tbVsTaldenia.TabIndex = 112;
            this.tbVsTaldenia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(617, 327);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 13);
            this.label29.TabIndex = 111;
            this.label29.Text = "Bit di stop";
            // 
            // cbBaudrate1
            // 
            this.cbBaudrate1.FormattingEnabled = true;
            this.cbBaudrate1.Items.AddRange(new object[] {
            "38400",
            "19200",
            "9600"});
            this.cbBaudrate1.Location = new System.Drawing.Point(271, 326);
            this.cbBaudrate1.Name = "cbBaudrate1";
            this.cbBaudrate1.Size = new System.Drawing.Size(147, 21);
            this.cbBaudrate1.TabIndex = 106;
            this.cbBaudrate1.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbBitStop1
            // 
            this.cbBitStop1.FormattingEnabled = true;
            this.cbBitStop1.Items.AddRange(new object[] {
            "2",
            "1"});
            this.cbBitStop1.Location = new System.Drawing.Point(676, 325);
            this.cbBitStop1.Name = "cbBitStop1";
            this.cbBitStop1.Size = new System.Drawing.Size(147, 21);
            this.cbBitStop1.TabIndex = 110;
            this.cbBitStop1.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(208, 328);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(50, 13);
            this.label30.TabIndex = 107;
            this.label30.Text = "Baudrate";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(424, 328);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(34, 13);
            this.label31.TabIndex = 109;
            this.label31.Text = "Parità";
            // 
            // cbParity1
            // 
            this.cbParity1.FormattingEnabled = true;
            this.cbParity1.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cbParity1.Location = new System.Drawing.Point(464, 324);
            this.cbParity1.Name = "cbParity1";
            this.cbParity1.Size = new System.Drawing.Size(147, 21);
            this.cbParity1.TabIndex = 108;
            this.cbParity1.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(422, 298);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(67, 13);
            this.label28.TabIndex = 105;
            this.label28.Text = "N. Matricola:";
            // 
            // tbMatricola
            // 
            this.tbMatricola.Location = new System.Drawing.Point(495, 295);
            this.tbMatricola.Name = "tbMatricola";
            this.tbMatricola.Size = new System.Drawing.Size(209, 20);
            this.tbMatricola.TabIndex = 104;
            this.tbMatricola.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownNoFilter);
            this.tbMatricola.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.tbMatricola.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 328);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(89, 13);
            this.label27.TabIndex = 103;
            this.label27.Text = "Modbus Address:";
            this.label27.Click += new System.EventHandler(this.label27_Click);
            // 
            // tbModbusAdd
            // 
            this.tbModbusAdd.Location = new System.Drawing.Point(102, 325);
            this.tbModbusAdd.Name = "tbModbusAdd";
            this.tbModbusAdd.Size = new System.Drawing.Size(100, 20);
            this.tbModbusAdd.TabIndex = 102;
            this.tbModbusAdd.TextChanged += new System.EventHandler(this.tbModbusAdd_TextChanged);
            this.tbModbusAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.tbModbusAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.tbModbusAdd.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(279, 299);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(58, 13);
            this.label26.TabIndex = 101;
            this.label26.Text = "Inserzione:";
            // 
            // cbInserzione
            // 
            this.cbInserzione.FormattingEnabled = true;
            this.cbInserzione.Location = new System.Drawing.Point(343, 296);
            this.cbInserzione.Name = "cbInserzione";
            this.cbInserzione.Size = new System.Drawing.Size(73, 21);
            this.cbInserzione.TabIndex = 100;
            this.cbInserzione.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeInserzione);
            // 
            // cbCurvaDAC8
            // 
            this.cbCurvaDAC8.FormattingEnabled = true;
            this.cbCurvaDAC8.Location = new System.Drawing.Point(1008, 264);
            this.cbCurvaDAC8.Name = "cbCurvaDAC8";
            this.cbCurvaDAC8.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC8.TabIndex = 99;
            this.cbCurvaDAC8.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // cbCurvaDAC7
            // 
            this.cbCurvaDAC7.FormattingEnabled = true;
            this.cbCurvaDAC7.Location = new System.Drawing.Point(1008, 236);
            this.cbCurvaDAC7.Name = "cbCurvaDAC7";
            this.cbCurvaDAC7.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC7.TabIndex = 98;
            this.cbCurvaDAC7.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // cbCurvaDAC6
            // 
            this.cbCurvaDAC6.FormattingEnabled = true;
            this.cbCurvaDAC6.Location = new System.Drawing.Point(1008, 209);
            this.cbCurvaDAC6.Name = "cbCurvaDAC6";
            this.cbCurvaDAC6.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC6.TabIndex = 97;
            this.cbCurvaDAC6.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // cbCurvaDAC5
            // 
            this.cbCurvaDAC5.FormattingEnabled = true;
            this.cbCurvaDAC5.Location = new System.Drawing.Point(1008, 182);
            this.cbCurvaDAC5.Name = "cbCurvaDAC5";
            this.cbCurvaDAC5.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC5.TabIndex = 96;
            this.cbCurvaDAC5.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // cbCurvaDAC4
            // 
            this.cbCurvaDAC4.FormattingEnabled = true;
            this.cbCurvaDAC4.Location = new System.Drawing.Point(1008, 156);
            this.cbCurvaDAC4.Name = "cbCurvaDAC4";
            this.cbCurvaDAC4.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC4.TabIndex = 95;
            this.cbCurvaDAC4.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // cbCurvaDAC3
            // 
            this.cbCurvaDAC3.FormattingEnabled = true;
            this.cbCurvaDAC3.Location = new System.Drawing.Point(1008, 129);
            this.cbCurvaDAC3.Name = "cbCurvaDAC3";
            this.cbCurvaDAC3.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC3.TabIndex = 94;
            this.cbCurvaDAC3.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // cbCurvaDAC2
            // 
            this.cbCurvaDAC2.FormattingEnabled = true;
            this.cbCurvaDAC2.Location = new System.Drawing.Point(1008, 102);
            this.cbCurvaDAC2.Name = "cbCurvaDAC2";
            this.cbCurvaDAC2.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC2.TabIndex = 93;
            this.cbCurvaDAC2.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // cbCurvaDAC1
            // 
            this.cbCurvaDAC1.FormattingEnabled = true;
            this.cbCurvaDAC1.Location = new System.Drawing.Point(1008, 75);
            this.cbCurvaDAC1.Name = "cbCurvaDAC1";
            this.cbCurvaDAC1.Size = new System.Drawing.Size(79, 21);
            this.cbCurvaDAC1.TabIndex = 92;
            this.cbCurvaDAC1.SelectedIndexChanged += new System.EventHandler(this.cbIdxChangeCurva);
            // 
            // txtKi
            // 
            this.txtKi.Location = new System.Drawing.Point(173, 296);
            this.txtKi.Name = "txtKi";
            this.txtKi.Size = new System.Drawing.Size(100, 20);
            this.txtKi.TabIndex = 91;
            this.txtKi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtKi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtKi.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtKv
            // 
            this.txtKv.Location = new System.Drawing.Point(39, 295);
            this.txtKv.Name = "txtKv";
            this.txtKv.Size = new System.Drawing.Size(100, 20);
            this.txtKv.TabIndex = 90;
            this.txtKv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtKv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtKv.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(145, 299);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(22, 13);
            this.label25.TabIndex = 89;
            this.label25.Text = "Ki: ";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(7, 299);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(26, 13);
            this.label24.TabIndex = 88;
            this.label24.Text = "Kv: ";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label22.Location = new System.Drawing.Point(945, 34);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 17);
            this.label22.TabIndex = 87;
            this.label22.Text = "(mV/µA)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label23.Location = new System.Drawing.Point(945, 17);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(36, 17);
            this.label23.TabIndex = 86;
            this.label23.Text = "Tipo";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label20.Location = new System.Drawing.Point(835, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 17);
            this.label20.TabIndex = 85;
            this.label20.Text = "(mV/µA)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label21.Location = new System.Drawing.Point(835, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(99, 17);
            this.label21.TabIndex = 84;
            this.label21.Text = "Tarat. max out";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label18.Location = new System.Drawing.Point(715, 33);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 17);
            this.label18.TabIndex = 83;
            this.label18.Text = "(mV/µA)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label19.Location = new System.Drawing.Point(715, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 17);
            this.label19.TabIndex = 82;
            this.label19.Text = "Tarat. min out";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label16.Location = new System.Drawing.Point(597, 33);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 17);
            this.label16.TabIndex = 81;
            this.label16.Text = "(mV/µA)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label17.Location = new System.Drawing.Point(597, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 17);
            this.label17.TabIndex = 80;
            this.label17.Text = "F.S. max out";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label14.Location = new System.Drawing.Point(479, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 17);
            this.label14.TabIndex = 79;
            this.label14.Text = "(mV/µA)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label15.Location = new System.Drawing.Point(479, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 17);
            this.label15.TabIndex = 78;
            this.label15.Text = "F.S. min out";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label13.Location = new System.Drawing.Point(369, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 17);
            this.label13.TabIndex = 77;
            this.label13.Text = "Ingresso";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label12.Location = new System.Drawing.Point(250, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 17);
            this.label12.TabIndex = 76;
            this.label12.Text = "Ingresso";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtTipoDac8
            // 
            this.txtTipoDac8.Location = new System.Drawing.Point(948, 264);
            this.txtTipoDac8.Name = "txtTipoDac8";
            this.txtTipoDac8.ReadOnly = true;
            this.txtTipoDac8.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac8.TabIndex = 75;
            this.txtTipoDac8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac8.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTipoDac7
            // 
            this.txtTipoDac7.Location = new System.Drawing.Point(948, 238);
            this.txtTipoDac7.Name = "txtTipoDac7";
            this.txtTipoDac7.ReadOnly = true;
            this.txtTipoDac7.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac7.TabIndex = 74;
            this.txtTipoDac7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac7.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTipoDac6
            // 
            this.txtTipoDac6.Location = new System.Drawing.Point(948, 210);
            this.txtTipoDac6.Name = "txtTipoDac6";
            this.txtTipoDac6.ReadOnly = true;
            this.txtTipoDac6.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac6.TabIndex = 73;
            this.txtTipoDac6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac6.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTipoDac5
            // 
            this.txtTipoDac5.Location = new System.Drawing.Point(948, 183);
            this.txtTipoDac5.Name = "txtTipoDac5";
            this.txtTipoDac5.ReadOnly = true;
            this.txtTipoDac5.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac5.TabIndex = 72;
            this.txtTipoDac5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac5.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTipoDac4
            // 
            this.txtTipoDac4.Location = new System.Drawing.Point(948, 156);
            this.txtTipoDac4.Name = "txtTipoDac4";
            this.txtTipoDac4.ReadOnly = true;
            this.txtTipoDac4.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac4.TabIndex = 71;
            this.txtTipoDac4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac4.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTipoDac3
            // 
            this.txtTipoDac3.Location = new System.Drawing.Point(948, 129);
            this.txtTipoDac3.Name = "txtTipoDac3";
            this.txtTipoDac3.ReadOnly = true;
            this.txtTipoDac3.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac3.TabIndex = 70;
            this.txtTipoDac3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac3.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTipoDac2
            // 
            this.txtTipoDac2.Location = new System.Drawing.Point(948, 101);
            this.txtTipoDac2.Name = "txtTipoDac2";
            this.txtTipoDac2.ReadOnly = true;
            this.txtTipoDac2.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac2.TabIndex = 69;
            this.txtTipoDac2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac2.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTipoDac1
            // 
            this.txtTipoDac1.Location = new System.Drawing.Point(948, 75);
            this.txtTipoDac1.Name = "txtTipoDac1";
            this.txtTipoDac1.ReadOnly = true;
            this.txtTipoDac1.Size = new System.Drawing.Size(48, 20);
            this.txtTipoDac1.TabIndex = 68;
            this.txtTipoDac1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTipoDac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTipoDac1.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac8
            // 
            this.txtTaratmaxOutDac8.Location = new System.Drawing.Point(827, 263);
            this.txtTaratmaxOutDac8.Name = "txtTaratmaxOutDac8";
            this.txtTaratmaxOutDac8.ReadOnly = true;
            this.txtTaratmaxOutDac8.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac8.TabIndex = 67;
            this.txtTaratmaxOutDac8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac8.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac7
            // 
            this.txtTaratmaxOutDac7.Location = new System.Drawing.Point(827, 237);
            this.txtTaratmaxOutDac7.Name = "txtTaratmaxOutDac7";
            this.txtTaratmaxOutDac7.ReadOnly = true;
            this.txtTaratmaxOutDac7.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac7.TabIndex = 66;
            this.txtTaratmaxOutDac7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac7.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac6
            // 
            this.txtTaratmaxOutDac6.Location = new System.Drawing.Point(827, 209);
            this.txtTaratmaxOutDac6.Name = "txtTaratmaxOutDac6";
            this.txtTaratmaxOutDac6.ReadOnly = true;
            this.txtTaratmaxOutDac6.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac6.TabIndex = 65;
            this.txtTaratmaxOutDac6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac6.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac5
            // 
            this.txtTaratmaxOutDac5.Location = new System.Drawing.Point(827, 182);
            this.txtTaratmaxOutDac5.Name = "txtTaratmaxOutDac5";
            this.txtTaratmaxOutDac5.ReadOnly = true;
            this.txtTaratmaxOutDac5.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac5.TabIndex = 64;
            this.txtTaratmaxOutDac5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac5.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac4
            // 
            this.txtTaratmaxOutDac4.Location = new System.Drawing.Point(827, 155);
            this.txtTaratmaxOutDac4.Name = "txtTaratmaxOutDac4";
            this.txtTaratmaxOutDac4.ReadOnly = true;
            this.txtTaratmaxOutDac4.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac4.TabIndex = 63;
            this.txtTaratmaxOutDac4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac4.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac3
            // 
            this.txtTaratmaxOutDac3.Location = new System.Drawing.Point(827, 128);
            this.txtTaratmaxOutDac3.Name = "txtTaratmaxOutDac3";
            this.txtTaratmaxOutDac3.ReadOnly = true;
            this.txtTaratmaxOutDac3.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac3.TabIndex = 62;
            this.txtTaratmaxOutDac3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac3.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac2
            // 
            this.txtTaratmaxOutDac2.Location = new System.Drawing.Point(827, 101);
            this.txtTaratmaxOutDac2.Name = "txtTaratmaxOutDac2";
            this.txtTaratmaxOutDac2.ReadOnly = true;
            this.txtTaratmaxOutDac2.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac2.TabIndex = 61;
            this.txtTaratmaxOutDac2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac2.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratmaxOutDac1
            // 
            this.txtTaratmaxOutDac1.Location = new System.Drawing.Point(827, 74);
            this.txtTaratmaxOutDac1.Name = "txtTaratmaxOutDac1";
            this.txtTaratmaxOutDac1.ReadOnly = true;
            this.txtTaratmaxOutDac1.Size = new System.Drawing.Size(100, 20);
            this.txtTaratmaxOutDac1.TabIndex = 60;
            this.txtTaratmaxOutDac1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratmaxOutDac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratmaxOutDac1.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac8
            // 
            this.txtTaratminOutDac8.Location = new System.Drawing.Point(708, 263);
            this.txtTaratminOutDac8.Name = "txtTaratminOutDac8";
            this.txtTaratminOutDac8.ReadOnly = true;
            this.txtTaratminOutDac8.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac8.TabIndex = 59;
            this.txtTaratminOutDac8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac8.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac7
            // 
            this.txtTaratminOutDac7.Location = new System.Drawing.Point(708, 237);
            this.txtTaratminOutDac7.Name = "txtTaratminOutDac7";
            this.txtTaratminOutDac7.ReadOnly = true;
            this.txtTaratminOutDac7.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac7.TabIndex = 58;
            this.txtTaratminOutDac7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac7.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac6
            // 
            this.txtTaratminOutDac6.Location = new System.Drawing.Point(708, 209);
            this.txtTaratminOutDac6.Name = "txtTaratminOutDac6";
            this.txtTaratminOutDac6.ReadOnly = true;
            this.txtTaratminOutDac6.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac6.TabIndex = 57;
            this.txtTaratminOutDac6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac6.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac5
            // 
            this.txtTaratminOutDac5.Location = new System.Drawing.Point(708, 182);
            this.txtTaratminOutDac5.Name = "txtTaratminOutDac5";
            this.txtTaratminOutDac5.ReadOnly = true;
            this.txtTaratminOutDac5.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac5.TabIndex = 56;
            this.txtTaratminOutDac5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac5.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac4
            // 
            this.txtTaratminOutDac4.Location = new System.Drawing.Point(708, 155);
            this.txtTaratminOutDac4.Name = "txtTaratminOutDac4";
            this.txtTaratminOutDac4.ReadOnly = true;
            this.txtTaratminOutDac4.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac4.TabIndex = 55;
            this.txtTaratminOutDac4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac4.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac3
            // 
            this.txtTaratminOutDac3.Location = new System.Drawing.Point(708, 128);
            this.txtTaratminOutDac3.Name = "txtTaratminOutDac3";
            this.txtTaratminOutDac3.ReadOnly = true;
            this.txtTaratminOutDac3.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac3.TabIndex = 54;
            this.txtTaratminOutDac3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac3.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac2
            // 
            this.txtTaratminOutDac2.Location = new System.Drawing.Point(708, 101);
            this.txtTaratminOutDac2.Name = "txtTaratminOutDac2";
            this.txtTaratminOutDac2.ReadOnly = true;
            this.txtTaratminOutDac2.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac2.TabIndex = 53;
            this.txtTaratminOutDac2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac2.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtTaratminOutDac1
            // 
            this.txtTaratminOutDac1.Location = new System.Drawing.Point(708, 74);
            this.txtTaratminOutDac1.Name = "txtTaratminOutDac1";
            this.txtTaratminOutDac1.ReadOnly = true;
            this.txtTaratminOutDac1.Size = new System.Drawing.Size(100, 20);
            this.txtTaratminOutDac1.TabIndex = 52;
            this.txtTaratminOutDac1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtTaratminOutDac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtTaratminOutDac1.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac8
            // 
            this.txtFsMaxOutDac8.Location = new System.Drawing.Point(590, 263);
            this.txtFsMaxOutDac8.Name = "txtFsMaxOutDac8";
            this.txtFsMaxOutDac8.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac8.TabIndex = 51;
            this.txtFsMaxOutDac8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac8.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac7
            // 
            this.txtFsMaxOutDac7.Location = new System.Drawing.Point(590, 237);
            this.txtFsMaxOutDac7.Name = "txtFsMaxOutDac7";
            this.txtFsMaxOutDac7.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac7.TabIndex = 50;
            this.txtFsMaxOutDac7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac7.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac6
            // 
            this.txtFsMaxOutDac6.Location = new System.Drawing.Point(590, 209);
            this.txtFsMaxOutDac6.Name = "txtFsMaxOutDac6";
            this.txtFsMaxOutDac6.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac6.TabIndex = 49;
            this.txtFsMaxOutDac6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac6.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac5
            // 
            this.txtFsMaxOutDac5.Location = new System.Drawing.Point(590, 182);
            this.txtFsMaxOutDac5.Name = "txtFsMaxOutDac5";
            this.txtFsMaxOutDac5.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac5.TabIndex = 48;
            this.txtFsMaxOutDac5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac5.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac4
            // 
            this.txtFsMaxOutDac4.Location = new System.Drawing.Point(590, 155);
            this.txtFsMaxOutDac4.Name = "txtFsMaxOutDac4";
            this.txtFsMaxOutDac4.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac4.TabIndex = 47;
            this.txtFsMaxOutDac4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac4.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac3
            // 
            this.txtFsMaxOutDac3.Location = new System.Drawing.Point(590, 128);
            this.txtFsMaxOutDac3.Name = "txtFsMaxOutDac3";
            this.txtFsMaxOutDac3.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac3.TabIndex = 46;
            this.txtFsMaxOutDac3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac3.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac2
            // 
            this.txtFsMaxOutDac2.Location = new System.Drawing.Point(590, 101);
            this.txtFsMaxOutDac2.Name = "txtFsMaxOutDac2";
            this.txtFsMaxOutDac2.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac2.TabIndex = 45;
            this.txtFsMaxOutDac2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac2.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMaxOutDac1
            // 
            this.txtFsMaxOutDac1.Location = new System.Drawing.Point(590, 74);
            this.txtFsMaxOutDac1.Name = "txtFsMaxOutDac1";
            this.txtFsMaxOutDac1.Size = new System.Drawing.Size(100, 20);
            this.txtFsMaxOutDac1.TabIndex = 44;
            this.txtFsMaxOutDac1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMaxOutDac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMaxOutDac1.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac8
            // 
            this.txtFsMinOutDac8.Location = new System.Drawing.Point(471, 263);
            this.txtFsMinOutDac8.Name = "txtFsMinOutDac8";
            this.txtFsMinOutDac8.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac8.TabIndex = 43;
            this.txtFsMinOutDac8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac8.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac7
            // 
            this.txtFsMinOutDac7.Location = new System.Drawing.Point(471, 237);
            this.txtFsMinOutDac7.Name = "txtFsMinOutDac7";
            this.txtFsMinOutDac7.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac7.TabIndex = 42;
            this.txtFsMinOutDac7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac7.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac6
            // 
            this.txtFsMinOutDac6.Location = new System.Drawing.Point(471, 209);
            this.txtFsMinOutDac6.Name = "txtFsMinOutDac6";
            this.txtFsMinOutDac6.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac6.TabIndex = 41;
            this.txtFsMinOutDac6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac6.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac5
            // 
            this.txtFsMinOutDac5.Location = new System.Drawing.Point(471, 182);
            this.txtFsMinOutDac5.Name = "txtFsMinOutDac5";
            this.txtFsMinOutDac5.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac5.TabIndex = 40;
            this.txtFsMinOutDac5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac5.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac4
            // 
            this.txtFsMinOutDac4.Location = new System.Drawing.Point(471, 155);
            this.txtFsMinOutDac4.Name = "txtFsMinOutDac4";
            this.txtFsMinOutDac4.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac4.TabIndex = 39;
            this.txtFsMinOutDac4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac4.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac3
            // 
            this.txtFsMinOutDac3.Location = new System.Drawing.Point(471, 128);
            this.txtFsMinOutDac3.Name = "txtFsMinOutDac3";
            this.txtFsMinOutDac3.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac3.TabIndex = 38;
            this.txtFsMinOutDac3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac3.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac2
            // 
            this.txtFsMinOutDac2.Location = new System.Drawing.Point(471, 101);
            this.txtFsMinOutDac2.Name = "txtFsMinOutDac2";
            this.txtFsMinOutDac2.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac2.TabIndex = 37;
            this.txtFsMinOutDac2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac2.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtFsMinOutDac1
            // 
            this.txtFsMinOutDac1.Location = new System.Drawing.Point(471, 74);
            this.txtFsMinOutDac1.Name = "txtFsMinOutDac1";
            this.txtFsMinOutDac1.Size = new System.Drawing.Size(100, 20);
            this.txtFsMinOutDac1.TabIndex = 36;
            this.txtFsMinOutDac1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtFsMinOutDac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtFsMinOutDac1.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac8
            // 
            this.txtValMaxDac8.Location = new System.Drawing.Point(349, 264);
            this.txtValMaxDac8.Name = "txtValMaxDac8";
            this.txtValMaxDac8.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac8.TabIndex = 35;
            this.txtValMaxDac8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac8.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac7
            // 
            this.txtValMaxDac7.Location = new System.Drawing.Point(349, 238);
            this.txtValMaxDac7.Name = "txtValMaxDac7";
            this.txtValMaxDac7.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac7.TabIndex = 34;
            this.txtValMaxDac7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac7.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac6
            // 
            this.txtValMaxDac6.Location = new System.Drawing.Point(349, 210);
            this.txtValMaxDac6.Name = "txtValMaxDac6";
            this.txtValMaxDac6.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac6.TabIndex = 33;
            this.txtValMaxDac6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac6.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac5
            // 
            this.txtValMaxDac5.Location = new System.Drawing.Point(349, 183);
            this.txtValMaxDac5.Name = "txtValMaxDac5";
            this.txtValMaxDac5.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac5.TabIndex = 32;
            this.txtValMaxDac5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac5.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac4
            // 
            this.txtValMaxDac4.Location = new System.Drawing.Point(349, 156);
            this.txtValMaxDac4.Name = "txtValMaxDac4";
            this.txtValMaxDac4.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac4.TabIndex = 31;
            this.txtValMaxDac4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac4.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac3
            // 
            this.txtValMaxDac3.Location = new System.Drawing.Point(349, 129);
            this.txtValMaxDac3.Name = "txtValMaxDac3";
            this.txtValMaxDac3.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac3.TabIndex = 30;
            this.txtValMaxDac3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac3.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac2
            // 
            this.txtValMaxDac2.Location = new System.Drawing.Point(349, 102);
            this.txtValMaxDac2.Name = "txtValMaxDac2";
            this.txtValMaxDac2.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac2.TabIndex = 29;
            this.txtValMaxDac2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac2.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMaxDac1
            // 
            this.txtValMaxDac1.Location = new System.Drawing.Point(349, 75);
            this.txtValMaxDac1.Name = "txtValMaxDac1";
            this.txtValMaxDac1.Size = new System.Drawing.Size(100, 20);
            this.txtValMaxDac1.TabIndex = 28;
            this.txtValMaxDac1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMaxDac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMaxDac1.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label11.Location = new System.Drawing.Point(369, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 17);
            this.label11.TabIndex = 27;
            this.label11.Text = "Val. max.";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label10.Location = new System.Drawing.Point(250, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 17);
            this.label10.TabIndex = 26;
            this.label10.Text = "Val. min.";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtValMinDac8
            // 
            this.txtValMinDac8.Location = new System.Drawing.Point(228, 264);
            this.txtValMinDac8.Name = "txtValMinDac8";
            this.txtValMinDac8.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac8.TabIndex = 25;
            this.txtValMinDac8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac8.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMinDac7
            // 
            this.txtValMinDac7.Location = new System.Drawing.Point(228, 238);
            this.txtValMinDac7.Name = "txtValMinDac7";
            this.txtValMinDac7.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac7.TabIndex = 24;
            this.txtValMinDac7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac7.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMinDac6
            // 
            this.txtValMinDac6.Location = new System.Drawing.Point(228, 210);
            this.txtValMinDac6.Name = "txtValMinDac6";
            this.txtValMinDac6.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac6.TabIndex = 23;
            this.txtValMinDac6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac6.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMinDac5
            // 
            this.txtValMinDac5.Location = new System.Drawing.Point(228, 183);
            this.txtValMinDac5.Name = "txtValMinDac5";
            this.txtValMinDac5.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac5.TabIndex = 22;
            this.txtValMinDac5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac5.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMinDac4
            // 
            this.txtValMinDac4.Location = new System.Drawing.Point(228, 156);
            this.txtValMinDac4.Name = "txtValMinDac4";
            this.txtValMinDac4.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac4.TabIndex = 21;
            this.txtValMinDac4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac4.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMinDac3
            // 
            this.txtValMinDac3.Location = new System.Drawing.Point(228, 129);
            this.txtValMinDac3.Name = "txtValMinDac3";
            this.txtValMinDac3.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac3.TabIndex = 20;
            this.txtValMinDac3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac3.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMinDac2
            // 
            this.txtValMinDac2.Location = new System.Drawing.Point(228, 102);
            this.txtValMinDac2.Name = "txtValMinDac2";
            this.txtValMinDac2.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac2.TabIndex = 19;
            this.txtValMinDac2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac2.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // txtValMinDac1
            // 
            this.txtValMinDac1.Location = new System.Drawing.Point(228, 75);
            this.txtValMinDac1.Name = "txtValMinDac1";
            this.txtValMinDac1.Size = new System.Drawing.Size(100, 20);
            this.txtValMinDac1.TabIndex = 18;
            this.txtValMinDac1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditEventDownFilter);
            this.txtValMinDac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditEventEnterPress);
            this.txtValMinDac1.Leave += new System.EventHandler(this.focusLeaveText);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label9.Location = new System.Drawing.Point(89, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 17);
            this.label9.TabIndex = 16;
            this.label9.Text = "Ingresso";
            // 
            // cbIngressiDac8
            // 
            this.cbIngressiDac8.FormattingEnabled = true;
            this.cbIngressiDac8.Location = new System.Drawing.Point(26, 263);
            this.cbIngressiDac8.Name = "cbIngressiDac8";
            this.cbIngressiDac8.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac8.TabIndex = 15;
            this.cbIngressiDac8.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbIngressiDac7
            // 
            this.cbIngressiDac7.FormattingEnabled = true;
            this.cbIngressiDac7.Location = new System.Drawing.Point(26, 236);
            this.cbIngressiDac7.Name = "cbIngressiDac7";
            this.cbIngressiDac7.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac7.TabIndex = 14;
            this.cbIngressiDac7.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbIngressiDac6
            // 
            this.cbIngressiDac6.FormattingEnabled = true;
            this.cbIngressiDac6.Location = new System.Drawing.Point(26, 209);
            this.cbIngressiDac6.Name = "cbIngressiDac6";
            this.cbIngressiDac6.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac6.TabIndex = 13;
            this.cbIngressiDac6.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbIngressiDac5
            // 
            this.cbIngressiDac5.FormattingEnabled = true;
            this.cbIngressiDac5.Location = new System.Drawing.Point(26, 182);
            this.cbIngressiDac5.Name = "cbIngressiDac5";
            this.cbIngressiDac5.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac5.TabIndex = 12;
            this.cbIngressiDac5.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbIngressiDac4
            // 
            this.cbIngressiDac4.FormattingEnabled = true;
            this.cbIngressiDac4.Location = new System.Drawing.Point(26, 155);
            this.cbIngressiDac4.Name = "cbIngressiDac4";
            this.cbIngressiDac4.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac4.TabIndex = 11;
            this.cbIngressiDac4.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbIngressiDac3
            // 
            this.cbIngressiDac3.FormattingEnabled = true;
            this.cbIngressiDac3.Location = new System.Drawing.Point(26, 128);
            this.cbIngressiDac3.Name = "cbIngressiDac3";
            this.cbIngressiDac3.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac3.TabIndex = 10;
            this.cbIngressiDac3.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbIngressiDac2
            // 
            this.cbIngressiDac2.FormattingEnabled = true;
            this.cbIngressiDac2.Location = new System.Drawing.Point(26, 101);
            this.cbIngressiDac2.Name = "cbIngressiDac2";
            this.cbIngressiDac2.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac2.TabIndex = 9;
            this.cbIngressiDac2.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // cbIngressiDac1
            // 
            this.cbIngressiDac1.FormattingEnabled = true;
            this.cbIngressiDac1.Location = new System.Drawing.Point(26, 74);
            this.cbIngressiDac1.Name = "cbIngressiDac1";
            this.cbIngressiDac1.Size = new System.Drawing.Size(196, 21);
            this.cbIngressiDac1.TabIndex = 8;
            this.cbIngressiDac1.SelectedIndexChanged += new System.EventHandler(this.cbIdxChange);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 266);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "8";
            // 
            // cmdWrite
            // 
            this.cmdWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdWrite.Location = new System.Drawing.Point(911, 325);
            this.cmdWrite.Name = "cmdWrite";
            this.cmdWrite.Size = new System.Drawing.Size(85, 23);
            this.cmdWrite.TabIndex = 1;
            this.cmdWrite.Text = "Write";
            this.cmdWrite.UseVisualStyleBackColor = true;
            this.cmdWrite.Click += new System.EventHandler(this.cmdWrite_Click);
            // 
            // cmdRead
            // 
            this.cmdRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRead.Location = new System.Drawing.Point(1002, 325);
            this.cmdRead.Name = "cmdRead";
            this.cmdRead.Size = new System.Drawing.Size(85, 23);
            this.cmdRead.TabIndex = 0;
            this.cmdRead.Text = "Read";
            this.cmdRead.UseVisualStyleBackColor = true;
            this.cmdRead.Click += new System.EventHandler(this.cmdRead_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 239);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 185);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "1";
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1111, 24);
            this.msMain.TabIndex = 1;
            this.msMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(113, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // cmdSettings
            // 
            this.cmdSettings.Location = new System.Drawing.Point(839, 387);
            this.cmdSettings.Name = "cmdSettings";
            this.cmdSettings.Size = new System.Drawing.Size(85, 22);
            this.cmdSettings.TabIndex = 2;
            this.cmdSettings.Text = "Settings";
            this.cmdSettings.UseVisualStyleBackColor = true;
            this.cmdSettings.Click += new System.EventHandler(this.cmdSettings_Click);
            // 
            // pbLeggiScrivi
            // 
            this.pbLeggiScrivi.Location = new System.Drawing.Point(12, 387);
            this.pbLeggiScrivi.Maximum = 102;
            this.pbLeggiScrivi.Name = "pbLeggiScrivi";
            this.pbLeggiScrivi.Size = new System.Drawing.Size(821, 22);
            this.pbLeggiScrivi.TabIndex = 3;
            this.pbLeggiScrivi.Visible = false;
            // 
            // cmdConnetti
            // 
            this.cmdConnetti.Location = new System.Drawing.Point(929, 387);
            this.cmdConnetti.Name = "cmdConnetti";
            this.cmdConnetti.Size = new System.Drawing.Size(85, 22);
            this.cmdConnetti.TabIndex = 4;
            this.cmdConnetti.Text = "Connetti";
            this.cmdConnetti.UseVisualStyleBackColor = true;
            this.cmdConnetti.Click += new System.EventHandler(this.cmdConnetti_Click);
            // 
            // cmdDisconnetti
            // 
            this.cmdDisconnetti.Enabled = false;
            this.cmdDisconnetti.Location = new System.Drawing.Point(1020, 387);
            this.cmdDisconnetti.Name = "cmdDisconnetti";
            this.cmdDisconnetti.Size = new System.Drawing.Size(85, 22);
            this.cmdDisconnetti.TabIndex = 5;
            this.cmdDisconnetti.Text = "Disconnetti";
            this.cmdDisconnetti.UseVisualStyleBackColor = true;
            this.cmdDisconnetti.Click += new System.EventHandler(this.cmdDisconnetti_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1111, 418);
            this.Controls.Add(this.cmdDisconnetti);
            this.Controls.Add(this.cmdConnetti);
            this.Controls.Add(this.pbLeggiScrivi);
            this.Controls.Add(this.cmdSettings);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.Text = "Configuratore Taldenia Vs. 3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
