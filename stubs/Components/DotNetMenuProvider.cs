// Plain stand-in for the menu-drawing component (DotNetWidgets.DotNetMenuProvider) that gave the
// main menu its owner-drawn look with icons. It takes the designer's settings and draws nothing,
// so the menus keep the system look.
using System.ComponentModel;
using System.Windows.Forms;

namespace DotNetWidgets
{
	public class DotNetMenuProvider : Component
	{
		public ImageList ImageList { get; set; }

		public Form OwnerForm { get; set; }

		public void SetDrawSpecial(MenuItem item, bool drawSpecial) { }

		public void SetImageIndex(MenuItem item, int imageIndex) { }
	}
}
