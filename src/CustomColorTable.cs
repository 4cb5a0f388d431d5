/*
 * Holds three colors in a table derived from the professional tool strip color table. They are set
 * to fixed values in the constructor, and each can be replaced through its property.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomToolStripRenderer
{
	internal class CustomColorTable : ProfessionalColorTable
	{
		private Color toolStripContentEnd;
		private Color menuToolBack;
		private Color toolStripBorder;

		public Color ToolStripContentEnd
		{
			get { return this.toolStripContentEnd; }
			set { this.toolStripContentEnd = value; }
		}

		public Color MenuToolBack
		{
			get { return this.menuToolBack; }
			set { this.menuToolBack = value; }
		}

		public Color ToolStripBorder
		{
			get { return this.toolStripBorder; }
			set { this.toolStripBorder = value; }
		}

		public CustomColorTable()
		{
			// Each value is given as red, green and blue from 0 to 255, and is fully opaque.
			ToolStripContentEnd = Color.FromArgb(164, 195, 235);
			MenuToolBack = Color.FromArgb(191, 219, 255);
			ToolStripBorder = Color.Gray;
		}
	}
}
