/*
 * Fixed-size dialog with the program's title; its single OK button both accepts and cancels.
 */
using System;
using System.Windows.Forms;

namespace ModbConfigurator
{
    public partial class frmAbout : Form
    {
        //-------------------------------------------------------------------------------
        public frmAbout()
        {
            InitializeComponent();
        }
    }
}
