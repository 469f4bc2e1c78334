/*
 * Links a project's CorelDRAW template to a document. The control holds the active document, the
 * project and the application as properties, and its header buttons open the project's local
 * template file, bring the active document forward, or close it and pick again. ActiveDocument is
 * the state they share: the activate, refresh and close handlers check it for null first, the
 * close paths clear it right after Close, and disposal closes any document still held. License
 * validation runs once, in the static constructor.
 */
namespace SELDANOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Corel.Interop.CorelDRAW;
    using SELDANOR.Common;
    using SELDANOR.Scripts;

    [ToolboxItem(true), LicenseProvider(typeof(ControlsLicenseProvider))]
    public partial class CorelDocTemplatePicker : SELDANOR.BaseLocalizableControl
    {
        [Browsable(false), Description("Текущий активный документ CorelDraw")]
        public Document ActiveDocument { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Description("Имя шаблона"), Browsable(false)]
        public SELDANOR.Common.IProjectCorelDocTemplateBased Project { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Browsable(false), Description("Активное приложение")]
        public Application CorelApp { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Description("Пользователь изменил документ")]
        public event EventHandler DocPicked;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FirstFill()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CorelDocTemplatePicker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_LocalTemplate_Click(object sender, EventArgs e)
        {
            // Without a project there is no template to open, so the click is ignored.
            if (this.Project != null)
            {
                // The local file is rechecked before the existence test, and only a file that
                // passes FileExists(true, true) is opened in CorelDRAW.
                RetainerProductXmlCorelFile retainerProductXmlCorelFile = this.Project.Template.RetainerProductXmlCorelFile(null);
                retainerProductXmlCorelFile.RecheckLocalFile();
                if (retainerProductXmlCorelFile.FileExists(true, true))
                {
                    retainerProductXmlCorelFile.OpenInCorel();
                    return;
                }
                // When the template file is missing, the held document reference is dropped
                // without calling Close, and the user is told that no local template was found at
                // the given path.
                this.ActiveDocument = null;
                SELDANOR.Controls.TopMostMessageBox.Show(ExpertScreensConstants.CorelDocTemplatePicker_bt_LocalTemplate_Click_Не_удалось_найти_локальный_шаблон_по_указанному_пути, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadLocalizedNames()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NoDoc()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDocPicked()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PickActiveDocument()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_OpenInCorel_ClickMouseButton(object sender, EventArgs e)
        {
            // Activate brings the held document forward in CorelDRAW; with no document held, the
            // click does nothing.
            if (this.ActiveDocument != null)
            {
                this.ActiveDocument.Activate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_refresh_text_ClickMouseButton(object sender, EventArgs e)
        {
            if (this.ActiveDocument != null)
            {
                // The document is closed and the reference cleared before PickActiveDocument runs,
                // so the closed document is no longer held when a new one is picked; NoDoc runs
                // last.
                this.ActiveDocument.Close();
                this.ActiveDocument = null;
                this.PickActiveDocument();
                this.NoDoc();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_CloseDocument_Click(object sender, EventArgs e)
        {
            if (this.ActiveDocument != null)
            {
                // This is the same close-and-clear step as refresh, without picking a new
                // document.
                this.ActiveDocument.Close();
                this.ActiveDocument = null;
                this.NoDoc();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CorelDocTemplatePicker_EnabledChanged(object sender, EventArgs e)
        {
            // Re-enabling changes nothing; only switching the control off triggers NoDoc.
            if (base.Enabled)
            {
                return;
            }
            this.NoDoc();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshLabelVisibility()
        {
            // The header label is shown only while a localization is attached.
            this.label1.Visible = base.Localization != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The components container owns refreshTimer, so disposing the container also
                // disposes that timer.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                if (this.ActiveDocument != null)
                {
                    // Any failure while closing the document is swallowed, so base.Dispose below
                    // still runs.
                    try
                    {
                        this.ActiveDocument.Close();
                        this.ActiveDocument = null;
                    }
                    catch
                    {
                    }
                }
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CorelDocTemplatePicker()
        {
            // Throws when the license is not valid, and an exception in a static constructor makes
            // the whole type unusable for later construction.
            LicenseManager.Validate(typeof(CorelDocTemplatePicker));
        }

        private System.Windows.Forms.Timer refreshTimer;

        private System.Windows.Forms.Panel panel1;

        private SELDANOR.Controls.NullableButton bt_OpenInCorel;

        private System.Windows.Forms.Label label1;

        private SELDANOR.Controls.NullableButton LineHeadStyle;

        private SELDANOR.Controls.NullableButton bt_refresh_text;
    }
}
