using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SELDANOR.Common
{
	/// <summary>
	/// Stored settings and per-document data, kept in XML files in the user's application-data
	/// folder (SELDANOR\&lt;owner type&gt;.xml for settings, SELDANOR\Documents.xml for the
	/// documents' data), so that a later instance reads back what an earlier one saved.
	/// </summary>
	public class DataHandler
	{
		private static readonly object fileLock = new object();

		/// <summary>
		/// The file name of the document whose data CurrentData holds.
		/// </summary>
		public string CdrFileName { get; set; }

		/// <summary>
		/// The data collected for the document, by name.
		/// </summary>
		public Dictionary<string, string> CurrentData { get; private set; } = new Dictionary<string, string>();

		/// <summary>
		/// The value saved for the owner under key, section and name; null when none was saved.
		/// </summary>
		public object Load(object owner, string key, string section, string name)
		{
			lock (fileLock)
			{
				XElement element = Find(ReadFile(OwnerFile(owner)), key, section, name, false);
				return element == null ? null : element.Value;
			}
		}

		/// <summary>
		/// Saves the value (as invariant text) for the owner under key, section and name.
		/// </summary>
		public void Save(object owner, object value, string key, string section, string name)
		{
			lock (fileLock)
			{
				string file = OwnerFile(owner);
				XElement root = ReadFile(file);
				Find(root, key, section, name, true).Value = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
				WriteFile(file, root);
			}
		}

		/// <summary>
		/// Forgets the collected data.
		/// </summary>
		public void ClearData()
		{
			CurrentData.Clear();
		}

		/// <summary>
		/// Reads the data stored for CdrFileName into CurrentData.
		/// </summary>
		public void ReadData()
		{
			lock (fileLock)
			{
				CurrentData = new Dictionary<string, string>();
				XElement document = Find(ReadFile(DocumentsFile()), CdrFileName ?? "", null, null, false);
				if (document == null) return;
				foreach (XElement item in document.Elements("item"))
					CurrentData[(string)item.Attribute("name")] = item.Value;
			}
		}

		/// <summary>
		/// Stores CurrentData as the data of the document (of CdrFileName when it is set, else of
		/// the document's own file name): each item replaces the one stored under its name, the
		/// others stay.
		/// </summary>
		public void Write(object document)
		{
			string fileName = CdrFileName ?? DocumentFileName(document);
			lock (fileLock)
			{
				string file = DocumentsFile();
				XElement root = ReadFile(file);
				XElement element = Find(root, fileName, null, null, true);
				foreach (var pair in CurrentData)
				{
					element.Elements("item").Where(i => (string)i.Attribute("name") == pair.Key).Remove();
					element.Add(new XElement("item", new XAttribute("name", pair.Key), pair.Value ?? ""));
				}
				WriteFile(file, root);
			}
		}

		/// <summary>
		/// The name the document's data is stored under: its file name, or its name and ".cdr"
		/// when it has no file yet.
		/// </summary>
		public static string DocumentFileName(object document)
		{
			dynamic doc = document;
			string path = doc.FilePath;
			string name = doc.Name;
			return string.IsNullOrEmpty(path) ? name + ".cdr" : Path.GetFileName(path);
		}

		private static string Folder()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SELDANOR");
		}

		private static string OwnerFile(object owner)
		{
			return Path.Combine(Folder(), owner.GetType().FullName + ".xml");
		}

		private static string DocumentsFile()
		{
			return Path.Combine(Folder(), "Documents.xml");
		}

		private static XElement ReadFile(string file)
		{
			return File.Exists(file) ? XElement.Load(file) : new XElement("data");
		}

		private static void WriteFile(string file, XElement root)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			string temp = file + ".tmp";
			root.Save(temp);
			if (File.Exists(file)) File.Delete(file);
			File.Move(temp, file);
		}

		/// <summary>
		/// The element for the path of keys below the root (null parts are skipped); created when
		/// create is set, else null when missing.
		/// </summary>
		private static XElement Find(XElement root, string key, string section, string name, bool create)
		{
			XElement current = root;
			foreach (string part in new[] { key, section, name })
			{
				if (part == null) continue;
				XElement next = current.Elements("entry").FirstOrDefault(e => (string)e.Attribute("key") == part);
				if (next == null)
				{
					if (!create) return null;
					next = new XElement("entry", new XAttribute("key", part));
					current.Add(next);
				}
				current = next;
			}
			return current;
		}
	}
}
