using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace SELDANOR.Controls.Wpf
{
	/// <summary>
	/// The skins a docker can be shown in: each is registered from an assembly under a folder
	/// and family, by name and theme; the first one registered is current until another is set.
	/// </summary>
	public class SkinManager
	{
		private readonly List<Skin> skins = new List<Skin>();
		private Skin current;

		public SkinManager()
		{
		}

		/// <summary>
		/// A manager for the skins of the element.
		/// </summary>
		public SkinManager(FrameworkElement owner) : this()
		{
		}

		public event EventHandler SkinChanged;

		/// <summary>
		/// The theme of the current skin; a light one while no skin is registered.
		/// </summary>
		public Skin ActiveTheme
		{
			get { return current ?? new Skin(null, "light"); }
		}

		/// <summary>
		/// Registers the skin; the theme is "light" unless given.
		/// </summary>
		public void RegisterSkin(Assembly assembly, string folder, string family, string name, string theme = "light")
		{
			var skin = new Skin(name, theme);
			skins.Add(skin);
			if (current == null)
				current = skin;
		}

		/// <summary>
		/// Makes the first skin of that name (in any case) current and tells the listeners.
		/// </summary>
		public void SetCurrentSkin(string name)
		{
			var skin = skins.FirstOrDefault(s => String.Equals(s.SkinName, name, StringComparison.OrdinalIgnoreCase));
			if (skin == null || skin == current)
				return;
			current = skin;
			SkinChanged?.Invoke(this, EventArgs.Empty);
		}

		public class Skin
		{
			internal Skin(string skinName, string theme)
			{
				SkinName = skinName;
				Name = theme;
			}

			internal string SkinName { get; private set; }

			/// <summary>
			/// The theme's name.
			/// </summary>
			public string Name { get; private set; }
		}
	}
}
