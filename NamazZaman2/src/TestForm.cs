/*
 * Shows a message in a window at a given screen position: the constructor splits the box's text
 * into X, Y and message, and Load moves the form to that point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Namaz_Zamanı2
{
    public partial class TestForm : Form
    {
        private int LocX;
        private int LocY;

        public TestForm(TextBox MesajAktar)
        {
            InitializeComponent();
            // Expects X*Y*text. Fewer than three parts, or a non-integer X or Y, throws here.
            string[] lines = MesajAktar.Text.Split(new char[] { '*' }, 3);
            LocX = Convert.ToInt32(lines[0]);
            LocY = Convert.ToInt32(lines[1]);
            // Any later '*' stays in the message, since the split stops at three parts.
            string yazilacakyazi = lines[2];

            Test_TXT.Text = yazilacakyazi;
        }
        private void TestForm_Load(object sender, EventArgs e)
        {
            this.Location = new Point(LocX, LocY);
            label1.Focus();
        }
    }
}
