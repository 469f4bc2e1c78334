using System;
using SELDANOR.Scripts;

namespace SELDANOR.Examples
{
	/// <summary>
	/// Plays the editor's part: RunScript.exe script document.... Creates the stand-in application,
	/// opens each document in it in order (the last one is active), starts the script's window and
	/// runs the message loop until the window closes, then saves each open document to its file,
	/// as the user does with File > Save.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: RunScript.exe <script> <document>... (the last document is active); scripts: " + String.Join(", ", ScriptStart.ScriptNames));
				return 2;
			}
			var corelApp = new Corel.Interop.CorelDRAW.Application();
			for (int i = 1; i < args.Length; i++)
				corelApp.OpenDocument(args[i]);
			var window = ScriptStart.Run(corelApp, args[0]);
			System.Windows.Forms.Application.Run(window);
			for (int i = 1; i <= corelApp.Documents.Count; i++)
				if (!String.IsNullOrEmpty(corelApp.Documents[i].FilePath))
					corelApp.Documents[i].Save();
			return 0;
		}
	}
}
