/*
 * xUnit tests that check CustomRenderer by drawing strips into bitmaps and reading back single
 * pixels or comparing whole images. They also check the padding, size and grip settings that its
 * setup hooks apply to a strip and an item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CustomToolStripRenderer
{
	public class CustomRendererTests
	{
		// Calls the protected setup as .NET Framework's ToolStrip does when a renderer is set.
		private class SetupRenderer : CustomRenderer
		{
			public void Setup(ToolStrip toolStrip) { Initialize(toolStrip); }
			public void Setup(ToolStripItem item) { InitializeItem(item); }
		}

		/// <summary>
		/// Red at the start and blue at the end let the background test tell the two ends of the
		/// gradient apart by colour channel.
		/// </summary>
		private class TwoColourTable : ProfessionalColorTable
		{
			public override Color ToolStripContentPanelGradientBegin { get { return Color.Red; } }
			public override Color ToolStripContentPanelGradientEnd { get { return Color.Blue; } }
		}

		/// <summary>
		/// Wraps a Graphics over a new bitmap the size of the strip and passes it to one renderer
		/// draw method. The Graphics is disposed before returning, and the caller owns the bitmap.
		/// </summary>
		private static Bitmap Draw(ToolStrip strip, Action<ToolStripRenderEventArgs> draw)
		{
			Bitmap bitmap = new Bitmap(strip.Width, strip.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				draw(new ToolStripRenderEventArgs(g, strip));
			}
			return bitmap;
		}

		[Fact]
		public void StripGetsGrayOuterAndWhiteInnerFrame()
		{
			ToolStrip strip = new ToolStrip();
			strip.Renderer = new CustomRenderer();
			strip.Width = 100;
			int w = strip.Width, h = strip.Height;
			Bitmap bitmap = new Bitmap(w, h);
			strip.DrawToBitmap(bitmap, new Rectangle(0, 0, w, h));
			Func<int, int, int> at = (x, y) => bitmap.GetPixel(x, y).ToArgb();
			int gray = Color.Gray.ToArgb(), white = Color.White.ToArgb();

			// The outermost pixel on the left, right and bottom edges must be gray, and the pixel
			// one step in must be white. The top edge is not checked.
			Assert.Equal(gray, at(0, h / 2));
			Assert.Equal(gray, at(w - 1, h / 2));
			Assert.Equal(gray, at(w / 2, h - 1));
			Assert.Equal(white, at(1, h / 2));
			Assert.Equal(white, at(w - 2, h / 2));
			Assert.Equal(white, at(w / 2, h - 2));
		}

		[Fact]
		public void BackgroundRunsFromGradientBeginToEnd()
		{
			CustomRenderer renderer = new CustomRenderer();
			renderer.ColorTable = new TwoColourTable();
			ToolStrip strip = new ToolStrip();
			Bitmap bitmap = Draw(strip, renderer.DrawToolStripBackground);

			// The loose thresholds allow for blending, since the first and last rows are not
			// exactly the begin and end colours.
			Color top = bitmap.GetPixel(10, 0), bottom = bitmap.GetPixel(10, strip.Height - 1);
			Assert.True(top.R > 200 && top.B < 55, "top " + top);
			Assert.True(bottom.B > 200 && bottom.R < 55, "bottom " + bottom);
		}

		[Fact]
		public void DropDownMenuGetsOnlyTheBaseBorder()
		{
			ToolStripDropDownMenu menu = new ToolStripDropDownMenu();
			menu.Items.Add("Exit");
			// Both renderers draw the same menu, and every pixel must match, so CustomRenderer
			// adds nothing to a drop-down border.
			Bitmap plain = Draw(menu, new ToolStripProfessionalRenderer().DrawToolStripBorder);
			Bitmap custom = Draw(menu, new CustomRenderer().DrawToolStripBorder);

			for (int y = 0; y < menu.Height; y++)
			{
				for (int x = 0; x < menu.Width; x++)
				{
					Assert.Equal(plain.GetPixel(x, y), custom.GetPixel(x, y));
				}
			}
		}

		[Fact]
		public void InitializeFixesTheStrip()
		{
			ToolStrip strip = new ToolStrip();
			new SetupRenderer().Setup(strip);
			// Layout runs before the assertions so the height read below comes from the layout
			// pass after setup.
			strip.PerformLayout();

			Assert.Equal(ToolStripGripStyle.Hidden, strip.GripStyle);
			Assert.Equal(new Padding(2), strip.Padding);
			Assert.False(strip.AutoSize);
			Assert.Equal(44, strip.Height);
		}

		[Fact]
		public void InitializeItemFixesTheItem()
		{
			ToolStripButton item = new ToolStripButton("New");
			new SetupRenderer().Setup(item);

			Assert.False(item.AutoSize);
			Assert.Equal(new Padding(1), item.Margin);
			Assert.Equal(new Padding(1), item.Padding);
		}
	}
}
