/*
 * Shows a read-only list of alarm messages, each a CAlarm stamped with the time it was created.
 * The grid is bound to the public Alarms BindingList, so other code adds entries there and the
 * grid follows. The grid's two columns are built by hand in InitGrid right after the designer
 * controls exist. Closing the form empties the list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ModbConfigurator
{
    public class CAlarm
    {
        private DateTime _TimeStamp = DateTime.Now;
        private string _Message = "";

        public DateTime TimeStamp { get { return _TimeStamp; } set { _TimeStamp = value; } }
        public string Message { get { return _Message; } set { _Message = value; } }

        /// <summary>
        /// The timestamp is taken again here, so it records when this alarm was constructed.
        /// </summary>
        public CAlarm(string msg)
        {
            _TimeStamp = DateTime.Now;
            _Message = msg;
        }
    }

    public partial class AlarmsList : Form
    {
        /// <summary>
        /// Grid data source; entries added after the form is shown appear through the list's change
        /// notifications.
        /// </summary>
        public BindingList<CAlarm> Alarms = new BindingList<CAlarm>();

        //-------------------------------------------------------------------------------
        public AlarmsList()
        {
            InitializeComponent();
            InitGrid();
        }

        //-------------------------------------------------------------------------------
        private void InitGrid()
        {
            dataGridAlarms.Rows.Clear();
            dataGridAlarms.Columns.Clear();

            // With automatic columns off, only the two columns below appear, each bound to a
            // CAlarm property through DataPropertyName.
            dataGridAlarms.AutoGenerateColumns = false;

            dataGridAlarms.DataSource = Alarms;

            DataGridViewTextBoxColumn col = null;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TimeStamp";
            col.HeaderText = "Data/Ora";
            col.Width = 120;
            col.ReadOnly = true;
            col.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm:ss";
            dataGridAlarms.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Message";
            col.HeaderText = "Messaggio";
            col.Width = 400;
            col.ReadOnly = true;
            dataGridAlarms.Columns.Add(col);
        }

        private void AlarmsList_Load(object sender, EventArgs e)
        {
        }

        private void AlarmsList_FormClosing(object sender, FormClosingEventArgs e)
        {
            Alarms.Clear();
        }
    }
}
