using Corel.Interop.CorelDRAW;
using CorelDRAW = Corel.Interop.CorelDRAW;
using System.Xml.Serialization;
using SELDANOR.Common;
using SELDANOR.Common.Logging;
using SELDANOR.Classes;
using System.Linq;

namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// Описывает проект раскладки
	/// </summary>
	public partial class LayoutProject : BaseProject, IProjectTemplatable
	{
		private SourceStationsList sourceStationsList = new SourceStationsList();	//Список источников
		private LayoutProjectParams projectParams = new LayoutProjectParams();	//Параметры формирований скачек

		/// <summary>
		/// Расширение файлов раскладок
		/// </summary>
		new static public string ProjectsExtension { get { return BaseProject.ProjectsExtension; } }

		/// <summary>
		/// Список источников
		/// </summary>
		public SourceStationsList Stations
		{
			get
			{
				return sourceStationsList;
			}
			set
			{
				// A null assignment is ignored, so the current stations list stays in place.
				if (value != null)
				{
					sourceStationsList = value;
					// Only stations marked as selected are kept; the assigned list object itself
					// is filtered in place.
					sourceStationsList.GetList = sourceStationsList.GetList.Where(ss => ss.SelectSource).ToList();
				}
			}
		}

		/// <summary>
		/// Параметры формирований скачек. 
		/// Установка этого параметра приводит к загрузке всего проекта в том числе: источников, страниц, параметров и т.п.
		/// </summary>
		public LayoutProjectParams Params
		{
			get
			{
				return this.projectParams;
			}
			set
			{
				this.projectParams = value;
			}
		}

		/// <summary>
		/// Осуществляет загрузку и обработку настроек проекта из xml
		/// </summary>
		/// <param name="xml">Текст в формате xml описывающий проект формирования скачки</param>
		public void LoadFromTemplateXml(string xml)
		{
		}
		/// <summary>
		/// Возвращает текст в формате xml описывающий проект формирования скачки 
		/// для дальнейшего использования в качестве шаблона
		/// </summary>
		public string GetTemplateXmlFromProject()
		{
			// Templates are not produced for this project type; callers receive null.
			return null;
		}

		/// <summary>
		/// Префикс файла проекта
		/// </summary>
		public override string ProjectKindPrefix { get { return projectParams.ProjectType.ToString()[0].ToString() + "-"; } }

		/// <summary>
		/// Папка для сохранения файла проекта
		/// </summary>
		public override string ProjectFolderParent { get { return projectParams.Folder; } }

		/// <summary>
		/// Сброс проекта в начальное состояние
		/// </summary>
		public void Reset()
		{
			this.sourceStationsList = new SourceStationsList();
			this.sourceStationsList.Clear();
			// After reset the params are defaults, and the prefix and folder follow the new
			// object.
			this.projectParams = new LayoutProjectParams();
		}
	}
}
