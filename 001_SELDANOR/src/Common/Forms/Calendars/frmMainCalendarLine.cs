using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SELDANOR.Common.Extensions;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;

namespace SELDANOR.Common.Forms.Calendars
{
	/// <summary>
	/// The line calendar window: the design, template and elements of the current side of the
	/// line calendar project, its sides, and the run that draws the side on the active page.
	/// </summary>
	public partial class frmMainCalendarLine
	{
		private Point LastMousePosition;
		private CalendarLineSide CurrentSide;
		private readonly List<CalendarTreeItemEnum> CurrentCalendarPreset = new List<CalendarTreeItemEnum>();
		private bool loadingBoxes;
		private bool selectingPreset;

		/// <summary>
		/// The element check boxes, in the order they are laid out.
		/// </summary>
		private IEnumerable<CheckBox> ElementBoxes
		{
			get { return tabMainData.Controls.OfType<CheckBox>().Where(c => c.Tag is CalendarLineElementEnum); }
		}

		/// <summary>
		/// Builds the controls and wires them; the lists are filled from the settings.
		/// </summary>
		protected override void InitializeLogic()
		{
			InitializeComponent();
			pnlMain.BringToFront();

			cmbRowsOrder.Items.AddRange(Enum.GetNames(typeof(YearScope)));
			foreach (CalendarDesignItem design in Settings.BlockDesigns)
			{
				if (!cmbOverlayDesign.Items.Contains(design.Category))
					cmbOverlayDesign.Items.Add(design.Category);
			}
			Settings.getLanguage();
			foreach (CalendarLanguage language in Settings.languages)
				cmbLanguage.Items.Add(language);

			foreach (CheckBox box in ElementBoxes)
				box.CheckedChanged += CalendarLine_GroupDesName_CheckedChanged;
			cmbOverlayDesign.SelectedIndexChanged += cmbOverlayDesign_SelectedIndexChanged;
			combOverlayTemplate.SelectedIndexChanged += combOverlayTemplate_SelectedIndexChanged;
			cmbCalendarPreset.SelectedIndexChanged += cmbCalendarPreset_SelectedIndexChanged;
			cmbLanguage.SelectedIndexChanged += cmbLanguage_SelectedIndexChanged;
			cmbUsePortrait.SelectedIndexChanged += DesignVariables_Changed;
			cmbOverlayShowYear.SelectedIndexChanged += DesignVariables_Changed;
			cmbRowsOrder.SelectedIndexChanged += DesignVariables_Changed;
			btnProcess.Click += btnProcess_Click;
			btnCancel.Click += (sender, e) => Close();
			FormClosing += frmMainCalendarLine_FormClosing;
			ResizeBegin += frmMainCalendarLine_ResizeBegin;
			ResizeEnd += frmMainCalendarLine_ResizeEnd;
			Load += frmMainCalendarLine_Load;

			LayoutDesignCombos();
			LayoutElementBoxes();
		}

		/// <summary>
		/// After ReadSettings: the language in use, the sides' page, the layout and the current
		/// side's design.
		/// </summary>
		private void frmMainCalendarLine_Load(object sender, EventArgs e)
		{
			CalendarLanguage language = Settings.getLanguage();
			cmbLanguage.SelectedItem = language;
			OnCalendarLanguageChanged(language);
			if (CurrentSide == null)
				CurrentSide = Settings.CalendarProject[tabContent.SelectedIndex].Sides.GetCurrent();
			RefreshRightPage();
			LayoutDesignCombos();
			LayoutElementBoxes();
			cmbOverlayDesign.SelectedItem = CurrentSide.DesignVariables.CalendarDesignSelectedItem.Category;
			LoadCurrentDesign();
			LoadCurrentCalendarSketch(true);
		}

		/// <summary>
		/// Another side chosen: it becomes the current one and its choices and design are shown.
		/// </summary>
		private void ShowSide(CalendarLineSide side)
		{
			CalendarLineProject project = Settings.CalendarProject[tabContent.SelectedIndex];
			CurrentSide = side;
			project.SidesIndex = project.Sides.IndexOf(side);
			loadingBoxes = true;
			try
			{
				InitSelectionToLast();
			}
			finally
			{
				loadingBoxes = false;
			}
			cmbOverlayDesign.SelectedItem = CurrentSide.DesignVariables.CalendarDesignSelectedItem.Category;
			LoadCurrentDesign();
			LoadCurrentCalendarSketch(true);
		}

		/// <summary>
		/// Lists the templates (designs) of the design kind chosen; the sender and the arguments
		/// are not used.
		/// </summary>
		private void cmbOverlayDesign_SelectedIndexChanged(object sender, EventArgs e)
		{
			string category = cmbOverlayDesign.SelectedItem as string ?? CurrentSide.DesignVariables.CalendarDesignSelectedItem.Category;
			combOverlayTemplate.Items.Clear();
			foreach (CalendarDesignItem design in Settings.BlockDesigns)
			{
				if (design.Category == category)
					combOverlayTemplate.Items.Add(design);
			}
		}

		/// <summary>
		/// Another template chosen: the side takes its design and the design's fonts.
		/// </summary>
		private void combOverlayTemplate_SelectedIndexChanged(object sender, EventArgs e)
		{
			var design = combOverlayTemplate.SelectedItem as CalendarDesignItem;
			if (design == null || CurrentSide == null || design == CurrentSide.DesignVariables.CalendarDesignSelectedItem)
				return;
			CurrentSide.DesignVariables.CalendarDesignSelectedItem = design;
			lbDesignName.Text = design.Name;
			LoadDesignFonts(true);
			LoadCurrentCalendarSketch(true);
		}

		/// <summary>
		/// The portrait, show year or rows order combo changed by the user: the side takes the
		/// choice; a side being loaded takes nothing.
		/// </summary>
		private void DesignVariables_Changed(object sender, EventArgs e)
		{
			if (CurrentSide == null || loadingBoxes)
				return;
			StoreDesignVariables();
			LoadCurrentCalendarSketch(false);
		}

		private void StoreDesignVariables()
		{
			if (cmbUsePortrait.SelectedItem != null)
				CurrentSide.DesignVariables.UsePortrait = cmbUsePortrait.SelectedItem.ToString().ConvertTo<Boolean>();
			if (cmbOverlayShowYear.SelectedItem != null)
				CurrentSide.DesignVariables.ShowYear = cmbOverlayShowYear.SelectedItem.ToString().ConvertTo<Boolean>();
			if (cmbRowsOrder.SelectedItem != null)
				CurrentSide.DesignVariables.YearScope = (YearScope)Enum.Parse(typeof(YearScope), cmbRowsOrder.SelectedItem.ToString());
		}

		/// <summary>
		/// The groups of elements offered as presets: one for each group of check boxes.
		/// </summary>
		private void LoadCalendarPresetTemplates()
		{
			CurrentCalendarPreset.Clear();
			CurrentCalendarPreset.AddRange(new[] { CalendarTreeItemEnum.Yearly, CalendarTreeItemEnum.Holidays, CalendarTreeItemEnum.Quarterly, CalendarTreeItemEnum.Monthly, CalendarTreeItemEnum.Weekly, CalendarTreeItemEnum.Daily, CalendarTreeItemEnum.LunarCalendar });
			cmbCalendarPreset.Items.Clear();
			foreach (CalendarTreeItemEnum preset in CurrentCalendarPreset)
				cmbCalendarPreset.Items.Add(preset.ToString());
		}

		/// <summary>
		/// Shows the preset of the name as chosen, without ticking its group; none for an unknown name.
		/// </summary>
		private void SelectPresetInCB(string name)
		{
			selectingPreset = true;
			try
			{
				cmbCalendarPreset.SelectedIndex = name == null ? -1 : cmbCalendarPreset.Items.IndexOf(name);
			}
			finally
			{
				selectingPreset = false;
			}
		}

		/// <summary>
		/// A preset chosen by the user: its group of elements alone is ticked and the choice is kept.
		/// </summary>
		private void cmbCalendarPreset_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (selectingPreset || cmbCalendarPreset.SelectedIndex < 0)
				return;
			CheckTreeItemGroup(CurrentCalendarPreset[cmbCalendarPreset.SelectedIndex]);
			Settings.SelectedPreset = (string)cmbCalendarPreset.SelectedItem;
		}

		private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			var language = cmbLanguage.SelectedItem as CalendarLanguage;
			if (language == null || language.active)
				return;
			foreach (CalendarLanguage other in Settings.languages)
				other.active = other == language;
			OnCalendarLanguageChanged(language);
			LoadCurrentCalendarSketch(true);
		}

		private void main_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedPreset")
				SelectPresetInCB(Settings.SelectedPreset);
		}

		/// <summary>
		/// An element box changed by the user; boxes set while a side loads are taken once at the end.
		/// </summary>
		private void CalendarLine_GroupDesName_CheckedChanged(object sender, EventArgs e)
		{
			if (loadingBoxes)
				return;
			OnElementBoxesChanged();
		}

		/// <summary>
		/// The boxes changed: the year text can be ticked only with a year line; the side takes the
		/// boxes ticked and can be run once it has something to draw.
		/// </summary>
		private void OnElementBoxesChanged()
		{
			chkYearlyTextString.Enabled = chkVerticalYearLine.Checked || chkHorizontalYearLine.Checked;
			if (CurrentSide == null)
				return;
			CurrentSide.Elements = ElementBoxes.Where(b => b.Checked && b.Enabled).Select(b => (CalendarLineElementEnum)b.Tag).ToList();
			UpdateProcessEnabled();
			LoadCurrentCalendarSketch(false);
		}

		/// <summary>
		/// Ticks the boxes of the elements of the current side; suspend keeps the box events from
		/// storing each box while they are set.
		/// </summary>
		private void LoadElementBoxes(bool suspend)
		{
			loadingBoxes = suspend;
			try
			{
				foreach (CheckBox box in ElementBoxes)
					box.Checked = CurrentSide.Elements.Contains((CalendarLineElementEnum)box.Tag);
			}
			finally
			{
				loadingBoxes = false;
			}
		}

		/// <summary>
		/// Process can run while the side has an element ticked or shows the year.
		/// </summary>
		private void UpdateProcessEnabled()
		{
			btnProcess.Enabled = CurrentSide.Elements.Count > 0 || CurrentSide.DesignVariables.ShowYear;
		}

		/// <summary>
		/// Loads the design's fonts into the side: one for each group of elements; reset puts the
		/// design's sizes in place of the side's own.
		/// </summary>
		private void LoadDesignFonts(bool reset)
		{
			if (reset)
				CurrentSide.FontSettings.Clear();
			var sizes = new Dictionary<CalendarTreeItemEnum, double>
			{
				{ CalendarTreeItemEnum.Yearly, 14 }, { CalendarTreeItemEnum.Holidays, 6 }, { CalendarTreeItemEnum.Quarterly, 8 },
				{ CalendarTreeItemEnum.Monthly, 8 }, { CalendarTreeItemEnum.Weekly, 5 }, { CalendarTreeItemEnum.Daily, 6 },
				{ CalendarTreeItemEnum.LunarCalendar, 5 }
			};
			foreach (var size in sizes)
			{
				if (CurrentSide.FontSettings.GetFontItem(size.Key) == null)
					CurrentSide.FontSettings.Add(new FontItem { TreeType = size.Key, Size = size.Value });
			}
		}

		/// <summary>
		/// The right page's control: a choice of the project's sides.
		/// </summary>
		private Control CreateSidesPanel()
		{
			var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "pnlSides" };
			CalendarLineProject project = Settings.CalendarProject[tabContent.SelectedIndex];
			foreach (CalendarLineSide side in project.Sides)
			{
				var option = new RadioButton { AutoSize = true, Text = side.Name, Tag = side, Checked = side == CurrentSide };
				option.CheckedChanged += (sender, e) =>
				{
					var button = (RadioButton)sender;
					if (button.Checked && button.Tag != CurrentSide)
						ShowSide((CalendarLineSide)button.Tag);
				};
				panel.Controls.Add(option);
			}
			return panel;
		}

		/// <summary>
		/// Lays out the design combos in two columns of the tab's width.
		/// </summary>
		private void LayoutDesignCombos()
		{
			int column = Math.Max(280, tabMainData.ClientSize.Width / 2);
			Control[] pairs = { lbOverlayDesign, cmbOverlayDesign, lbOverlayTemplate, combOverlayTemplate, lbCalendarPreset, cmbCalendarPreset, lbLanguage, cmbLanguage, lbUsePortrait, cmbUsePortrait, lbOverlayShowYear, cmbOverlayShowYear, lbRowsOrder, cmbRowsOrder };
			for (int i = 0; i < pairs.Length / 2; i++)
			{
				int x = 8 + (i % 2) * column, y = 8 + (i / 2) * 30;
				pairs[2 * i].Location = new Point(x, y + 4);
				pairs[2 * i + 1].Location = new Point(x + 90, y);
			}
			lbDesignName.Location = new Point(8, 8 + 4 * 30 + 4);
		}

		/// <summary>
		/// Lays out the element boxes in as many columns as the tab's width holds, the sketch below them.
		/// </summary>
		private void LayoutElementBoxes()
		{
			const int top = 8 + 5 * 30, columnWidth = 180, rowHeight = 22;
			int columns = Math.Max(1, (tabMainData.ClientSize.Width - 16) / columnWidth);
			int i = 0;
			foreach (CheckBox box in ElementBoxes)
			{
				box.Location = new Point(8 + (i % columns) * columnWidth, top + (i / columns) * rowHeight);
				i++;
			}
			pbSketch.Location = new Point(8, top + ((i + columns - 1) / columns) * rowHeight + 8);
			pbSketch.Width = Math.Max(200, tabMainData.ClientSize.Width - 16);
		}

		/// <summary>
		/// Draws a sketch of the current side: the months' rows (columns when upright) in their
		/// order with their days, plates and weekends as ticked. Skipped while the window loads
		/// unless forced.
		/// </summary>
		private void LoadCurrentCalendarSketch(bool force)
		{
			if ((IsLoading && !force) || CurrentSide == null || pbSketch.Width <= 0 || pbSketch.Height <= 0)
				return;
			CalendarLineProject project = Settings.CalendarProject[tabContent.SelectedIndex];
			DesignVariables variables = CurrentSide.DesignVariables;
			CalendarLanguage language = Settings.getLanguage();
			DateTime first = CalendarLineDrawer.FirstMonth(project.Year, variables.YearScope);
			var sketch = new Bitmap(pbSketch.Width, pbSketch.Height);
			using (Graphics g = Graphics.FromImage(sketch))
			using (var font = new Font(FontFamily.GenericSansSerif, 6))
			{
				g.Clear(Color.White);
				float top = variables.ShowYear ? 12 : 2;
				if (variables.ShowYear)
					g.DrawString(first.Year.ToString(), font, Brushes.Black, 2, 1);
				float label = variables.UsePortrait ? 10 : 30;
				float across = variables.UsePortrait ? (sketch.Width - 4) / 12f : (sketch.Height - top - 2) / 12f;
				float along = variables.UsePortrait ? (sketch.Height - top - label - 2) / 31f : (sketch.Width - label - 4) / 31f;
				for (int row = 0; row < 12; row++)
				{
					DateTime month = first.AddMonths(row);
					float rowStart = (variables.UsePortrait ? 2 : top) + row * across;
					PointF at = variables.UsePortrait ? new PointF(rowStart, top) : new PointF(2, rowStart);
					g.DrawString(language.months[month.Month - 1].abbr, font, Brushes.Black, at);
					for (int day = 1; day <= DateTime.DaysInMonth(month.Year, month.Month); day++)
					{
						float dayStart = label + (day - 1) * along + (variables.UsePortrait ? top : 2);
						RectangleF cell = variables.UsePortrait ? new RectangleF(rowStart, dayStart, across - 1, along - 1) : new RectangleF(dayStart, rowStart, along - 1, across - 1);
						DayOfWeek weekday = new DateTime(month.Year, month.Month, day).DayOfWeek;
						bool weekend = weekday == DayOfWeek.Saturday || weekday == DayOfWeek.Sunday;
						if (weekend && CurrentSide.Elements.Contains(CalendarLineElementEnum.WeekendsSquares))
							g.FillRectangle(Brushes.MistyRose, cell);
						else if (CurrentSide.Elements.Contains(CalendarLineElementEnum.DayPlate))
							g.FillRectangle(Brushes.Gainsboro, cell);
						if (CurrentSide.Elements.Contains(CalendarLineElementEnum.DayNumbers))
							g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
					}
				}
			}
			Image old = pbSketch.Image;
			pbSketch.Image = sketch;
			if (old != null)
				old.Dispose();
		}

		/// <summary>
		/// Runs the script: the current side of the project shown is drawn on the active page.
		/// </summary>
		private async void btnProcess_Click(object sender, EventArgs e)
		{
			if (IsActionInProgress)
				return;
			StoreDesignVariables();
			Script.CurrentProject = Settings.CalendarProject[tabContent.SelectedIndex];
			ShowActionProgress(setMessage: true);
			await Script.ExecuteAsync(ProcessArea.Page);
			HideActionProgress(true);
		}
	}
}
