/*
 * Shows a fixed dialog with the application's product version and closes when its button is
 * clicked.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates version_label.
            version_label.Text = "版本 " + Application.ProductVersion;
        }

        private void ok_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
