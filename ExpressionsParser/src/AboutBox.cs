/*
 * A fixed-size About dialog whose OK button, also its accept button, closes it.
 */
using System;
using System.Windows.Forms;

namespace ExpressionsParser
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
        }

        private void m_OkButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
