using System;
using System.IO;
using System.Windows.Forms;
using SELDANOR.Common;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Controls
{
	/// <summary>
	/// The open jobs. New writes a new job file and raises ProjectCreated with its path, Open adds
	/// a job file, Close takes the selected job out and raises ProjectClosed. A job just added
	/// waits in ItemToSelect while it is being selected.
	/// </summary>
	public class LayoutProductsControl : UserControl
	{
		private readonly ListBox jobs = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

		public event EventHandler<ProjectCreatedEventArgs> ProjectCreated;
		public event EventHandler ProjectClosed;
		public event EventHandler CountChanged;
		public event EventHandler SelectedProjectChanged;

		public LayoutProductsControl()
		{
			var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
			strip.Items.Add(new ToolStripButton("New", null, (s, e) => CreateJob()));
			strip.Items.Add(new ToolStripButton("Open", null, (s, e) => OpenJob()));
			strip.Items.Add(new ToolStripButton("Close", null, (s, e) => CloseJob()));
			jobs.SelectedIndexChanged += (s, e) => Raise(SelectedProjectChanged);
			Controls.Add(jobs);
			Controls.Add(strip);
		}

		public int Count
		{
			get { return jobs.Items.Count; }
		}

		public int SelectedIndex
		{
			get { return jobs.SelectedIndex; }
			set { jobs.SelectedIndex = value; }
		}

		public object SelectedProject
		{
			get { return jobs.SelectedItem; }
		}

		/// <summary>
		/// The job just added, until it has been selected.
		/// </summary>
		public object ItemToSelect { get; private set; }

		/// <summary>
		/// Adds the job in the file and selects it.
		/// </summary>
		private LayoutProject AddJob(string path)
		{
			var job = new LayoutProject(path);
			ItemToSelect = job;
			jobs.Items.Add(job);
			Raise(CountChanged);
			jobs.SelectedItem = job;
			ItemToSelect = null;
			return job;
		}

		private void CreateJob()
		{
			var job = new LayoutProject();
			var path = Path.Combine(job.ProjectFolderParent, job.ProjectKindPrefix + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + LayoutProject.ProjectsExtension);
			new LayoutProject(path).SaveIfChanged();
			AddJob(path);
			var handler = ProjectCreated;
			if (handler != null)
				handler(this, new ProjectCreatedEventArgs(path));
		}

		private void OpenJob()
		{
			using (var dialog = new OpenFileDialog { Filter = "Jobs|*" + LayoutProject.ProjectsExtension })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					AddJob(dialog.FileName);
			}
		}

		private void CloseJob()
		{
			if (jobs.SelectedIndex < 0)
				return;
			jobs.Items.RemoveAt(jobs.SelectedIndex);
			Raise(ProjectClosed);
			Raise(CountChanged);
		}

		private void Raise(EventHandler handler)
		{
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
