using System.Drawing;
using System.Windows.Forms;

namespace Alviro.HilfeCenter.Controls.SupportTickets {
	/// <summary>
	/// One entry of the status legend: a colour swatch and its label.
	/// </summary>
	public partial class LegendItem : UserControl {
		public LegendItem() {
			InitializeComponent();
		}

		public Color ItemColor {
			get { return pColor.BackColor; }
			set { pColor.BackColor = value; }
		}

		public string ItemText {
			get { return lblText.Text; }
			set { lblText.Text = value; }
		}
	}
}
