/*
 * Starts the editor: enables visual styles, selects GDI text rendering for controls, then runs a
 * new MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace CharaEdit40
{
	static class Program
	{
		//--------------------------------------------------------------
		// アプリケーションのエントリ ポイント
		//--------------------------------------------------------------
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
