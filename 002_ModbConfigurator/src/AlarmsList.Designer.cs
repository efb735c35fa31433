namespace ModbConfigurator
{
    partial class AlarmsList
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dataGridAlarms = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAlarms)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridAlarms
            // 
            this.dataGridAlarms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridAlarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAlarms.Location = new System.Drawing.Point(12, 12);
            this.dataGridAlarms.Name = "dataGridAlarms";
            this.dataGridAlarms.ReadOnly = true;
            this.dataGridAlarms.Size = new System.Drawing.Size(663, 260);
            this.dataGridAlarms.TabIndex = 0;
            // 
            // AlarmsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 280);
            this.Controls.Add(this.dataGridAlarms);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmsList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lista Errori";
            this.Load += new System.EventHandler(this.AlarmsList_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlarmsList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAlarms)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridAlarms;
    }
}
