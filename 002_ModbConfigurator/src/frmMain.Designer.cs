using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ModbConfigurator {
    partial class frmMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DataGridView gridData;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuLoadConfig;
        private Button btnStart;
        private TextBox txtDevAddress;
        private ToolStripMenuItem mnuCommunication;
        private ToolStripMenuItem mnuCommOpen;
        private ToolStripMenuItem mnuCommClose;
        private ContextMenuStrip cmnuData;
        private ToolStripMenuItem cmnuDataWrite;
        private ToolStripMenuItem cmnuDataRead;
        private Label label1;
        private ToolStripMenuItem mnuAbout;
        private ProgressBar barAlignment;
        private ToolStripMenuItem mnuEnableLog;
        private CheckBox chkCyclicUpdate;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewCheckBoxColumn colHEX;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewCheckBoxColumn colAsyncRead;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuEnableAsyncRead;
        private Label label2;
        private Label lblActualRegister;
        private ToolStripMenuItem timeoutToolStripMenuItem;
        private ToolStripTextBox mnuAsyncReadTO;
        private ToolStripMenuItem mnuPollDelay;
        private ToolStripTextBox mnuPollTO;
        private ToolStripMenuItem mnuReadTimeout;
        private ToolStripTextBox mnuReadTO;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuCommOpenRTU;
        private ToolStripMenuItem mnuCommOpenTCP;
        private Label lblErrorCounter;
        private Label label3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.gridData = new System.Windows.Forms.DataGridView();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHEX = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAsyncRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmnuData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuDataWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuDataRead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEnableLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommOpenRTU = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommOpenTCP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPollDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPollTO = new System.Windows.Forms.ToolStripTextBox();
            this.mnuReadTimeout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadTO = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEnableAsyncRead = new System.Windows.Forms.ToolStripMenuItem();
            this.timeoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAsyncReadTO = new System.Windows.Forms.ToolStripTextBox();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStart = new System.Windows.Forms.Button();
            this.txtDevAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.barAlignment = new System.Windows.Forms.ProgressBar();
            this.chkCyclicUpdate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblActualRegister = new System.Windows.Forms.Label();
            this.lblErrorCounter = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            this.cmnuData.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.AllowUserToAddRows = false;
            this.gridData.AllowUserToDeleteRows = false;
            this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridData.ColumnHeadersHeight = 30;
            this.gridData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAddress,
            this.colName,
            this.colValue,
            this.colHEX,
            this.colDescription,
            this.colAsyncRead});
            this.gridData.ContextMenuStrip = this.cmnuData;
            this.gridData.Location = new System.Drawing.Point(12, 120);
            this.gridData.MultiSelect = false;
            this.gridData.Name = "gridData";
            this.gridData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridData.Size = new System.Drawing.Size(895, 332);
            this.gridData.TabIndex = 0;
            this.gridData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridData_CellValueChanged);
            this.gridData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridData_CellDoubleClick);
            this.gridData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridData_ColumnHeaderMouseClick);
            this.gridData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridData_CellContentClick);
            // 
            // colAddress
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colAddress.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAddress.Frozen = true;
            this.colAddress.HeaderText = "Indirizzo";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colName.FillWeight = 200F;
            this.colName.Frozen = true;
            this.colName.HeaderText = "Nome";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 200;
            // 
            // colValue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.colValue.Frozen = true;
            this.colValue.HeaderText = "Valore";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colHEX
            // 
            this.colHEX.Frozen = true;
            this.colHEX.HeaderText = "HEX";
            this.colHEX.Name = "colHEX";
            this.colHEX.Width = 50;
            // 
            // colDescription
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colDescription.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDescription.FillWeight = 300F;
            this.colDescription.Frozen = true;
            this.colDescription.HeaderText = "Descrizione";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Width = 300;
            // 
            // colAsyncRead
            // 
            this.colAsyncRead.Frozen = true;
            this.colAsyncRead.HeaderText = "Aggiorna";
            this.colAsyncRead.Name = "colAsyncRead";
            // 
            // cmnuData
            // 
            this.cmnuData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuDataWrite,
            this.cmnuDataRead});
            this.cmnuData.Name = "cmnuData";
            this.cmnuData.Size = new System.Drawing.Size(111, 48);
            // 
            // cmnuDataWrite
            // 
            this.cmnuDataWrite.Name = "cmnuDataWrite";
            this.cmnuDataWrite.Size = new System.Drawing.Size(110, 22);
            this.cmnuDataWrite.Text = "Scrivi";
            this.cmnuDataWrite.Click += new System.EventHandler(this.cmnuDataWrite_Click);
            // 
            // cmnuDataRead
            // 
            this.cmnuDataRead.Name = "cmnuDataRead";
            this.cmnuDataRead.Size = new System.Drawing.Size(110, 22);
            this.cmnuDataRead.Text = "Leggi";
            this.cmnuDataRead.Click += new System.EventHandler(this.cmnuDataRead_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuCommunication,
            this.mnuAbout});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(919, 24);
            this.mnuMain.TabIndex = 1;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoadConfig,
            this.toolStripSeparator1,
            this.mnuEnableLog});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuLoadConfig
            // 
            this.mnuLoadConfig.Name = "mnuLoadConfig";
            this.mnuLoadConfig.Size = new System.Drawing.Size(202, 22);
            this.mnuLoadConfig.Text = "Carica Configurazione...";
            this.mnuLoadConfig.Click += new System.EventHandler(this.mnuLoadConfig_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // mnuEnableLog
            // 
            this.mnuEnableLog.CheckOnClick = true;
            this.mnuEnableLog.Name = "mnuEnableLog";
            this.mnuEnableLog.Size = new System.Drawing.Size(202, 22);
            this.mnuEnableLog.Text = "Attivazione Logger";
            this.mnuEnableLog.CheckedChanged += new System.EventHandler(this.mnuEnableLog_CheckedChanged);
            // 
            // mnuCommunication
            // 
            this.mnuCommunication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCommOpen,
            this.mnuCommClose,
            this.toolStripSeparator2,
            this.mnuPollDelay,
            this.mnuReadTimeout,
            this.toolStripSeparator3,
            this.mnuEnableAsyncRead});
            this.mnuCommunication.Name = "mnuCommunication";
            this.mnuCommunication.Size = new System.Drawing.Size(90, 20);
            this.mnuCommunication.Text = "Comunicazione";
            // 
            // mnuCommOpen
            // 
            this.mnuCommOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCommOpenRTU,
            this.mnuCommOpenTCP});
            this.mnuCommOpen.Name = "mnuCommOpen";
            this.mnuCommOpen.Size = new System.Drawing.Size(244, 22);
            this.mnuCommOpen.Text = "Apri";
            this.mnuCommOpen.Click += new System.EventHandler(this.mnuCommOpen_Click);
            // 
            // mnuCommOpenRTU
            // 
            this.mnuCommOpenRTU.Name = "mnuCommOpenRTU";
            this.mnuCommOpenRTU.Size = new System.Drawing.Size(105, 22);
            this.mnuCommOpenRTU.Text = "RTU";
            this.mnuCommOpenRTU.Click += new System.EventHandler(this.mnuCommOpenRTU_Click);
            // 
            // mnuCommOpenTCP
            // 
            this.mnuCommOpenTCP.Name = "mnuCommOpenTCP";
            this.mnuCommOpenTCP.Size = new System.Drawing.Size(105, 22);
            this.mnuCommOpenTCP.Text = "TCP";
            this.mnuCommOpenTCP.Click += new System.EventHandler(this.mnuCommOpenTCP_Click);
            // 
            // mnuCommClose
            // 
            this.mnuCommClose.Enabled = false;
            this.mnuCommClose.Name = "mnuCommClose";
            this.mnuCommClose.Size = new System.Drawing.Size(244, 22);
            this.mnuCommClose.Text = "Chiudi";
            this.mnuCommClose.Click += new System.EventHandler(this.mnuCommClose_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(241, 6);
            // 
            // mnuPollDelay
            // 
            this.mnuPollDelay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPollTO});
            this.mnuPollDelay.Name = "mnuPollDelay";
            this.mnuPollDelay.Size = new System.Drawing.Size(244, 22);
            this.mnuPollDelay.Text = "Imposta Poll Delay";
            // 
            // mnuPollTO
            // 
            this.mnuPollTO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mnuPollTO.Name = "mnuPollTO";
            this.mnuPollTO.Size = new System.Drawing.Size(100, 21);
            this.mnuPollTO.Text = "100";
            this.mnuPollTO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ToolStripCheckValue);
            this.mnuPollTO.TextChanged += new System.EventHandler(this.mnuPollTO_TextChanged);
            // 
            // mnuReadTimeout
            // 
            this.mnuReadTimeout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReadTO});
            this.mnuReadTimeout.Name = "mnuReadTimeout";
            this.mnuReadTimeout.Size = new System.Drawing.Size(244, 22);
            this.mnuReadTimeout.Text = "Imposta Timeout Attesa Risposta";
            // 
            // mnuReadTO
            // 
            this.mnuReadTO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mnuReadTO.Name = "mnuReadTO";
            this.mnuReadTO.Size = new System.Drawing.Size(100, 21);
            this.mnuReadTO.Text = "1000";
            this.mnuReadTO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ToolStripCheckValue);
            this.mnuReadTO.TextChanged += new System.EventHandler(this.mnuReadTO_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(241, 6);
            // 
            // mnuEnableAsyncRead
            // 
            this.mnuEnableAsyncRead.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeoutToolStripMenuItem});
            this.mnuEnableAsyncRead.Name = "mnuEnableAsyncRead";
            this.mnuEnableAsyncRead.Size = new System.Drawing.Size(244, 22);
            this.mnuEnableAsyncRead.Text = "Abilita Lettura Continua";
            this.mnuEnableAsyncRead.Click += new System.EventHandler(this.mnuEnableAsyncRead_Click);
            // 
            // timeoutToolStripMenuItem
            // 
            this.timeoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAsyncReadTO});
            this.timeoutToolStripMenuItem.Name = "timeoutToolStripMenuItem";
            this.timeoutToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.timeoutToolStripMenuItem.Text = "Timeout Lettura";
            // 
            // mnuAsyncReadTO
            // 
            this.mnuAsyncReadTO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mnuAsyncReadTO.Name = "mnuAsyncReadTO";
            this.mnuAsyncReadTO.Size = new System.Drawing.Size(100, 21);
            this.mnuAsyncReadTO.Text = "1000";
            this.mnuAsyncReadTO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ToolStripCheckValue);
            this.mnuAsyncReadTO.TextChanged += new System.EventHandler(this.mnuAsyncReadTO_TextChanged);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(48, 20);
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // btnStart
            // 
            this.btnStart.Enabled = false;
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.btnStart.Location = new System.Drawing.Point(12, 83);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(141, 31);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Aggiorna";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // txtDevAddress
            // 
            this.txtDevAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtDevAddress.Location = new System.Drawing.Point(15, 53);
            this.txtDevAddress.Name = "txtDevAddress";
            this.txtDevAddress.Size = new System.Drawing.Size(138, 24);
            this.txtDevAddress.TabIndex = 3;
            this.txtDevAddress.Text = "1";
            this.txtDevAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDevAddress.TextChanged += new System.EventHandler(this.txtDevAddress_TextChanged);
            this.txtDevAddress.KeyPress += new KeyPressEventHandler(this.CheckValue);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Indirizzo dispositivo:";
            // 
            // barAlignment
            // 
            this.barAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barAlignment.Location = new System.Drawing.Point(159, 83);
            this.barAlignment.Maximum = 10000;
            this.barAlignment.Name = "barAlignment";
            this.barAlignment.Size = new System.Drawing.Size(748, 31);
            this.barAlignment.Step = 1;
            this.barAlignment.TabIndex = 5;
            // 
            // chkCyclicUpdate
            // 
            this.chkCyclicUpdate.AutoSize = true;
            this.chkCyclicUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.chkCyclicUpdate.Location = new System.Drawing.Point(180, 88);
            this.chkCyclicUpdate.Name = "chkCyclicUpdate";
            this.chkCyclicUpdate.Size = new System.Drawing.Size(173, 22);
            this.chkCyclicUpdate.TabIndex = 6;
            this.chkCyclicUpdate.Text = "Aggiornamento ciclico";
            this.chkCyclicUpdate.UseVisualStyleBackColor = true;
            this.chkCyclicUpdate.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(177, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 18);
            this.label2.TabIndex = 7;
            this.label2.Text = "Ultimo registro letto:";
            // 
            // lblActualRegister
            // 
            this.lblActualRegister.AutoSize = true;
            this.lblActualRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualRegister.Location = new System.Drawing.Point(324, 33);
            this.lblActualRegister.Name = "lblActualRegister";
            this.lblActualRegister.Size = new System.Drawing.Size(0, 18);
            this.lblActualRegister.TabIndex = 8;
            // 
            // lblErrorCounter
            // 
            this.lblErrorCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lblErrorCounter.Location = new System.Drawing.Point(324, 56);
            this.lblErrorCounter.Name = "lblErrorCounter";
            this.lblErrorCounter.Size = new System.Drawing.Size(83, 21);
            this.lblErrorCounter.TabIndex = 9;
            this.lblErrorCounter.Text = "         ";
            this.lblErrorCounter.Click += new System.EventHandler(this.lblErrorCounter_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(269, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 18);
            this.label3.TabIndex = 10;
            this.label3.Text = "Errori:";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 459);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblErrorCounter);
            this.Controls.Add(this.lblActualRegister);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkCyclicUpdate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDevAddress);
            this.Controls.Add(this.barAlignment);
            this.Controls.Add(this.gridData);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuratore Modbus";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.cmnuData.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void UpdateGrid() {
            int r = 0;
            DataGridViewRow gridRow;
            ModbRegister reg;
            string tmp = "";
            gridData.Rows.Clear();

            // Per controllo avanzamento
            int count = 0;
            for(int i = 0; i < mArrayRequests.Count; i++) {
                reg = (ModbRegister)(mArrayRequests[i]);

                // Aggiungo la riga al Data Grid
                r = gridData.Rows.Add();

                // Configuro lo stile delle celle
                gridRow = gridData.Rows[r];
                reg.mGridRow = r;
                tmp = "0x" + reg.mAddress.ToString("X4");
                gridRow.Cells[0].Value = tmp;
                gridRow.Cells[1].Value = reg.mName;
                gridRow.Cells[3].Value = false;
                UpdateDisplayValue(reg, true);
                gridRow.Cells[4].Value = reg.mDescription;
                gridRow.Cells[5].Value = false;
                gridRow.Tag = reg;

                // Per le righe che hanno separatori cambio stile con sfondo
                // a tinte rosse per avvisare dell'anormalita della riga
                if (reg.mIsSeparator) {
                    gridRow.Cells[0].Value = "-";
                    gridRow.Cells[1].Value = "-";
                    gridRow.Cells[2].Value = "-";
                    gridRow.Cells[3].Value = false;
                    gridRow.Cells[3].ReadOnly = true;
                    gridRow.Cells[4].Value = "-";
                    gridRow.Cells[5].ReadOnly = true;
                    gridRow.DefaultCellStyle.BackColor = Color.Red;
                }
                else {
                    count++;
                }
            }

            gridData.Refresh();
            barAlignment.Value = 0;

            if (count > 0) {
                barAlignment.Step = barAlignment.Maximum / count;
            }
        }

        private void frmMain_Load(object sender, EventArgs e) {
            Registration.Init("ModbusConfigurator", Application.StartupPath, "");
            Logger.Open();
            UpdateGrid();

            // Faccio partire il thread di comunicazione
            mCommThread = new Thread(this.ThreadFunction);
            mCommThread.Start();

            UpdateLabel("Nessuno");
        }

        private void mnuLoadConfig_Click(object sender, EventArgs e) {
            OpenFileDialog o = new OpenFileDialog();

            o.InitialDirectory = Application.StartupPath;
            o.Filter = "Configurazione (*.csv)|*.csv";
            o.FilterIndex = 2;
            o.RestoreDirectory = true;

            CSV csv = new CSV();

            if (o.ShowDialog() == DialogResult.OK) {
                lock (mCommLock) {
                    // Disabilito la visualizzazione dei dati mentre carico
                    lock (mCommLock) {
                        mEnableAsync = false;
                        mnuEnableAsyncRead.Checked = false;
                        mRequests.Clear();
                        mArrayRequests.Clear();
                        gridData.Rows.Clear();
                        mCommands.Clear();
                    }

                    if (!csv.LoadRegisters(o.FileName, ref mRequests, ref mArrayRequests)) {
                        MessageBox.Show("Impossibile caricare il file di configurazione", "Errore Importazione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        UpdateGrid();
                }
            }
        }

        void EnableComponents(bool enabled) {
            // Controllo perche' la funzione e' invocata di continuo
            if (this.InvokeRequired) {
                EnableComponentsDelegate del = new EnableComponentsDelegate(EnableComponents);
                this.Invoke(del, enabled);
                return;
            }

            btnStart.Enabled = enabled;
            gridData.Enabled = enabled;
            txtDevAddress.Enabled = enabled;
            mnuCommunication.Enabled = enabled;
            mnuAbout.Enabled = enabled;
            mnuFile.Enabled = enabled;
            mnuPollDelay.Enabled = enabled;
            mnuReadTimeout.Enabled = enabled;

            if (enabled)
                UpdateLabel("Nessuno");
        }

        private void btnStart_Click(object sender, EventArgs e) {
            barAlignment.Value = 0;
            EnableComponents(false);

            lock(mCommLock){
                // Copio il registro cosi' posso modificarlo senza avere problemi con il reload della configurazione
                ModbRegister reg, newReg = null;
                for (int i = 0; i < gridData.Rows.Count; i++)  {
                    reg = (ModbRegister)(gridData.Rows[i].Tag);

                    if (!reg.mIsSeparator) {
                        newReg = new ModbRegister();
                        newReg.Copy(reg);
                        newReg.mIsUpdate = true;
                        mCommands.Insert(mCommands.Count, newReg);
                    }
                }
            }

            Logger.Add("");
            Logger.Add("Avvio Aggiornamento");
        }

        private void mnuCommOpen_Click(object sender, EventArgs e) {
        }

        private void mnuCommClose_Click(object sender, EventArgs e) {
            lock (mCommLock) {
                if (!mTCPConnection) {
                    serModb.Close();
                }
                else {
                    mTCPChannel.Close();
                }
            }
            mnuCommOpen.Enabled = true;
            mnuCommClose.Enabled = false;
            btnStart.Enabled = false;
            mnuReadTimeout.Enabled = true;
            mnuPollDelay.Enabled = true;
        }

        private void gridData_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            WriteData(e.RowIndex);
        }

        private void cmnuDataWrite_Click(object sender, EventArgs e) {
            if (gridData.SelectedRows.Count == 1) {
                WriteData(gridData.SelectedRows[0].Index);
            }
        }

        private void cmnuDataRead_Click(object sender, EventArgs e) {
            bool portOpen = false;
            if (!mTCPConnection)
                portOpen = serModb.IsOpen;
            else
                portOpen = mTCPChannel.IsOpen();

            if (!portOpen)
                return;

            DataGridViewRow row;
            ModbRegister reg;
            ModbRegister newReg;

            lock (mCommLock) {
                // Lettura dal menu
                if (gridData.SelectedRows.Count == 1) {
                    row = gridData.SelectedRows[0];
                    if (row.Tag != null) {
                        lock (mCommLock) {
                            reg = (ModbRegister)(row.Tag);

                            if (reg.mIsSeparator) {
                                return;
                            }

                            newReg = new ModbRegister();
                            newReg.Copy(reg);
                            mCommands.Insert(mCommands.Count, newReg);
                        }
                    }
                }
            }
        }

        private void gridData_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            ModbRegister reg;

            lock (mCommLock) {
                if ((e.RowIndex != -1) && (e.ColumnIndex == 3)) {
                    if (gridData.Rows[e.RowIndex].Tag == null)
                        return;

                    reg = (ModbRegister)gridData.Rows[e.RowIndex].Tag;

                    UpdateDisplayValue(reg, true);
                }
            }
        }

        private void gridData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            int i = 0;
            DataGridViewCell c;
            bool toggle;

            lock (mCommLock) {
                // Cambio di formato
                if ((e.ColumnIndex == 3) && (gridData.Rows.Count > 0)) {
                    c = gridData.Rows[0].Cells[3];
                    toggle = (bool)c.Value;

                    for (i = 0; i < gridData.Rows.Count; i++) {
                        c = gridData.Rows[i].Cells[3];
                        if (!c.ReadOnly)
                            c.Value = !toggle;
                    }
                }

                // Aggiornamento continuo
                if ((e.ColumnIndex == 5) && (gridData.Rows.Count > 0)) {
                    c = gridData.Rows[0].Cells[5];
                    toggle = (bool)c.Value;

                    for (i = 0; i < gridData.Rows.Count; i++) {
                        c = gridData.Rows[i].Cells[5];
                        if (!c.ReadOnly)
                            c.Value = !toggle;
                    }
                }
            }
        }

        private void gridData_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if ((e.ColumnIndex == 3) || (e.ColumnIndex == 5)) {
                if (e.RowIndex != -1) {
                    gridData.EndEdit();
                }
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e) {
            frmAbout f = new frmAbout();

            f.ShowDialog();
            f.Dispose();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e) {
            lock (mCommLock) {
                mCommands.Clear();
                mEnableAsync = false;

                if (!mTCPConnection) {
                    if (serModb.IsOpen)
                        serModb.Close();
                }
                else {
                    mTCPChannel.Close();
                }
            }

            if (mCommThread.IsAlive)
                mCommThread.Abort();

            while ((mCommThread.ThreadState & (ThreadState.Stopped | ThreadState.Aborted)) == 0) {
                Thread.Sleep(10);
            }

            Logger.Close();
        }

        private void mnuEnableLog_CheckedChanged(object sender, EventArgs e) {
            Logger.mEnable = mnuEnableLog.Checked;
        }

        private void mnuEnableAsyncRead_Click(object sender, EventArgs e) {
            lock (mCommLock) {
                if (mnuEnableAsyncRead.Checked == true) {
                    bool portIsOpen = false;
                    if (!mTCPConnection)
                        portIsOpen = serModb.IsOpen;
                    else
                        portIsOpen = mTCPChannel.IsOpen();

                    if (portIsOpen) {
                        mnuCommOpen.Enabled = false;
                        mnuCommClose.Enabled = true;
                    }
                    else {
                        mnuCommOpen.Enabled = true;
                        mnuCommClose.Enabled = false;
                    }
                }
                else {
                    mnuCommOpen.Enabled = false;
                    mnuCommClose.Enabled = false;
                }

                mnuFile.Enabled = mnuEnableAsyncRead.Checked;
                mEnableAsync = !mnuEnableAsyncRead.Checked;
                mnuEnableAsyncRead.Checked = !mnuEnableAsyncRead.Checked;
            }
        }

        private void UpdateDisplayValue(ModbRegister reg, bool isOriginalReg) {
            if (this.InvokeRequired) {
                UpdateDisplayValueDelegate m = new UpdateDisplayValueDelegate(UpdateDisplayValue);
                this.Invoke(m, reg, isOriginalReg);
                return;
            }

            string val = "";
            DataGridViewRow r;
            ModbRegister tmpReg;
            double tmp = 0;

            lock (mCommLock) {
                // Se non ho l'indice dell'elemento nella griglia non posso fare niente
                if (reg.mGridRow == -1) {
                    return;
                }

                r = gridData.Rows[reg.mGridRow];

                if (!isOriginalReg) {
                    tmpReg = (ModbRegister)r.Tag;
                    tmpReg.Copy(reg);
                }

                // Verifico se devo stampare in esadecimale o meno
                if ((bool)(r.Cells[3].Value)) {
                    if (reg.mNrOfRegs == 4)
                        val = "0x" + reg.m64BitValue.ToString("X16");
                    else
                        val = "0x" + reg.mValue.ToString("X8");
                }
                else {
                    // Se e' un float lo stampo
                    if (reg.mDataType == 100) {
                        NumberFormatInfo _nf = CultureInfo.GetCultureInfo("it-IT").NumberFormat;
                        val = string.Format(_nf, "{0}", reg.mFloatValue);
                    }
                    else {
                        // Utilizzo la tabella delle maschere per stabilire se il dato e' signed o meno
                        if (reg.mNrOfRegs == 4) {
                            if (reg.mDecimalDigits > 0) {
                                // Gestione della stampa di numeri decimali
                                tmp = Convert.ToDouble(reg.m64BitValue) * (double)Math.Pow(10, reg.mDecimalDigits * -1);
                                NumberFormatInfo _nf = CultureInfo.GetCultureInfo("it-IT").NumberFormat;
                                val = string.Format(_nf, "{0:F" + reg.mDecimalDigits + "}", tmp);
                            }
                            else
                                val = Convert.ToString(reg.m64BitValue);
                        }
                        else {
                            if (reg.mDecimalDigits > 0) {
                                // Gestione della stampa di numeri decimali
                                tmp = 0;

                                if (reg.mSigned) {
                                    switch (reg.mNrOfRegs) {
                                        case 1:
                                            tmp = Convert.ToDouble((Int16)reg.mValue) * (double)Math.Pow(10, reg.mDecimalDigits * -1);
                                            break;
                                        case 2:
                                            tmp = Convert.ToDouble((Int32)reg.mValue) * (double)Math.Pow(10, reg.mDecimalDigits * -1);
                                            break;
                                    }
                                }
                                else
                                    tmp = Convert.ToDouble(reg.mValue) * (double)Math.Pow(10, reg.mDecimalDigits * -1);

                                NumberFormatInfo _nf = CultureInfo.GetCultureInfo("it-IT").NumberFormat;
                                val = string.Format(_nf, "{0:F" + reg.mDecimalDigits + "}", tmp);
                            }
                            else {
                                val = Convert.ToString(reg.mValue);
                                if (reg.mSigned) {
                                    switch (reg.mNrOfRegs) {
                                        case 1:
                                            val = Convert.ToString((Int16)reg.mValue);
                                            break;
                                        case 2:
                                            val = Convert.ToString((Int32)reg.mValue);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                r.Cells[2].Value = val;
            }
        }

        private void txtDevAddress_TextChanged(object sender, EventArgs e) {
            try {
                DevAddress = Convert.ToInt32(txtDevAddress.Text);
            }
            catch (Exception) {
                DevAddress = 1;
            }
        }

        private void UpdateBar(bool reset) {
            if (this.InvokeRequired) {
                UpdateBarDelegate ubd = new UpdateBarDelegate(UpdateBar);
                this.Invoke(ubd, reset);
                return;
            }

            if (!reset) {
                barAlignment.PerformStep();
                return;
            }

            barAlignment.Value = 0;
        }

        private void HandleError(int error, ModbRegister reg, string errMsg) {
            bool async = false;

            if (this.InvokeRequired) {
                HandleErrorDelegate he = new HandleErrorDelegate(HandleError);
                this.Invoke(he, error, reg, errMsg);
                return;
            }

            lock (mCommLock) {
                if ((mEnableAsync) || (reg.mIsUpdate))
                    async = true;
            }

            string msg = "Lettura Registro: 0x" + reg.mAddress.ToString("X8") + " (" + reg.mName + "). ";
            switch (error) {
                case 0: // Timeout
                    Logger.Add("Timeout");
                    Logger.Add("");

                    if (!async) {
                        MessageBox.Show("Nessuna risposta ricevuta nei tempi previsti", "Timeout", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else {
                        mAlarmsWindow.Alarms.Add(new CAlarm(msg + "Nessuna risposta ricevuta nei tempi previsti"));
                    }
                    break;
                case 1: // Errore di ricezione
                    Logger.Add("Errore ricezione: " + errMsg);
                    Logger.Add("");

                    if (!async) {
                        MessageBox.Show(errMsg, "Errore Ricezione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else {
                        mAlarmsWindow.Alarms.Add(new CAlarm(msg + "Errore ricezione: " + errMsg));
                    }
                    break;
                case 2: // Storm di errori di trasmissione TCP o porta seriale persa
                    MessageBox.Show(errMsg, "Errore TCP", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    lock (mCommLock) {
                        mnuEnableAsyncRead.Checked = false;
                        mEnableAsync = false;
                        mCommands.Clear();
                        EnableComponents(true);
                        barAlignment.Value = 0;
                    }

                    mnuCommClose_Click(null, null);
                    
                    break;
            }

            if (!async) {
                lock (mCommLock) {
                    mnuEnableAsyncRead.Checked = false;
                    mEnableAsync = false;
                    mCommands.Clear();
                    EnableComponents(true);
                    barAlignment.Value = 0;
                }

                DisplayErrorRegister(reg);
            }
            else {
                lblErrorCounter.Text = mAlarmsWindow.Alarms.Count.ToString();
            }
        }

        private void UpdateLabel(string msg) {
            if (this.InvokeRequired) {
                UpdateLabelDelegate ul = new UpdateLabelDelegate(UpdateLabel);
                this.Invoke(ul, msg);
                return;
            }

            lblActualRegister.Text = msg;
        }

        private int ActualRow {
            get {
                int retVal;
                lock (mCommLock) {
                    retVal = mActualRow;
                }
                return retVal;
            }
            set {
                lock (mCommLock) {
                    mActualRow = value;
                }
            }
        }

        private int AsyncReadTO {
            get {
                int retVal;
                lock (mCommLock) {
                    retVal = mAsyncReadTO;
                }
                return retVal;
            }
            set {
                lock (mCommLock) {
                    mAsyncReadTO = value;
                }
            }
        }

        private bool AsyncReadEndList {
            get {
                bool retVal;
                lock (mCommLock) {
                    retVal = mAsyncReadEndList;
                }
                return retVal;
            }
            set {
                lock (mCommLock) {
                    mAsyncReadEndList = value;
                }
            }
        }

        private int DevAddress {
            get {
                int retVal;
                lock (mCommLock) {
                    retVal = mDevAddress;
                }
                return retVal;
            }
            set {
                lock (mCommLock) {
                    mDevAddress = value;
                }
            }
        }

        private int ReadTO {
            get {
                int retVal;
                lock (mCommLock) {
                    retVal = mReadTO;
                }
                return retVal;
            }
            set {
                lock (mCommLock) {
                    mReadTO = value;
                }
            }
        }

        private int PollTO {
            get {
                int retVal;
                lock (mCommLock) {
                    retVal = mPollTO;
                }
                return retVal;
            }
            set {
                lock (mCommLock) {
                    mPollTO = value;
                }
            }
        }

        private void mnuAsyncReadTO_TextChanged(object sender, EventArgs e) {
            int val = 0;
            try {
                val = Convert.ToInt32(mnuAsyncReadTO.Text);
            }
            catch (Exception) {
                val = 0;
            }

            AsyncReadTO = val;
        }

        private void mnuPollTO_TextChanged(object sender, EventArgs e) {
            int val = 0;
            try {
                val = Convert.ToInt32(mnuPollTO.Text);
            }
            catch (Exception) {
                val = 0;
            }

            PollTO = val;
        }

        private void mnuReadTO_TextChanged(object sender, EventArgs e) {
            int val = 0;
            try {
                val = Convert.ToInt32(mnuReadTO.Text);
            }
            catch (Exception) {
                val = 0;
            }

            ReadTO = val;
        }

        private void mnuCommOpenTCP_Click(object sender, EventArgs e) {
            TCPPortConfig pc = new TCPPortConfig();
            try {
                lock(mCommLock){
                    pc.Port = mTCPChannel.Port;
                    pc.HostName = mTCPChannel.Host;
                }

                if (pc.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    Exception err;
                    lock (mCommLock) {
                        err = new Exception();
                        if (!mTCPChannel.Open(pc.HostName, pc.Port, ref err)) {
                            MessageBox.Show(err.Message, "Errore Connessione al server", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    mnuCommClose.Enabled = true;
                    mnuCommOpen.Enabled = false;
                    btnStart.Enabled = true;
                    mnuReadTimeout.Enabled = false;
                    mnuPollDelay.Enabled = false;
                    mTCPConnection = true;
                }
            }
            catch (Exception) {
            }
        }

        private void mnuCommOpenRTU_Click(object sender, EventArgs e) {
            frmPortConfig pc = new frmPortConfig();
            try {
                lock (mCommLock) {
                    pc.mBaudRate = serModb.BaudRate;
                    pc.mDataBits = serModb.DataBits;
                    pc.mPort = serModb.PortName;
                    pc.mStopBits = serModb.StopBits;
                    pc.mParity = serModb.Parity;
                }

                if (pc.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    lock (mCommLock) {
                        serModb.BaudRate = pc.mBaudRate;
                        serModb.DataBits = pc.mDataBits;
                        serModb.PortName = pc.mPort;
                        serModb.StopBits = pc.mStopBits;
                        serModb.Parity = pc.mParity;

                        serModb.Open();
                    }

                    mnuCommClose.Enabled = true;
                    mnuCommOpen.Enabled = false;
                    btnStart.Enabled = true;
                    mnuReadTimeout.Enabled = false;
                    mnuPollDelay.Enabled = false;
                    mTCPConnection = false;
                }
            }
            catch (Exception ex){
                MessageBox.Show(ex.Message, "Errore Apertura Porta Seriale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lblErrorCounter_Click(object sender, EventArgs e) {
            bool portOpen = false;
            if (mTCPConnection)
                portOpen = mTCPChannel.IsOpen();
            else
                portOpen = serModb.IsOpen;

            if (portOpen) {
                if (MessageBox.Show("Questa operazione fermerà il monitor. Procedere?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    if (mnuEnableAsyncRead.Checked)
                        mnuEnableAsyncRead_Click(null, null);
                    Thread.Sleep(READ_TIMEOUT);

                    mnuCommClose_Click(null, null);
                    Thread.Sleep(100);

                    mAlarmsWindow.ShowDialog();

                    lblErrorCounter.Text = mAlarmsWindow.Alarms.Count.ToString();
                }
            }
        }
    }
}
