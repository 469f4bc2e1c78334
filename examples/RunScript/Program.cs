using System;
using SELDANOR.Scripts;

namespace SELDANOR.Examples
{
	/// <summary>
	/// Plays the editor's part: RunScript.exe script document. Creates the stand-in application,
	/// opens the document in it, starts the script's window and runs the message loop until the
	/// window closes.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: RunScript.exe <script> <document>; scripts: " + String.Join(", ", ScriptStart.ScriptNames));
				return 2;
			}
			var corelApp = new Corel.Interop.CorelDRAW.Application();
			corelApp.OpenDocument(args[1]);
			var window = ScriptStart.Run(corelApp, args[0]);
			System.Windows.Forms.Application.Run(window);
			return 0;
		}
	}
}
