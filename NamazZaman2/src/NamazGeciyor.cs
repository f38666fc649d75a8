/*
 * Shows a topmost warning dialog. The caller sets UyariMesaji before showing it, Load copies it
 * into the label, and the button closes the form; passing "Cuma" to the constructor changes the
 * title.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
namespace Namaz_Zamanı2
{
	public partial class NamazGeciyor : Form
	{
		public string UyariMesaji = "---";
		public NamazGeciyor()
		{
			InitializeComponent();
			
		}
		void NamazGeciyor_Load(object sender, EventArgs e)
		{
			MesajLBL.Text = UyariMesaji;
		}
		public NamazGeciyor(string UyarilanVakit)
		{
			InitializeComponent();
			if (UyarilanVakit == "Cuma")
				this.Text = "Cuma vakti yaklaşıyor...";
		}
		void Anladim_BTN_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
