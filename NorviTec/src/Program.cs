using System;
using System.Windows.Forms;

namespace NorviTec
{
	static class Program
	{
		/// <summary>
		/// Vstupní bod aplikace. The first command-line argument, if any, is a document to open.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			AppStartup.Run();

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainF(args.Length > 0 ? args[0] : null));
		}
	}
}
