using Corel.Interop.CorelDRAW;

namespace SELDANOR.Classes
{
	public delegate void ScriptCorelWindowActivateHandler(Document doc, Window window);

	public delegate void ScriptCorelWindowDeActivateHandler();

	/// <summary>
	/// The editor's application as a script window holds it: passes on the editor's window
	/// activation events while it is attached.
	/// </summary>
	public class ScriptCorel
	{
		public ScriptCorel(Application application)
		{
			Application = application;
			Application.WindowActivate += OnWindowActivate;
			Application.WindowDeactivate += OnWindowDeactivate;
		}

		public Application Application { get; private set; }

		public event ScriptCorelWindowActivateHandler WindowActivate;

		public event ScriptCorelWindowDeActivateHandler WindowDeActivate;

		/// <summary>
		/// Stops passing on the editor's events.
		/// </summary>
		public void Detach()
		{
			Application.WindowActivate -= OnWindowActivate;
			Application.WindowDeactivate -= OnWindowDeactivate;
		}

		private void OnWindowActivate(Document doc, Window window)
		{
			var handler = WindowActivate;
			if (handler != null)
				handler(doc, window);
		}

		private void OnWindowDeactivate(Document doc, Window window)
		{
			var handler = WindowDeActivate;
			if (handler != null)
				handler();
		}
	}
}
