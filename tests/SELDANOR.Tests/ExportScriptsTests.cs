/*
 * Tests the convert-to-curves and export-to-image scripts, both through their windows and directly
 * through ExecuteAsync. The checks cover the pages changed, the files written and the number of
 * pages each scope covers. Window tests open a script by name with ScriptStart.Run and arm Answer
 * before the step that shows a modal dialog, so a timer inside that dialog's message loop can fill
 * it in and close it. Click and StandIn.Pump let an awaited run finish on the window's thread.
 * Images go into a fresh temporary folder from InNewFolder and are listed in ordinal order by
 * ImagesIn.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Forms;
using SELDANOR.Common.UI;
using SELDANOR.Common.Forms.ConvertToCurves;
using SELDANOR.Common.Forms.ExportToJpeg;
using SELDANOR.Controls;
using SELDANOR.Scripts;
using SELDANOR.Scripts.ConvertToCurves;
using SELDANOR.Scripts.ExportToJpeg;
using Xunit;

namespace SELDANOR.Tests
{
    public class ExportScriptsTests
    {
        /// <summary>
        /// Three A4-sized pages: a rectangle on P1, a text on P2, and on P3 a hidden rectangle plus
        /// an ellipse. Scopes can thus be told apart by which page's first shape turns into a
        /// curve.
        /// </summary>
        private const string Document =
            "seldanor-document 1\n" +
            "page id=1 name=\"P1\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=2 type=cdrRectangleShape name=\"r1\" x=0 y=0 w=10 h=10\n" +
            "page id=3 name=\"P2\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=4 type=cdrTextShape name=\"t2\" x=0 y=0 w=10 h=10\n" +
            "page id=5 name=\"P3\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=6 type=cdrRectangleShape name=\"r3\" x=0 y=0 w=10 h=10 hidden=True\n" +
            "    shape id=7 type=cdrEllipseShape name=\"e3\" x=0 y=0 w=10 h=10\n";

        [Fact]
        public void TheCurvesRunButtonConvertsTheCustomPagesAndSavesTheDocument()
        {
            var app = StandIn.Open(Document);
            string file = app.ActiveDocument.FilePath;
            using (var window = ScriptStart.Run(app, "ConvertToCurves"))
            {
                var settings = (ConvertToCurvesSettings)(object)window.Script.ScriptSpecificSettings;
                Assert.True(Find<RadioButton>(window, "AllPages").Checked);
                // The radio buttons' labels carry the page count of their scope, 3 for all pages
                // here.
                Assert.Equal("All pages (3)", Find<RadioButton>(window, "AllPages").Text);

                // Armed before MultiPage is checked, because checking it shows the range dialog
                // modally, and the next line is not reached until that dialog closes.
                Answer<frmEditPagesRange>(dialog =>
                {
                    Find<TextBox>(dialog, "tbRange").Text = "1,3";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                Find<RadioButton>(window, "MultiPage").Checked = true;
                // The range typed in the dialog lands in the settings, and the label counts its
                // two pages.
                Assert.Equal("1,3", settings.ExportOptions.CustomRange);
                Assert.Equal("Pages (2)", Find<RadioButton>(window, "MultiPage").Text);

                // lblSave has no PerformClick, so Click raises it in the window's context; Pump
                // then waits for the status text that ends the run, with the what delegate giving
                // the area state, the area and the status.
                Click(Find<Label>(window, "lblSave"));
                StandIn.Pump(() => StatusOf(window) == "Converted to curves; the document is saved.", what: () => window.Script.AreaState(settings.ProcessArea) + " " + settings.ProcessArea + " " + StatusOf(window));
                // Saving records the document's own folder as the last used one.
                Assert.Equal(Path.GetDirectoryName(file), settings.LastUsedFolder);
            }
            // A second application reopens the saved file, so the checks read what was written
            // rather than the live document. The file is deleted before the asserts so it does not
            // outlast a failed check.
            var saved = new Corel.Interop.CorelDRAW.Application().OpenDocument(file);
            File.Delete(file);
            Assert.Equal(cdrShapeType.cdrCurveShape, saved.Pages[1].Shapes[1].Type);
            Assert.Equal(cdrShapeType.cdrTextShape, saved.Pages[2].Shapes["t2"].Type);
            // Page 2 lies outside the range 1,3 and keeps its text; on page 3 the hidden rectangle
            // is converted too.
            Assert.All(saved.Pages[3].Shapes.Cast<Shape>(), s => Assert.Equal(cdrShapeType.cdrCurveShape, s.Type));
        }

        /// <summary>
        /// Shape t2 on page 2 is selected in every case. AllPages converts each page's first shape,
        /// CurrentPage only page 1's, and Selection only the selected text.
        /// </summary>
        [Theory]
        [InlineData(ExportType.AllPages, new[] { true, true, true })]
        [InlineData(ExportType.CurrentPage, new[] { true, false, false })]
        [InlineData(ExportType.Selection, new[] { false, true, false })]
        public async Task ACurvesRunWalksItsScopeWithTheIterator(ExportType scope, bool[] converted)
        {
            var app = StandIn.Open(Document);
            app.ActiveDocument.Pages[2].Shapes["t2"].CreateSelection();
            var settings = new ConvertToCurvesSettings { ExportOptions = new SelectableSavingOptions { Type = scope } };
            var script = new ConvertToCurvesScript(app, settings);

            // The area passed is Document in each case; the pages come from the settings'
            // ExportOptions.Type.
            await script.ExecuteAsync(ProcessArea.Document);

            File.Delete(app.ActiveDocument.FilePath);
            for (int page = 1; page <= 3; page++)
                Assert.Equal(converted[page - 1], app.ActiveDocument.Pages[page].Shapes[1].Type == cdrShapeType.cdrCurveShape);
            Assert.Equal(ExecState.Finished, script.AreaState(ProcessArea.Document));
        }

        [Fact]
        public async Task AGroupOfCurvesOnlyStaysAndTheUsersLastChangeStays()
        {
            var app = StandIn.Open(
                "seldanor-document 1\n" +
                "page id=1 name=\"P1\" width=210 height=297\n" +
                "  layer name=\"L1\"\n" +
                "    shape id=2 type=cdrGroupShape name=\"g\" x=0 y=0 w=10 h=10\n" +
                "      shape id=3 type=cdrCurveShape name=\"c1\" x=0 y=0 w=10 h=10\n" +
                "      shape id=4 type=cdrCurveShape name=\"c2\" x=0 y=0 w=10 h=10\n");
            var group = app.ActivePage.Shapes["g"];
            // The group is moved to (50, 60) before the run; afterwards it must still be the same
            // group of two curves at LeftX 50, neither rebuilt nor moved back.
            group.SetPosition(50, 60);
            var script = new ConvertToCurvesScript(app, new ConvertToCurvesSettings { ExportOptions = new SelectableSavingOptions { Type = ExportType.CurrentPage } });

            await script.ExecuteAsync(ProcessArea.Page);

            File.Delete(app.ActiveDocument.FilePath);
            Assert.Equal(50, group.LeftX);
            Assert.Equal(cdrShapeType.cdrGroupShape, group.Type);
            Assert.Equal(2, group.Shapes.Count);
        }

        [Fact]
        public async Task AnAbortedCurvesRunConvertsAndSavesNothing()
        {
            var app = StandIn.Open(Document);
            var script = new ConvertToCurvesScript(app, new ConvertToCurvesSettings());

            // The abort is requested before the run starts, so the run must end Aborted, having
            // converted no shape and written no file at the document's path.
            script.AbortProcessAsync();
            await script.ExecuteAsync(ProcessArea.Document);

            Assert.Equal(ExecState.Aborted, script.AreaState(ProcessArea.Document));
            Assert.Equal(cdrShapeType.cdrRectangleShape, app.ActiveDocument.Pages[1].Shapes[1].Type);
            Assert.False(File.Exists(app.ActiveDocument.FilePath));
        }

        [Fact]
        public void ACurvesPresetChosenInTheSetupPutsItsScopeIntoTheWindow()
        {
            using (var window = ScriptStart.Run(StandIn.Open(Document), "ConvertToCurves"))
            {
                var settings = (ConvertToCurvesSettings)(object)window.Script.ScriptSpecificSettings;
                settings.ExportOptions.Type = ExportType.CurrentPage;
                using (var setup = new frmConvertToCurvesSettings(settings.CommonScriptsSettings, settings))
                {
                    setup.Show();
                    var presets = Find<ComboBox>(setup, "cbPresets");
                    // Saving under the preset name current stores the CurrentPage scope set just
                    // before.
                    presets.Text = "current";
                    Find<Button>(setup, "btnSave").PerformClick();
                    settings.ExportOptions = new SelectableSavingOptions { Type = ExportType.AllPages };

                    // The options were replaced with AllPages, and reselecting the preset by way
                    // of null forces a selection change; that change must load CurrentPage back
                    // into both the settings and the main window's radio buttons.
                    presets.SelectedItem = null;
                    presets.SelectedItem = "current";

                    Assert.Equal(ExportType.CurrentPage, settings.ExportOptions.Type);
                    Assert.True(Find<RadioButton>(window, "CurrentPage").Checked);
                    Find<Button>(setup, "btnOK").PerformClick();
                    setup.Close();
                    // OK records the chosen preset in the workspace settings.
                    Assert.Equal("current", SettingsProvider.WorkspaceSettings.ConvertToCurves_SelectedPreset);
                }
            }
        }

        [Fact]
        public void TheJpegSaveButtonWritesAnImageOfEachCustomPageAtTheSettingsResolution()
        {
            var app = StandIn.Open(Document);
            // The document is saved as doc.sdoc first, which gives the images both their doc_
            // names and their folder.
            string folder = InNewFolder(app);
            using (var window = ScriptStart.Run(app, "ExportToJpeg"))
            {
                Assert.True(Find<RadioButton>(window, "AllPages").Checked);
                Answer<frmEditPagesRange>(dialog =>
                {
                    Find<TextBox>(dialog, "tbRange").Text = "1,3";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                Find<RadioButton>(window, "MultiPage").Checked = true;
                Assert.Equal("Pages (2)", Find<RadioButton>(window, "MultiPage").Text);

                Click(Find<Label>(window, "lblSave"));
                StandIn.Pump(() => StatusOf(window) == "Files saved: 2", what: () => StatusOf(window));
            }
            Assert.Equal(new[] { "doc_1.jpg", "doc_3.jpg" }, ImagesIn(folder).Select(Path.GetFileName));
            // 2480 × 3508 pixels is the 210 × 297 mm page at 300 dpi: 210 / 25.4 × 300 ≈ 2480.3
            // and 297 / 25.4 × 300 ≈ 3507.9.
            Assert.All(ImagesIn(folder), file => Assert.Equal(new System.Drawing.Size(2480, 3508), SizeOf(file)));
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// In the range "x, 9" over three pages, x is not a page and 9 is past the end, so no image
        /// is written and the count stays 0.
        /// </summary>
        [Theory]
        [InlineData(ExportType.MultiPage, "x, 9", new string[0])]
        public async Task AJpegRunWritesThePagesOfItsScope(ExportType scope, string range, string[] files)
        {
            var app = StandIn.Open(Document);
            string folder = InNewFolder(app);
            app.ActiveDocument.Pages[2].Shapes["t2"].CreateSelection();
            var settings = new ExportToJpegSettings { Dpi = 10 };
            settings.ExportOptions = new ExportOptions { Type = scope, CustomRange = range };
            var script = new ExportToJpegScript(app, settings);

            await script.ExecuteAsync(ProcessArea.Document);

            Assert.Equal(files, ImagesIn(folder).Select(Path.GetFileName));
            Assert.Equal(files.Length, script.ExportedFilesCount);
            Directory.Delete(folder, true);
        }

        [Theory]
        [InlineData(SavingTargetFolderEnum.SameAsDocument, "")]
        [InlineData(SavingTargetFolderEnum.LastUsed, "last")]
        [InlineData(SavingTargetFolderEnum.Fixed, "fixed")]
        public async Task AJpegRunWritesIntoTheTargetFolderAndNamesEachVariantsFileByItsParts(SavingTargetFolderEnum kind, string target)
        {
            var app = StandIn.Open(Document);
            string folder = InNewFolder(app);
            // Dpi 254 keeps the sizes whole: 210 / 25.4 × 254 = 2100 and 297 / 25.4 × 254 = 2970
            // pixels for the jpg.
            var settings = new ExportToJpegSettings { Dpi = 254, TargetFolderKind = kind, LastUsedFolder = Path.Combine(folder, "last"), FixedFolder = Path.Combine(folder, "fixed") };
            settings.ExportOptions = new ExportOptions { Type = ExportType.CurrentPage };
            // The png variant caps at 127 dpi, half of 254, so its image is 1050 × 1485. Leaving
            // out the name and adding the sheet names its file after page P1 and its number. The
            // unticked tiff variant writes nothing.
            settings.Variants.Add(new ExportVariant { Format = ExportFormatEnum.png, MaxDpi = 127, IncludeName = false, IncludeSheet = true });
            settings.Variants.Add(new ExportVariant { Checked = false, Format = ExportFormatEnum.tiff });

            await new ExportToJpegScript(app, settings).ExecuteAsync(ProcessArea.Document);

            // SameAsDocument writes into the document's own folder, so its target segment is
            // empty.
            string expected = Path.Combine(folder, target);
            // Ordinal order puts P1_1.png before doc_1.jpg, since upper-case P sorts before
            // lower-case d.
            Assert.Equal(new[] { "P1_1.png", "doc_1.jpg" }, ImagesIn(expected).Select(Path.GetFileName));
            Assert.Equal(new System.Drawing.Size(2100, 2970), SizeOf(Path.Combine(expected, "doc_1.jpg")));
            Assert.Equal(new System.Drawing.Size(1050, 1485), SizeOf(Path.Combine(expected, "P1_1.png")));
            // Trailing separators are trimmed so that a final separator on either side does not
            // fail the comparison.
            Assert.Equal(expected.TrimEnd(Path.DirectorySeparatorChar), settings.LastUsedFolder.TrimEnd(Path.DirectorySeparatorChar));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void APngVariantAddedInTheJpegSetupIsKept()
        {
            // The setup form works on this settings object directly, and the handler records
            // whether it reports a change made by the user.
            var settings = new ExportToJpegSettings { CommonScriptsSettings = new CommonScriptsSettings(StandIn.Open(Document)) };
            bool changed = false;
            settings.CommonScriptsSettings.SettingsChangedByUser += (sender, e) => changed = true;
            using (var setup = new frmExportToJpegSettings(settings.CommonScriptsSettings, settings))
            {
                setup.Show();
                Find<NumericUpDown>(setup, "nudDpi").Value = 150;
                // Armed before the add button, which shows the variant dialog modally; the
                // assertions expect format index 1 to be png.
                Answer<frmAddEditExportVariant>(dialog =>
                {
                    Find<ComboBox>(dialog, "fileFormatCombo").SelectedIndex = 1;
                    Find<TextBox>(dialog, "dpiTextBox").Text = "72";
                    Find<Button>(dialog, "okButton").PerformClick();
                });
                // The add button sits in a ToolStrip inside the variant list control, so it is
                // reached through the list's own controls and clicked as a ToolStrip item.
                var variants = (ToolStrip)Find<Control>(setup, "variantList").Controls.Find("tsVariants", true)[0];
                variants.Items["btnAddVariant"].PerformClick();
                Find<Button>(setup, "btnOK").PerformClick();
                setup.Close();
            }
            Assert.True(changed);
            Assert.Equal(150, settings.Dpi);
            // The new variant is appended after the one variant the settings already held.
            Assert.Equal(2, settings.Variants.Count);
            Assert.Equal(ExportFormatEnum.png, settings.Variants[1].Format);
            Assert.Equal(72, settings.Variants[1].MaxDpi);
        }

        [Fact]
        public void AVariantEditedByDoubleClickInTheJpegSetupStaysTickedAndWritesItsImages()
        {
            var app = StandIn.Open(Document);
            string folder = InNewFolder(app);
            using (var window = ScriptStart.Run(app, "ExportToJpeg"))
            {
                var settings = (ExportToJpegSettings)(object)window.Script.ScriptSpecificSettings;
                CheckBox shown = null;
                // The settings dialog is answered while it is open; inside that answer, a second
                // Answer waits for the variant editor that the double click shows.
                Answer<frmExportToJpegSettings>(setup =>
                {
                    Answer<frmAddEditExportVariant>(dialog =>
                    {
                        Find<TextBox>(dialog, "jpegQualityTextBox").Text = "60";
                        Find<Button>(dialog, "okButton").PerformClick();
                    });
                    var list = Find<ExportVariantList>(setup, "variantList");
                    // Double clicking the item's check box opens the editor, and the assertions
                    // require the box to stay ticked after the click messages.
                    DoubleClick(list.Items[0].Controls[0]);
                    shown = (CheckBox)list.Items[0].Controls[0];
                    Find<Button>(setup, "btnOK").PerformClick();
                });
                var link = window.Controls.OfType<LinkLabel>().Single(l => l.Text == "...");
                // LinkLabel has no public click, so the protected OnLinkClicked is invoked by
                // reflection with the link's first link; this shows the armed settings dialog.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });

                // The edited quality shows in the item's text as JPEG, 60%.
                Assert.Equal("JPEG, 60%", shown.Text);
                Assert.True(shown.Checked);
                Assert.True(settings.Variants.Single().Checked);
                Click(Find<Label>(window, "lblSave"));
                // With the default all-pages scope the save writes one image per page, three in
                // all.
                StandIn.Pump(() => StatusOf(window) == "Files saved: 3", what: () => StatusOf(window));
            }
            Assert.Equal(new[] { "doc_1.jpg", "doc_2.jpg", "doc_3.jpg" }, ImagesIn(folder).Select(Path.GetFileName));
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Saves the document as doc.sdoc in a new folder of its own and returns the folder.
        /// </summary>
        private static string InNewFolder(Corel.Interop.CorelDRAW.Application app)
        {
            // The "N" format gives 32 hex digits without hyphens, a fresh folder name for each
            // call.
            string folder = Path.Combine(Path.GetTempPath(), "seldanor-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            app.ActiveDocument.SaveAs(Path.Combine(folder, "doc.sdoc"));
            return folder;
        }

        private static string[] ImagesIn(string folder)
        {
            // The .sdoc document is left out, and ordinal sorting makes the order independent of
            // culture and of the file system's listing order.
            return Directory.GetFiles(folder).Where(f => !f.EndsWith(".sdoc")).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        private static System.Drawing.Size SizeOf(string file)
        {
            // The image is disposed before returning, so the file is not held open and its folder
            // can be deleted.
            using (var image = System.Drawing.Image.FromFile(file))
                return image.Size;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every nested control and takes the first match; a missing name throws
            // IndexOutOfRangeException from the empty array.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks a control that has no PerformClick, as the user's click does: on the window's
        /// thread, where what the click awaits goes on through the window's messages.
        /// </summary>
        private static void Click(Control control)
        {
            // The test's own context is kept and restored once OnClick returns, so only the
            // click's code and what it awaits run through the window's context.
            var test = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowContext(control));
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            SynchronizationContext.SetSynchronizationContext(test);
        }

        /// <summary>
        /// Double clicks a control as the mouse does, through its window's messages: press and
        /// release, the second press (the double click) and its release.
        /// </summary>
        private static void DoubleClick(Control control)
        {
            // These are the Win32 left-button down, up and double-click messages. wParam is 1 for
            // the left button on presses and 0 on releases, and lParam packs the point (5, 5) as y
            // in the high word and x in the low word.
            const int down = 0x201, up = 0x202, doubleClick = 0x203, leftButton = 1;
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int message in new[] { down, up, doubleClick, up })
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)(message == up ? 0 : leftButton), (IntPtr)((5 << 16) | 5)) });
        }

        /// <summary>
        /// Answers the next dialog of the kind once it shows (its modal loop runs the timer).
        /// </summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks through the thread's message loop, so it also fires
            // every 50 ms inside the modal loop of a dialog shown with ShowDialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Only a visible form of the kind counts; until the dialog shows, a tick does
                // nothing and waits for the next one.
                T dialog = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // The timer is disposed before answering so it cannot tick again while the answer
                // runs, for instance inside another dialog the answer opens.
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        private static string StatusOf(Form window)
        {
            // The window must hold exactly one status bar among its direct controls; a null
            // message reads as empty so the waits can compare it with text.
            return window.Controls.OfType<ScriptStatusBar>().Single().Message ?? string.Empty;
        }

        [Fact]
        public void EachKindOfExportCountsItsPagesInTheDocument()
        {
            var document = StandIn.Open(Document).ActiveDocument;
            var selection = document.CreateSelection();
            selection.Add(document.Pages[1].Shapes["r1"]);
            selection.Add(document.Pages[3].Shapes["r3"]);
            selection.Add(document.Pages[3].Shapes["e3"]);
            selection.CreateSelection();

            // r1 on page 1 and r3 and e3 on page 3 give Selection two pages, with page 3 counted
            // once. The range "2-3, 7" keeps pages 2 and 3 and drops 7 as past the third page.
            // MultiPage with no range counts 0.
            Assert.Equal(3, new ExportOptions { Type = ExportType.AllPages }.GetPagesAmount(document));
            Assert.Equal(1, new ExportOptions { Type = ExportType.CurrentPage }.GetPagesAmount(document));
            Assert.Equal(2, new ExportOptions { Type = ExportType.MultiPage, CustomRange = "2-3, 7" }.GetPagesAmount(document));
            Assert.Equal(0, new ExportOptions { Type = ExportType.MultiPage }.GetPagesAmount(document));
            Assert.Equal(2, new ExportOptions { Type = ExportType.Selection }.GetPagesAmount(document));
        }

        [Fact]
        public void ASelectionLeavesOutPagesOfHiddenShapesAndOfKindsNotTaken()
        {
            var document = StandIn.Open(Document).ActiveDocument;
            var selection = document.CreateSelection();
            selection.Add(document.Pages[1].Shapes["r1"]);
            selection.Add(document.Pages[3].Shapes["r3"]);
            selection.CreateSelection();

            // With hidden objects ignored, r3 drops out and only page 1 remains. Once ellipses are
            // added to the taken kinds, neither selected rectangle counts and no page is left.
            var options = new ExportOptions { Type = ExportType.Selection, IgnoreHiddenObjects = true };
            Assert.Equal(1, options.GetPagesAmount(document));
            options.IgnoreHiddenObjects = false;
            options.SelectableObjectTypes.Add(cdrShapeType.cdrEllipseShape);
            Assert.Equal(0, options.GetPagesAmount(document));
        }

        [Fact]
        public void APageRangeTakesEachPageOnceWithinTheDocument()
        {
            // The reversed range 3-1 still gives 1 to 3; the x is skipped, the repeated 2 counts
            // once and 9 lies beyond the six pages, so the result comes out sorted as 1, 2, 3, 5.
            // "all" gives every page.
            Assert.Equal(new[] { 1, 2, 3, 5 }, new PagesRangeParser("3-1; 5, x, 2, 9", 6).Parse());
            Assert.Equal(new[] { 1, 2, 3 }, new PagesRangeParser("all", 3).Parse());
        }

        [Fact]
        public void CustomPagesWithoutARangeLeaveThePageAreaOutOfTheCurvesPanel()
        {
            var app = StandIn.Open(Document, 2);
            using (var window = ScriptStart.Run(app, "ConvertToCurves"))
            {
                // The area selector is a private field of the base form, read by reflection; each
                // of its controls holds a ProcessArea in Tag.
                var areas = (Control)typeof(frmBaseScriptMainForm).GetField("procaSelectorArea", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                app.Documents[1].Activate();
                Assert.Contains(ProcessArea.Page, areas.Controls.Cast<Control>().Select(c => c.Tag));

                // The range dialog is cancelled, so the custom pages have no range, and the Page
                // area must then disappear from the selector.
                Answer<frmEditPagesRange>(dialog => Find<Button>(dialog, "btnCancel").PerformClick());
                Find<RadioButton>(window, "MultiPage").Checked = true;

                Assert.DoesNotContain(ProcessArea.Page, areas.Controls.Cast<Control>().Select(c => c.Tag));
            }
        }

        [Fact]
        public void TheJpegSelectionCountsAPageOfSeveralSelectedShapesOnce()
        {
            var app = StandIn.Open(Document);
            var document = app.ActiveDocument;
            var selection = document.CreateSelection();
            selection.Add(document.Pages[3].Shapes["r3"]);
            selection.Add(document.Pages[3].Shapes["e3"]);
            selection.CreateSelection();
            using (var window = ScriptStart.Run(app, "ExportToJpeg"))
            {
                var settings = (ExportToJpegSettings)(object)window.Script.ScriptSpecificSettings;
                Find<RadioButton>(window, "Selection").Checked = true;

                // After this change is sent as coming from the software, the amount must be 1,
                // since r3 and e3 share page 3.
                settings.CommonScriptsSettings.SendSettingsChangedBySoftware(new ChangedSetting("SaveSelectedPagesAs", document));

                Assert.Equal(1, settings.ExportOptions.Amount);
            }
        }
    }
}
