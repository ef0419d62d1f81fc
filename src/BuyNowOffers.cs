using System;
using System.Drawing;
using System.Windows.Forms;

namespace zalroTec
{
	/// <summary>
	/// The purchase offer that the Demo edition shows in place of removing duplicate items.
	/// </summary>
	public class BuyNowOffers : Form
	{
		public vsoftware_comman_api.Product pd { get; set; }
		public BuyNowOffers()
		{
			Label label1 = new Label();
			label1.Dock = DockStyle.Fill;
			label1.TextAlign = ContentAlignment.MiddleCenter;
			label1.Text = "The demo version does not remove duplicate items. Please buy the full version to remove them.";
			Controls.Add(label1);
			ClientSize = new Size(360, 120);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Load += BuyNowOffers_Load;
		}

		private void BuyNowOffers_Load(object sender, EventArgs e)
		{
			Text = pd.pd_title;
		}
	}
}
