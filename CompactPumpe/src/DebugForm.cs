/*
 * Debug window that keeps the communication object it was given; its Read button sends one frame
 * whose number is parsed from a hidden text box.
 */
using System;
using System.Windows.Forms;

namespace CompactPumpe
{
    public partial class DebugForm : Form
    {
        Communication.Communication comm;

        public DebugForm(Communication.Communication comm)
        {
            InitializeComponent();
            this.comm = comm;
        }

        private void btnReadData_Click(object sender, EventArgs e)
        {
            comm.SendFrame(Convert.ToInt32(txtDataType.Text),false);
        }
    }
}
