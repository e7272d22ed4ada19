using System.Windows.Forms;

namespace CompactPumpe
{
    /// <summary>
    /// Service password dialog. It only collects the text; Form1 checks it after OK.
    /// </summary>
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the password box and gives it the focus.
        /// </summary>
        public void init()
        {
            txtEditServicePassword.Text = "";
            ActiveControl = txtEditServicePassword;
        }
    }
}
