using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SELDANOR.Common;
using SELDANOR.Common.Forms;
using SELDANOR.Common.Forms.Calendars;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;
using SELDANOR.Scripts.Fonts;
using Xunit;
using YearBlockPositionEnum = SELDANOR.Scripts.Calendars.YearBlockPositionEnum;

namespace SELDANOR.Tests
{
    public class CalendarBlockTests
    {
        /// <summary>
        /// Toolstrip items are not Controls, so Controls.Find cannot reach them; the form's private
        /// field of that name is read instead.
        /// </summary>
        private static void Click(Form window, string button)
        {
            ((ToolStripItem)window.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).PerformClick();
        }

        private static CalendarTree BuildTree(CalendarBlockProjectParams calendarParams)
        {
            // Uses default CalendarSettings and a fresh one-page document, so results depend only
            // on the params given.
            return new BlockCalendarCalcHandler(calendarParams, new CalendarSettings(), StandIn.Open(StandIn.OnePage)).BuildCalendarTree();
        }

        [Fact]
        public void NewThenPrintDrawsTheYearsFramesMonthNamesAndDaysOnThePageThatTheSavedDocumentHolds()
        {
            var app = StandIn.Open(StandIn.OnePage);
            var path = Path.GetTempFileName();
            using (var window = ScriptStart.Run(app, "CalendarBlock"))
            {
                var script = (CalendarBlockScript)window.Script;
                Click(window, "btnNewProject");
                script.Project.Change(p => p.Year = 2027);
                Click(window, "btnPrint");
                // Printing runs on the UI thread's message loop, so DoEvents lets it progress. The
                // 60-second cap turns a hang into a failed assertion.
                var clock = Stopwatch.StartNew();
                while (script.AreaState(ProcessArea.Page) != ExecState.Finished && clock.Elapsed.TotalSeconds < 60)
                    Application.DoEvents();
                Assert.Equal(ExecState.Finished, script.AreaState(ProcessArea.Page));
            }
            app.ActiveDocument.SaveAs(path);
            var lines = File.ReadAllLines(path);
            File.Delete(path);

            // Counts saved lines that hold both the shape type and the exact quoted name.
            Func<string, string, int> count = (type, name) => lines.Count(l => l.Contains("type=" + type + " name=\"" + name + "\""));
            // 2027 is not a leap year, so each of its 365 days has one text and one rectangle.
            Assert.Equal(365, count("cdrTextShape", "Day"));
            Assert.Equal(365, count("cdrRectangleShape", "Day"));
            Assert.Equal(12, count("cdrRectangleShape", "Month"));
            Assert.Equal(12, count("cdrTextShape", "MonthName"));
            Assert.Contains(lines, l => l.Contains("text=\"December\""));
            Assert.Contains(lines, l => l.Contains("text=\"2027\""));
        }

        /// <summary>
        /// Fills the dialog of the type given that the next action shows, then presses OK (or
        /// Cancel).
        /// </summary>
        private static void AnswerDialog<T>(Action<T> fill, bool ok, string okButton = "btnDone") where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it keeps running inside the modal loop
            // of the dialog opened by the following click. It stops at the first visible dialog of
            // type T, so fill and the button press happen once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                fill(dialog);
                Find<Button>(dialog, ok ? okButton : "btnCancel").PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Takes the first match among all descendants; an absent name throws on the empty array.
        /// </summary>
        private static void SetValue(Control parent, string name, decimal value)
        {
            ((NumericUpDown)parent.Controls.Find(name, true)[0]).Value = value;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EditOnAMonthSetsTheOutlineWidthAndCornersOfItsFramesThatPrintDrawsOnlyOnOk(bool ok)
        {
            var app = StandIn.Open(StandIn.OnePage);
            using (var window = ScriptStart.Run(app, "CalendarBlock"))
            {
                var script = (CalendarBlockScript)window.Script;
                Click(window, "btnNewProject");
                var tree = Find<TreeView>(window, "tvwBDVox2");
                // Index 0 under the first node is not a month (the button test skips it), so index
                // 1 is the first month.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                AnswerDialog<frmEditFrameParams>(d =>
                {
                    // The width entered is 2.5, which the assertions expect in the saved file as
                    // 2.5 × 25.4 / 72.
                    SetValue(d.Controls.Find("lwsFrameOutline", true)[0], "numbertextbox1", 2.5m);
                    ((ComboBox)d.Controls.Find("colorView", true)[0]).SelectedIndex = (int)CornerRadiusTypeEnum.Chamfered;
                    SetValue(d, "capValuesToRangeBox", 50);
                }, ok);
                Click(window, "btnEdit");
                // An undo step exists only when OK applied the edit.
                Assert.Equal(ok, script.Project.CanUndo);
                Click(window, "btnPrint");
                var clock = Stopwatch.StartNew();
                while (script.AreaState(ProcessArea.Page) != ExecState.Finished && clock.Elapsed.TotalSeconds < 60)
                    Application.DoEvents();
            }
            var path = Path.GetTempFileName();
            app.ActiveDocument.SaveAs(path);
            // A second Application opens the saved file so the frames can be read as CorelDRAW
            // shapes with their corner and outline properties.
            var saved = new Corel.Interop.CorelDRAW.Application();
            saved.OpenDocument(path);
            File.Delete(path);

            var frames = saved.ActivePage.Shapes.All().FindShapes(null, Corel.Interop.CorelDRAW.cdrShapeType.cdrRectangleShape).Cast<Corel.Interop.CorelDRAW.Shape>().ToList();
            Assert.Equal(12, frames.Count(f => f.Name == "Month"));
            // Without OK, the month frames keep the default 0.2 outline.
            Assert.All(frames.Where(f => f.Name == "Month"), f => Assert.Equal(ok ? 2.5 * 25.4 / 72 : 0.2, f.Outline.Width, 6));
            // Half of the half of the shorter side, chamfered.
            Assert.All(frames.Where(f => f.Name == "Month"), f => Assert.Equal(ok ? Math.Min(f.SizeWidth, f.SizeHeight) / 4 : 0, f.Rectangle.CornerLowerLeft, 6));
            Assert.Equal(ok ? Corel.Interop.CorelDRAW.cdrCornerType.cdrCornerTypeChamfer : Corel.Interop.CorelDRAW.cdrCornerType.cdrCornerTypeRound, frames.First(f => f.Name == "Month").Rectangle.CornerType);
            // The day frames keep 0.2 in both cases: the edit touches only the month frames.
            Assert.All(frames.Where(f => f.Name == "Day"), f => Assert.Equal(0.2, f.Outline.Width, 6));
        }

        [Fact]
        public void EditOnTheGridsRowsSetsTheirNumberThatPrintDrawsAndUndoTakesBack()
        {
            var app = StandIn.Open(StandIn.OnePage);
            using (var window = ScriptStart.Run(app, "CalendarBlock"))
            {
                var script = (CalendarBlockScript)window.Script;
                Click(window, "btnNewProject");
                var tree = Find<TreeView>(window, "tvwBDVox2");
                // The grid's rows node is the second root node.
                tree.SelectedNode = tree.Nodes[1];
                AnswerDialog<frmEditCalendarShape>(d =>
                {
                    ((CheckBox)d.Controls.Find("cbxUseDefaultValue", true)[0]).Checked = false;
                    SetValue(d, "nudValue", 2);
                }, true, "btnOK");
                Click(window, "btnEdit");
                Assert.Equal(2, script.Project.Params.RowsCount);
                // With 2 rows, the tree lists 6 month blocks.
                Assert.Equal(6, tree.Nodes[0].Nodes.Cast<TreeNode>().Count(n => n.Text.StartsWith("Month ")));
                Click(window, "btnPrint");
                var clock = Stopwatch.StartNew();
                while (script.AreaState(ProcessArea.Page) != ExecState.Finished && clock.Elapsed.TotalSeconds < 60)
                    Application.DoEvents();
                // The undo comes after printing, so the page keeps the 6 frames drawn with 2 rows
                // while the params go back to 4.
                Click(window, "btnUndo");
                Assert.Equal(4, script.Project.Params.RowsCount);
            }
            Assert.Equal(6, app.ActivePage.Shapes.All().FindShapes("Month", Corel.Interop.CorelDRAW.cdrShapeType.cdrRectangleShape).Count);
        }

        [Fact]
        public void EditGivesTheMonthsFramesADocumentColourInItsOwnModelAndTheMonthNamesAStyleThatPrintDraws()
        {
            // The two swatch rectangles give the document the colours listed in the dialog's
            // colour combo.
            var app = StandIn.Open(StandIn.OnePage
                + "    shape id=1 type=cdrRectangleShape name=\"orange\" x=0 y=0 w=10 h=10 fill=cdrUniformFill fillcolor=\"CMYK:0,60,100,0\"\n"
                + "    shape id=2 type=cdrRectangleShape name=\"cyan\" x=0 y=0 w=10 h=10 fill=cdrUniformFill fillcolor=\"CMYK:100,0,0,0\"\n");
            using (var window = ScriptStart.Run(app, "CalendarBlock"))
            {
                var script = (CalendarBlockScript)window.Script;
                Click(window, "btnNewProject");
                var tree = Find<TreeView>(window, "tvwBDVox2");
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                // Index 1 picks the colour that the assertions find on the month frames,
                // CMYK:100,0,0,0.
                AnswerDialog<frmEditFrameParams>(d => ((ComboBox)d.Controls.Find("combo_fontColor", true)[0]).SelectedIndex = 1, true);
                Click(window, "btnEdit");
                // Selection is made without painting, for the reason given in the week test.
                tree.BeginUpdate();
                tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
                tree.EndUpdate();
                // Style index 3 is the one the assertions below read as bold and italic.
                AnswerDialog<frmEditFrameParams>(d => ((ComboBox)d.Controls.Find("FontStyleControl", true)[0]).SelectedIndex = 3, true);
                Click(window, "btnEdit");
                Click(window, "btnPrint");
                var clock = Stopwatch.StartNew();
                while (script.AreaState(ProcessArea.Page) != ExecState.Finished && clock.Elapsed.TotalSeconds < 60)
                    Application.DoEvents();
            }
            var path = Path.GetTempFileName();
            app.ActiveDocument.SaveAs(path);
            var lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.Equal(12, lines.Count(l => l.Contains("name=\"Month\"") && l.Contains("outlinecolor=\"CMYK:100,0,0,0\"")));
            Assert.DoesNotContain(lines, l => l.Contains("name=\"Day\"") && l.Contains("outlinecolor=\"CMYK:100,0,0,0\""));
            // A text's run follows its shape's line.
            var runs = lines.Skip(1).Where((l, i) => lines[i].Contains("type=cdrTextShape")).ToList();
            Assert.Equal(12, runs.Count(l => l.Contains("bold=True") && l.Contains("italic=True")));
            Assert.Equal(12, lines.Count(l => l.Contains("name=\"MonthName\"")));
        }

        [Fact]
        public void AFontAddedOnTheFontsTabIsReadBackInALaterStart()
        {
            // The static font list that the fonts tab adds to.
            var fonts = SELDANOR.Core.ProjectResources.Fonts;
            // A second AppDomain with the same setup loads ProjectResources afresh, so it can only
            // see fonts that were written out.
            var later = AppDomain.CreateDomain("later start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                using (var window = ScriptStart.Run(StandIn.Open(StandIn.OnePage), "CalendarBlock"))
                {
                    AnswerDialog<frmGetFont>(d => Find<ListBox>(d, "FontList").SelectedIndex = 0, true);
                    Click(window, "btnFonts");
                }
                // Single fails unless the dialog added exactly one font.
                var added = fonts.Single();
                // ReadFonts runs in the other domain and passes its result back as a string
                // through SetData and GetData.
                later.DoCallBack(ReadFonts);
                Assert.Equal(added.Id + " " + added.Value, later.GetData("fonts"));
            }
            finally
            {
                AppDomain.Unload(later);
                // Clearing and serializing empties the stored fonts so later tests start with
                // none.
                fonts.Clear();
                SELDANOR.Core.ProjectResources.Serialize();
            }
        }

        /// <summary>
        /// Must be static, since DoCallBack runs it in another domain; it writes each font as its
        /// id and value.
        /// </summary>
        private static void ReadFonts()
        {
            AppDomain.CurrentDomain.SetData("fonts", string.Join(";", SELDANOR.Core.ProjectResources.Fonts.Select(f => f.Id + " " + f.Value)));
        }

        [Fact]
        public void EditOnAMonthNameSetsTheSizeOfTheMonthsNames()
        {
            using (var window = ScriptStart.Run(StandIn.Open(StandIn.OnePage), "CalendarBlock"))
            {
                var script = (CalendarBlockScript)window.Script;
                Click(window, "btnNewProject");
                var tree = Find<TreeView>(window, "tvwBDVox2");
                tree.BeginUpdate();
                tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
                tree.EndUpdate();
                AnswerDialog<frmEditFrameParams>(d =>
                {
                    var font = d.Controls.Find("cfsTextFont", true)[0];
                    ((CheckBox)font.Controls.Find("AutoSizeCheckbox", true)[0]).Checked = false;
                    SetValue(font, "FontSizeTextBox", 20);
                }, true);
                Click(window, "btnEdit");

                // The size shows both on every month-name node of a rebuilt tree and in the stored
                // decoration.
                Assert.All(script.BuildTree().Tree[0].SelfAndDescendants().Where(i => i.ItemKind == CalendarTreeItemEnum.MonthName), n => Assert.Equal(20f, n.FontSize));
                Assert.Equal(20, script.Project.Params.GetDecoration(CalendarTreeItemEnum.MonthName).text.font.size);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EditOnAWeekWithNeighbourDatesSetsTheShortestWeekAMonthShowsOnlyOnOk(bool ok)
        {
            using (var window = ScriptStart.Run(StandIn.Open(StandIn.OnePage), "CalendarBlock"))
            {
                var script = (CalendarBlockScript)window.Script;
                Click(window, "btnNewProject");
                script.Project.Change(p => p.Year = 2027);
                var tree = Find<TreeView>(window, "tvwBDVox2");
                // The January zone's child nodes are its weeks: 5 for January 2027.
                Func<TreeNode> januaryZone = () => tree.Nodes[0].Nodes[1].Nodes[1];
                Assert.Equal(5, januaryZone().Nodes.Count);
                // The first week of January 2027 holds three of its days. (Held from painting:
                // Mono's tree can wait forever for the scroll of the nodes it expands.)
                tree.BeginUpdate();
                tree.SelectedNode = januaryZone().Nodes[0];
                tree.EndUpdate();
                // A limit of 4 drops the first week, which holds only three of January's days;
                // Cancel leaves the limit at 0.
                AnswerDialog<frmEditAttachedDatesParams>(d => SetValue(d, "nudIncompleteWeekLimit", 4), ok);
                Click(window, "btnEdit");

                Assert.Equal(ok ? 4 : 5, januaryZone().Nodes.Count);
                // When no month decoration is stored, a new MonthFrameDecoration stands for the
                // default limit of 0.
                Assert.Equal(ok ? 4 : 0, ((MonthFrameDecoration)script.Project.Params.GetDecoration(CalendarTreeItemEnum.Month) ?? new MonthFrameDecoration()).adjacentDates.incompleteWeekLimit);
            }
        }

        [Theory]
        [InlineData(HAlignEnum.Left, VAlignEnum.Top, 0)]
        [InlineData(HAlignEnum.Right, VAlignEnum.Bottom, 90)]
        public void AMonthNameStandsInItsBoxAsItsDecorationsAlignmentSaysWithItsOutline(HAlignEnum h, VAlignEnum v, int angle)
        {
            var app = StandIn.Open(StandIn.OnePage);
            // A single month in a one-by-one grid, so the month name found is the only one drawn.
            var calendarParams = new CalendarBlockProjectParams { Year = 2027, Months = new[] { 1 }, RowsCount = 1, ColumnCount = 1 };
            var text = new TextDecoration();
            text.LoadNulls();
            text.align = new DecParamTextAlign { textHAlign = h, textVAlign = v, angle = angle };
            // A line width of 1 is asserted below as an outline of 25.4 / 72.
            text.outlineWidth.LineWidth = 1;
            calendarParams.SetDecoration(new MonthNameDecoration { calendarBlockKind = CalendarTreeItemEnum.MonthName, text = text });
            var tree = new BlockCalendarCalcHandler(calendarParams, new CalendarSettings(), app).BuildCalendarTree();
            var name = tree.FindNode(CalendarTreeItemEnum.MonthName);

            // Tree coordinates run down from the top, while the page's run up from the bottom.
            // With a height of 297, a node at Y is drawn at 297 - Y.
            tree.Tree[0].DrawCdr(app, app.ActivePage.ActiveLayer, 297);
            var shape = app.ActivePage.Shapes.All().FindShapes("MonthName", Corel.Interop.CorelDRAW.cdrShapeType.cdrTextShape).Cast<Corel.Interop.CorelDRAW.Shape>().Single();
            Assert.Equal(h == HAlignEnum.Left ? name.X : name.X + name.Width, h == HAlignEnum.Left ? shape.LeftX : shape.RightX, 3);
            Assert.Equal(v == VAlignEnum.Top ? 297 - name.Y : 297 - name.Y - name.Height, v == VAlignEnum.Top ? shape.TopY : shape.BottomY, 3);
            // At 90 degrees the text stands taller than it is wide.
            Assert.Equal(angle == 0, shape.SizeWidth > shape.SizeHeight);
            Assert.Equal(25.4 / 72, shape.Outline.Width, 6);
        }

        [Theory]
        [InlineData(YearBlockPositionEnum.None, 0, 210, 0)]
        [InlineData(YearBlockPositionEnum.OddLeft, 0, 20, 20)]
        [InlineData(YearBlockPositionEnum.OddRight, 190, 20, 0)]
        public void TheYearsNameAndTheFirstMonthStandWhereTheYearsPositionPutsThem(YearBlockPositionEnum position, float nameX, float nameWidth, float firstMonthX)
        {
            // The expected numbers fit a width of 210 and a year block of 20. With None the name
            // spans all 210 and months start at 0. OddLeft puts the name at 0 to 20 and months at
            // 20. OddRight puts the name at 190 and months at 0.
            var tree = BuildTree(new CalendarBlockProjectParams { Year = 2027, YearPosition = position, YearBlockWidth = 20 });

            var name = tree.FindNode(CalendarTreeItemEnum.YearName);
            Assert.Equal(nameX, name.X);
            Assert.Equal(nameWidth, name.Width);
            Assert.Equal("2027", name.Text);
            Assert.Equal(firstMonthX, tree.FindNode(CalendarTreeItemEnum.Month).X);
            Assert.Equal(12, tree.Tree[0].Children.Count(c => c.ItemKind == CalendarTreeItemEnum.Month));
        }

        [Fact]
        public void TheDaysOfTheNeighbouringMonthsAreEmptyAndTheWeeksTakeTheirIsoNumbers()
        {
            var tree = BuildTree(new CalendarBlockProjectParams { Year = 2027 });
            var january = tree.FindNode(CalendarTreeItemEnum.Month);

            // 1 January 2027 is a Friday: its week is the 53rd of 2026, begun on 28 December.
            Assert.Equal(new DateTime(2026, 12, 28), tree.FindNode(CalendarTreeItemEnum.Day, false).Date);
            Assert.Equal(new DateTime(2027, 1, 1), tree.FindNode(CalendarTreeItemEnum.Day).Date);
            Assert.Equal(new[] { "53", "1", "2", "3", "4" }, january.SelfAndDescendants().Where(i => i.ItemKind == CalendarTreeItemEnum.WeekNo).Select(i => i.Text));
            // Neighbouring-month days are empty, so only 2027's own 365 days count.
            Assert.Equal(365, tree.Tree[0].SelfAndDescendants().Count(i => i.ItemKind == CalendarTreeItemEnum.Day && !i.IsEmpty));
        }

        [Fact]
        public void AProjectComesBackFromItsFileAndUndoAndRedoTakeItsChangesBackAndAgain()
        {
            var path = Path.GetTempFileName();
            var project = new CalendarBlockProject();
            // Months {3, 1} are kept in that order through the save.
            project.Change(p => { p.Year = 2030; p.Months = new[] { 3, 1 }; p.YearPosition = YearBlockPositionEnum.OddRight; });
            project.Change(p => p.RowsCount = 2);
            var frame = new FrameDecoration { isNull = false };
            frame.outlineWidth.LineWidth = 1.5;
            project.Change(p => p.SetDecoration(new MonthFrameDecoration { calendarBlockKind = CalendarTreeItemEnum.Month, frame = frame }));
            project.Save(path);

            var read = CalendarBlockProject.Load(path);
            File.Delete(path);
            Assert.Equal(new[] { 3, 1 }, read.Params.Months);
            Assert.Equal(YearBlockPositionEnum.OddRight, read.Params.YearPosition);
            Assert.Equal(2, read.Params.RowsCount);
            Assert.Equal(1.5, read.Params.GetDecoration(CalendarTreeItemEnum.Month).frame.outlineWidth.LineWidth);
            Assert.IsType<MonthFrameDecoration>(read.Params.GetDecoration(CalendarTreeItemEnum.Month));
            // A loaded project starts with no undo history.
            Assert.False(read.CanUndo);

            // Each undo takes back one Change in reverse order: the decoration, then the rows back
            // to 4, then the months back to all 12.
            project.Undo();
            Assert.Null(project.Params.GetDecoration(CalendarTreeItemEnum.Month));
            project.Undo();
            Assert.Equal(4, project.Params.RowsCount);
            project.Undo();
            Assert.Equal(12, project.Params.Months.Length);
            // Redo applies the first change again (year 2030); two more changes remain to redo.
            project.Redo();
            Assert.Equal(2030, project.Params.Year);
            Assert.True(project.CanRedo);
        }
            /// <summary>
            /// Returns the first control with that name anywhere under the form; the cast throws on
            /// another type.
            /// </summary>
            private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheSettingsDialogStoresItsValuesOnlyOnOkAndShowsThemTheNextTime(bool ok)
        {
            var stored = new ProjectSupportingSettings();
            using (var dialog = new frmCalendarsSettings { SupportingSettings = stored })
            {
                // Shown without a modal loop, so disposing without OK leaves the stored settings
                // as they were: defaults on and size 12.
                dialog.Show();
                Find<CheckBox>(dialog, "cbxUseDefaultValue").Checked = false;
                Find<NumericUpDown>(dialog, "nudFontSize").Value = 9.5m;
                if (ok)
                    Find<Button>(dialog, "btnOK").PerformClick();
            }
            Assert.Equal(!ok, stored.UseDefaultValues);
            Assert.Equal(ok ? 9.5 : 12, stored.FontSize);
            using (var again = new frmCalendarsSettings { SupportingSettings = stored })
                Assert.Equal(ok, Find<NumericUpDown>(again, "nudFontSize").Enabled);

            // The calendar's days take the stored size once the defaults are off.
            var settings = new CalendarSettings { blockPSS = stored };
            var day = new BlockCalendarCalcHandler(new CalendarBlockProjectParams(), settings, StandIn.Open(StandIn.OnePage)).BuildCalendarTree().FindNode(CalendarTreeItemEnum.Day);
            Assert.Equal(ok, day.FontSize == 9.5f);
        }

        [Fact]
        public void TheFontDialogShowsTheFontItIsGivenAndDoneAcceptsIt()
        {
            using (var dialog = new frmGetFont())
            {
                // The first family listed is used, so the test does not rely on any particular
                // installed font.
                var family = (System.Drawing.FontFamily)Find<ListBox>(dialog, "FontList").Items[0];
                dialog.SetFont(new FontInfo(family.Name, 10, false, false));
                dialog.Show();
                Find<Button>(dialog, "btnDone").PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(family.Name, dialog.GetFont().Name);
            }
        }
            [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheLanguagesDialogReturnsTheLanguageAddedOnlyOnOk(bool ok)
        {
            var settings = new CalendarSettings();
            using (var dialog = new frmEditLanguages { CalendarSettings = settings, SelectedLanguageID = 1 })
            {
                dialog.Show();
                // Language 1 lists January first.
                Assert.Equal("January", Find<ListBox>(dialog, "lstNames").Items[0]);
                Find<Button>(dialog, "btnAdd").PerformClick();
                Find<Button>(dialog, ok ? "btnOK" : "btnCancel").PerformClick();

                // Add puts a third language into the settings either way; only OK makes it the
                // selected one.
                Assert.Equal(ok ? 3 : 1, dialog.SelectedLanguageID);
                Assert.Equal(3, settings.languages.Count);
            }
        }

        [Theory]
        [InlineData(2, "Январь")]
        [InlineData(99, "January")]
        public void TheMonthsTakeTheProjectsLanguageOrFallBackToTheActiveOne(long languageID, string january)
        {
            // ID 2 gives the Russian month names, and the unknown ID 99 falls back to the English
            // names.
            var tree = BuildTree(new CalendarBlockProjectParams { LanguageID = languageID });
            Assert.Equal(january, tree.FindNode(CalendarTreeItemEnum.MonthName).Text);
        }
            [Fact]
        public void TheTreeButtonsChangeTheMonthBlocksAndTheGridAndUndoAndRedoTakeTheChangesBack()
        {
            using (var window = ScriptStart.Run(StandIn.Open(StandIn.OnePage), "CalendarBlock"))
            {
                var script = (CalendarBlockScript)window.Script;
                var tree = Find<TreeView>(window, "tvwBDVox2");
                Func<string[]> months = () => tree.Nodes[0].Nodes.Cast<TreeNode>().Skip(1).Select(n => n.Text).ToArray();
                Click(window, "btnNewProject");
                // Months start at index 1, so index 2 is February.
                tree.SelectedNode = tree.Nodes[0].Nodes[2];

                Click(window, "btnDuplicate");
                // Duplicate puts a second 2 right after the first.
                Assert.Equal(new[] { 1, 2, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, script.Project.Params.Months);
                Assert.Equal(12, months().Length);
                Click(window, "btnNewRow");
                // New Row adds a block to the tree; the redo below shows RowsCount at 5.
                Assert.Equal(13, months().Length);
                Click(window, "btnMoveUp");
                Assert.Equal("Month February", months()[0]);
                Click(window, "btnDelete");
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, script.Project.Params.Months);

                // Two undos take back the delete and the move, putting January first again.
                Click(window, "btnUndo");
                Click(window, "btnUndo");
                Assert.Equal("Month January", months()[0]);
                // Redo puts the move back, with February first and the five rows from New Row.
                Click(window, "btnRedo");
                Assert.Equal(2, script.Project.Params.Months[0]);
                Assert.Equal(5, script.Project.Params.RowsCount);
            }
        }

        [Fact]
        public void AnAbortAskedBeforeTheRunDrawsNothing()
        {
            var app = StandIn.Open(StandIn.OnePage);
            var script = new CalendarBlockScript(app, new CalendarSettings());
            script.NewProject();

            // The abort is asked before the run starts, so the run ends Aborted and the page stays
            // empty.
            script.AbortProcessAsync();
            script.ExecuteAsync(ProcessArea.Page).Wait();

            Assert.Equal(ExecState.Aborted, script.AreaState(ProcessArea.Page));
            Assert.Equal(0, app.ActivePage.Shapes.Count);
        }

        [Fact]
        public void AMonthNameWithoutBackgroundComesBackFromItsFileWithout()
        {
            var path = Path.GetTempFileName();
            var project = new CalendarBlockProject();
            // A background of false is saved and read back as false.
            project.Change(p => p.SetDecoration(new MonthNameDecoration { calendarBlockKind = CalendarTreeItemEnum.MonthName, background = false }));
            project.Save(path);

            var read = CalendarBlockProject.Load(path);
            File.Delete(path);
            Assert.False(((MonthNameDecoration)read.Params.GetDecoration(CalendarTreeItemEnum.MonthName)).background);
        }

        [Fact]
        public void TheShapeDialogKeepsTheDefaultBoxAsTheUserSetsItOnANodeInsideThePattern()
        {
            // A rows node inside a parent type, with its default box set, to check that unchecking
            // the box sticks.
            var node = new CalendarTreeItemType { ParentType = new CalendarTreeItemType(), PrinterElementType = new CalendarPrinterElement { Type = CalendarTreeItemEnum.PatternMatrixNumberOfRows }, Value = 3, UseDefaultValue = true };
            using (var dialog = new frmEditCalendarShape { CalendarNode = node })
            {
                var box = Find<CheckBox>(dialog, "cbxUseDefaultValue");
                box.Checked = false;
                Assert.False(box.Checked);
            }
        }

        [Fact]
        public void EachFontLineOpenedOutGetsALineOfItsOwnThatReportsItsIndexAndShowsAgainAfterARefresh()
        {
            var list = new SELDANOR.Controls.CalendarFontItemsList { ItemsList = new System.Collections.Generic.List<ProjectResourceFont>
            {
                new ProjectResourceFont { Name = "A", FontProperty = System.Drawing.SystemFonts.DefaultFont },
                new ProjectResourceFont { Name = "B", FontProperty = System.Drawing.SystemFonts.DefaultFont }
            } };
            var reported = new System.Collections.Generic.List<int>();
            // Records the index reported by each FontItemChanged event.
            list.FontItemChanged += (sender, e) => reported.Add(e.No);
            list.RefreshAllFontLines();
            Func<SELDANOR.Controls.Editors.ListEditorLineFont[]> lines = () => list.Controls.OfType<Panel>().Single().Controls.OfType<SELDANOR.Controls.Editors.ListEditorLineFont>().ToArray();
            Action<int> expand = i =>
            {
                var selector = lines().First(l => (int)l.Tag == i).Controls.OfType<SELDANOR.Controls.FontPropertySelector>().Single();
                // btnExpand is private, and Button.OnClick is protected, so both are reached
                // through reflection to click it.
                var button = typeof(SELDANOR.Controls.FontPropertySelector).GetField("btnExpand", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selector);
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            };

            expand(0);
            expand(1);
            Assert.Equal(new[] { 0, 1 }, reported);
            Assert.NotEqual(lines()[2].Top, lines()[3].Top);
            list.RefreshAllFontLines();
            expand(0);
            // After the refresh, opening one font gives its two lines plus one.
            Assert.Equal(3, lines().Length);
        }
    }
}
