/*
 * Builds a window with a toolbar holding three text buttons and a File menu whose Exit item closes
 * the window, then sets CustomRenderer as the shared renderer before running the message loop.
 */
using System;
using System.Windows.Forms;
using CustomToolStripRenderer;

namespace Example
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Form form = new Form();
			form.Text = "CustomRenderer example";

			ToolStrip toolStrip = new ToolStrip();
			toolStrip.Items.Add("New");
			toolStrip.Items.Add("Open");
			toolStrip.Items.Add("Save");
			form.Controls.Add(toolStrip);

			MenuStrip menuStrip = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("File");
			// The anonymous delegate captures the local form, so Exit closes the same window that
			// Application.Run is showing.
			file.DropDownItems.Add("Exit", null, delegate { form.Close(); });
			menuStrip.Items.Add(file);
			form.Controls.Add(menuStrip);
			form.MainMenuStrip = menuStrip;

			// Strips that keep the default ManagerRenderMode draw with this shared renderer, so
			// both strips use it.
			ToolStripManager.Renderer = new CustomRenderer();
			Application.Run(form);
		}
	}
}
