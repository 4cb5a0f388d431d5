/*
 * Renders tool strips with a fixed look. When a strip is attached, Initialize hides its grip and
 * fixes its height at 44, and InitializeItem fixes each item's size and spacing. The paint
 * overrides draw a vertical gradient background and a double frame over the base drawing, using
 * closed rectangle paths built from the control's size. The background colors come from the
 * renderer's own color table, which the constructor creates.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomToolStripRenderer
{
	public class CustomRenderer : ToolStripProfessionalRenderer
	{
		private ProfessionalColorTable colorTable;

		public ProfessionalColorTable ColorTable
		{
			get { return this.colorTable; }
			set { this.colorTable = value; }
		}

		public CustomRenderer()
		{
			ColorTable = new CustomColorTable();
		}

		protected override void Initialize(ToolStrip toolStrip)
		{
			base.Initialize(toolStrip);

			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.Padding = new Padding(2, 2, 2, 2);
			// AutoSize is turned off so the height of 44 set next stays in place instead of being
			// worked out again from the items.
			toolStrip.AutoSize = false;
			toolStrip.Height = 44;
		}

		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBorder(e);
			// Drop-down menus keep only the base border; the gray outer frame and white inner
			// frame are drawn on all other strips.
			if (!(e.ToolStrip is ToolStripDropDownMenu))
			{
				//Rectangle outside
				using (GraphicsPath p = GetToolStripRectangle(e.ToolStrip))
				using (Pen outside = new Pen(Color.Gray))
				{
					e.Graphics.DrawPath(outside, p);
				}
				//Rectangle inside
				using (GraphicsPath p = GetToolStripInnerRectangle(e.ToolStrip))
				using (Pen inside = new Pen(Color.White))
				{
					e.Graphics.DrawPath(inside, p);
				}
			}
		}

		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBackground(e);
			//ToolStrip background - change the color
			using (LinearGradientBrush b = new LinearGradientBrush(e.ToolStrip.ClientRectangle,
				ColorTable.ToolStripContentPanelGradientBegin,
				ColorTable.ToolStripContentPanelGradientEnd, 90f))
			{
				// The 90-degree angle runs the gradient from its begin color at the top to its end
				// color at the bottom.
				e.Graphics.FillRectangle(b, e.ToolStrip.ClientRectangle);
			}
		}

		protected override void InitializeItem(ToolStripItem item)
		{
			base.InitializeItem(item);

			item.AutoSize = false;
			item.Margin = new Padding(1, 1, 1, 1);
			item.Padding = new Padding(1, 1, 1, 1);
		}

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			base.OnRenderButtonBackground(e);
		}

		private GraphicsPath GetToolStripRectangle(ToolStrip toolStrip)
		{
			// Width and height are cut by one so the pen's right and bottom edges stay inside the
			// control; a 100-wide strip gives x 0 to 99.
			return CreateRectangle(new Rectangle(0, 0, toolStrip.Width - 1, toolStrip.Height - 1));
		}

		private GraphicsPath GetToolStripItemRectangle(ToolStripItem toolStripItem)
		{
			return CreateRectangle(new Rectangle(0, 0, toolStripItem.Width - 1, toolStripItem.Height - 1));
		}

		private GraphicsPath GetToolStripInnerRectangle(ToolStrip toolStrip)
		{
			// One pixel inside the outer frame on every side; a 100-wide strip gives x 1 to 98.
			return CreateRectangle(new Rectangle(1, 1, toolStrip.Width - 3, toolStrip.Height - 3));
		}

		private static GraphicsPath CreateRectangle(Rectangle rectangle)
		{
			GraphicsPath p = new GraphicsPath();
			p.AddRectangle(rectangle);
			p.CloseFigure();
			return p;
		}
	}
}
