namespace SELDANOR
{
	/// <summary>
	/// A script's project, kept in its own file: the file's name starts with the kind's prefix and
	/// it lies in the kind's folder.
	/// </summary>
	public abstract class BaseProject
	{
		/// <summary>
		/// The extension of project files.
		/// </summary>
		public static string ProjectsExtension
		{
			get { return ".xml"; }
		}

		/// <summary>
		/// What a project file's name starts with, telling the kind of project.
		/// </summary>
		public abstract string ProjectKindPrefix { get; }

		/// <summary>
		/// The folder the project's file is saved in.
		/// </summary>
		public abstract string ProjectFolderParent { get; }
	}

	/// <summary>
	/// A project that can serve as a template for new ones.
	/// </summary>
	public interface IProjectTemplatable
	{
		void LoadFromTemplateXml(string xml);

		string GetTemplateXmlFromProject();
	}
}
