using System;
using System.Windows.Forms;

namespace GBAFE_Tilesets {
	static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs the tileset viewer on this STA thread until its form closes.
			Application.Run(new TilesetViewerForm());
		}
	}
}
