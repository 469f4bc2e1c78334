using System;
using System.IO;
using System.Windows.Forms;
using SELDANOR.Classes;
using SELDANOR.Common.Forms.GridControl;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;
using SELDANOR.Common.Astronomy;
using SELDANOR.Common.Forms.ComboBoxControl.Specific;
using SELDANOR.Classes.Enums.CommonEnumerations;
using SELDANOR.Common.Forms.CtlBaseObjectEdit;
using SELDANOR.Common.Forms.CtlCalFontLayout;

namespace SELDANOR.Common.Forms.Calendars
{
    public partial class frmAddEditCFLObject : frmBaseScriptForm
    {
        /// <summary>
        /// Created or modified object
        /// </summary>
        public CFLBaseObject CflObject { get; private set; }

        /// <summary>
        /// Zwraca prawde gdy byly wprowadzone zmiany dotyczace obiektu i pokazania kalendarza
        /// </summary>
        public bool CalendarSettingsChanged { get; private set; } = true;

        /// <summary>
        /// InitializeComponent runs first because InitializeGUIElements and LoadLocalizedStrings
        /// both work on the designer controls it creates.
        /// </summary>
        public frmAddEditCFLObject(BaseScript script, CommonScriptsSettings commonSettings, CFLBaseObject cflObject)
            : base(script, commonSettings)
        {
            InitializeComponent();

            InitializeGUIElements();

            LoadLocalizedStrings();

            // When the base form holds no object to edit, a new CFLBaseObject is created, so
            // CflObject is never null once construction ends.
            if (EditObject == null)
                CflObject = new CFLBaseObject();
            else
                CflObject = (CFLBaseObject)EditObject;

            // The title is set after LoadLocalizedStrings, so this text is the one that stays even
            // if that call also sets Text.
            Text = RTMessages.GetMessage(MsgESTranslationKeys.gfrmAddEditCFLObject_frmAddEditCFLObject_1);
        }

        #region Private Methods

        private void Init_Localized_Controls_Strings()
        {
        }

        private void frmAddEditCFLObject_Load(object sender, EventArgs e)
        {
            Init_Localized_Controls_Strings();
        }

        #endregion

        #region OBJECT LIST

        private void btnObjAddToGroup_Click(object sender, EventArgs e)
        {
        }

        private void btnObjRemoveFromGroup_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Combo Box Control Events

        private void cbxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ChangeObjectProperties(object sender, EventArgs e)
        {
        }

        private void btnTextLanguage_Click(object sender, EventArgs e)
        {
            // The path is relative to the current working directory. If no LangCCF folder exists
            // there, the click does nothing.
            if (!Directory.Exists("LangCCF"))
                return;

            frmEditCFLTextLanguage form = new frmEditCFLTextLanguage(Script, commonSettings);
            // This blocks until the language form closes, and its result is not read.
            form.ShowDialog();
        }

        private void cbShowTransparent_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void HeightChangedEvent(object sender, EventArgs e)
        {
        }

        #endregion

        #region AreaEditorControl events

        private void btnAreaEditorSaveChanges_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
    
}
