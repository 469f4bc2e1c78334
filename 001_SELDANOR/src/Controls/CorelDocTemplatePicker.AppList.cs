/*
 * Lets the user choose one of the running CorelDRAW instances from a list and take that instance's
 * active document as the project's template. The constructor fills the list from
 * CorelAppHelper.GetActiveDraw and then refreshes. A selection change and each of the buttons end
 * in RefreshCorelsList. That method hides and releases the application of the previously picked
 * document, then shows the newly selected application. It finds that application's active document
 * by window handle, shows the document's path in green or a warning in red, and reloads Project
 * from the file, raising DocPicked. The licence is validated once, in the static constructor.
 */
using Corel.Interop.CorelDRAW;
using SELDANOR.Classes;
using SELDANOR.Common;
using SELDANOR.ProjectTools.ProjectTypes;
using SELDANOR.Scripts;
using SELDANOR.Scripts.CorelApp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Предоставлет возможность выбрать корелевский документ в качестве шаблона
    /// </summary>
    [ToolboxItem(true)]
    [LicenseProvider(typeof(LicenseProviderRs))]
    public partial class CorelDocTemplatePicker : BaseLocalizableControl
    {
        [Description("Имя шаблона")]
        [Browsable(false)]
        public IProjectCorelDocTemplateBased Project { get; set; }

        [Description("Пользователь изменил документ")]
        public event EventHandler DocPicked;

        [Description("Текущий активный документ CorelDraw")]
        [Browsable(false)]
        public Document ActiveDocument { get; set; }

        [Description("Активное приложение")]
        [Browsable(false)]
        public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }

        static CorelDocTemplatePicker()
        {
            // The static constructor runs before the first instance is created, so a failed
            // validation stops any instance from being built.
            LicenseManager.Validate(typeof(CorelDocTemplatePicker));
        }

        public CorelDocTemplatePicker()
        {
            InitializeComponent();
            // The list must be filled before the refresh. With no selection, the refresh only
            // clears CorelApp.
            FillCorelsList();
            RefreshCorelsList();

        }

        void CorelsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshCorelsList();
        }

        /// <summary>
        /// Подгружает названия
        /// </summary>
        public override void LoadLocalizedNames()
        {
            linkLabel4.Text = "Выбрать";
        }

        /// <summary>
        /// Заполняет список корелей
        /// </summary>
        private void FillCorelsList()
        {
            try
            {
                // Any exception stops the filling and is shown in a message box. Instances already
                // added stay in the list.
                foreach (var item in CorelAppHelper.GetActiveDraw())
                {
                    CorelsList.Items.Add(item as Corel.Interop.CorelDRAW.Application);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Ищет текущий активный документ в запущеных корелях
        /// </summary>
        public void PickActiveDocument()
        {
            // With no application or no active document, ActiveDocument keeps its value. During a
            // refresh that value is null.
            if (CorelApp == null || CorelApp.ActiveDocument == null) return;
            foreach (var item in CorelApp.Documents)
            {
                Corel.Interop.CorelDRAW.Document doc = item as Corel.Interop.CorelDRAW.Document;
                if(doc == null) continue;
                // The active document is matched by window handle, so the stored reference is the
                // one taken from the Documents collection.
                if (!doc.HWND.Equals(CorelApp.ActiveDocument.HWND))
                    continue;
                ActiveDocument = doc;
                break;
            }

        }

        void corelsList1_VisibleChanged(object sender, EventArgs e)
        {
            lblSelectedDoc.Visible = CorelsList.Visible;
        }

        void PickActiveDoc_Click(object sender, EventArgs e)
        {
            RefreshCorelsList();
        }

        void SelectNewCorelDoc_Click(object sender, EventArgs e)
        {
            // Without a project nothing happens. Otherwise the template is cleared and DocPicked
            // is raised with the project as sender. The refresh that follows can raise DocPicked a
            // second time.
            if (Project == null) return;
            if (Project.Template != null)
            {
                Project.Template = null;
            }
            if (DocPicked != null)
                DocPicked(Project, null);
            RefreshCorelsList();
        }

        void JustOpenDoc_Click(object sender, EventArgs e)
        {
            // With a project set, this does the same refresh as the other buttons.
            if (Project == null) return;
            RefreshCorelsList();
        }

        void RefreshCorelsList()
        {
            // The application of the previously picked document is hidden and its COM reference
            // released before a new one is taken. CorelApp is then cleared whatever the selection.
            if (ActiveDocument != null)
            {
                ActiveDocument.Application.Visible = false;
                Marshal.ReleaseComObject(ActiveDocument.Application);

                ActiveDocument = null;
            }
            CorelApp = null;
            if (CorelsList.SelectedIndex != -1)
            {
                CorelApp = CorelsList.Items[CorelsList.SelectedIndex] as Corel.Interop.CorelDRAW.Application;
                // The selected instance is made visible before its active document is searched.
                CorelApp.Visible = true;
                PickActiveDocument();
                // A document that has never been saved has an empty FullFileName, so it is
                // reported in red as no template.
                if (ActiveDocument != null && ActiveDocument.FullFileName != "")
                {
                    lblSelectedDoc.Text = ActiveDocument.FullFileName;
                    lblSelectedDoc.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblSelectedDoc.Text = "Шаблон не выбран. \nВыберите активный CorelDraw с открытым шаблоном";
                    lblSelectedDoc.ForeColor = System.Drawing.Color.Red;
                }

                // The reload runs for any found document, including one with an empty path.
                // DocPicked follows with Project as sender.
                if (ActiveDocument != null && Project != null)
                {
                    Project.Reload(ActiveDocument.FullFileName,CorelApp);
                    if (DocPicked != null)
                        DocPicked(Project, null);

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
