using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Classes;
using SELDANOR.Common;
using SELDANOR.Common.Logging;
using SELDANOR.Common.UI;
using SELDANOR.Controls;

namespace SELDANOR.Common.Forms
{
	/// <summary>
	/// Базовая форма для скриптов с входной точкой (Main)
	/// </summary>
	[LicenseProvider(typeof(SpecialLicenseProvider))]
	public partial class frmBaseScriptMainForm : frmBaseScriptForm
	{
		#region Свойства и события
		
		/// <summary>
		/// Событие - начало выполнения команды скрипта
		/// </summary>
		[Description("Форма запускает выполнение команды")]
		public event EventHandler StartingScriptAction; 
		/// <summary>
		/// Событие - начало выполнения команды скрипта
		/// </summary>
		protected void SendStartingScriptAction()
		{
			// Exceptions from subscribers go to the status bar instead of reaching the caller.
			try
			{
				if (StartingScriptAction != null)
					StartingScriptAction(this, new EventArgs());
			}
			catch (Exception ex)
			{
				SetErrorMessage(ex.Message);
			}
		}
		
		/// <summary>
		/// Выполняется ли операция
		/// </summary>
		[Description("Выполняется ли операция"), Browsable(false)]
		protected bool IsActionInProgress {get;set;}

		#region Методы
		
		/// <summary>
		/// Команда останова
		/// </summary>
		public virtual void AbortAction()
		{
			// Throws while an operation runs. Callers must catch InvalidOperationException and
			// wait for the operation to end.
			if (IsActionInProgress)
			{
				//еще рано закрывать форму, нужно дождаться отмены операции
				throw new InvalidOperationException(ResStrings.ExciptionActionInProgress);
			}
		}

		/// <summary>
		/// Период проверки изменения выбранных объектов
		/// </summary>
		[Description("Период проверки изменения выбранных объектов"), Browsable(true), DefaultValue(100)]
		public int SelectionChangeCheckInterval { get; set; }
		
		/// <summary>
		/// Показывать ли кнопку вызова настроек
		/// </summary>
		[Description("Показать кнопку вызова настроек"), Browsable(true), DefaultValue(true)]
		public bool ShowSetupButton { get; set; }
		
		/// <summary>
		/// Показывать ли ссылву на обновление
		/// </summary>
		[Description("Показать ссылку вызова обновлений"), Browsable(true), DefaultValue(false)]
		public bool ShowUpdateLink { get; set; }
		
		/// <summary>
		/// Форма проверяет при закрытии - идет ли выполнение скрипта
		/// </summary>
		[Browsable(true), DefaultValue(true)]
		[Description("Проверять активность операции при закрытии формы")]
		public bool CheckProgressOnClosing {get;set;}
		
		//флаг - проверялись ли уже выбранные объекты при запуске команды
		private bool initialSelectionIsChecked = false; 
		
		/// <summary>
		/// Событие Shown
		/// </summary>
		private void BaseScriptMainForm_Shown(object sender, EventArgs e)
		{
			//подписка и вызов скриптов, зависящих от событий CorelDRAW
			//если приложение открыто из CorelDRAW
			//приложение в окне тоже считается открытым из CorelDRAW
			if ((CorelApp.AppWindow != null && CorelApp.Windows.Count > 0) || Config.DebugKey == "RUN")
			{
				// Shown fires once per form instance. The flag only records that the initial
				// selection was handled.
				if (!initialSelectionIsChecked)
				{
					//сбросим флаг в любом случае, чтобы не вызывался повторно
					initialSelectionIsChecked = true;
				}
				//первый вызов метода если команда была запущена сразу
				//то почему-то в CurrentSelection выбранные объекты оказываются раньше, чем они реально выбраны
				if (IsAutoSelect)
					SelectCorrectObjects();
			}
		}
		
		#region Методы, обрабатывающие события, связанные с выбором, документом и страницей

		/// <summary>
		/// Приложение CorelDRAW
		/// </summary>
		[Description("Приложение, вызывающее форму"), Browsable(false)]
		public Corel.Interop.CorelDRAW.Application CorelApp
		{
			// The Corel properties below read live application state on every access. Nothing is
			// cached.
			get { return scriptCorel.Application; }
		}
		
		/// <summary>
		/// Текущие выбранные объекты
		/// </summary>
		[Browsable(false), Description("Текущие выбранные объекты")]
		public Corel.Interop.CorelDRAW.ShapeRange CurrentSelection
		{
			get { return CorelApp.ActiveSelectionRange; }
		}

		/// <summary>
		/// Текущий активный документ
		/// </summary>
		[Browsable(false), Description("Текущий активный документ")]
		public Corel.Interop.CorelDRAW.Document CurrentDocument
		{
			get { return CorelApp.ActiveDocument; }
		}
		
		/// <summary>
		/// Текущая активная страница
		/// </summary>
		[Browsable(false), Description("Текущая активная страница")]
		public Corel.Interop.CorelDRAW.Page CurrentPage
		{
			get { return CorelApp.ActivePage; }
		}
		
		/// <summary>
		/// Проверка - пустой ли документ
		/// </summary>
		[Browsable(false), Description("Проверка - пустой документ")]
		public bool IsEmptyDocument
		{
			get { return CorelApp.Documents.Count == 0; }
		}
		
		/// <summary>
		/// Проверка - выбраны ли объекты
		/// </summary>
		[Browsable(false), Description("Проверка - нет выбранных объектов")]
		public bool IsEmptySelection
		{
			get { return CurrentSelection.Count == 0; }
		}
		
		/// <summary>
		/// Проверка - многостраничный ли документ
		/// </summary>
		[Browsable(false), Description("Проверка - многостраничный документ")]
		public bool IsMultipage
		{
			get { return CurrentDocument.Pages.Count > 1; }
		}

		/// <summary>
		/// Приложение CorelDRAW было присвоено
		/// </summary>
		protected virtual void OnCorelApplicationAssign() {}
		
		private void scriptCorel_DocumentMinimized(Corel.Interop.CorelDRAW.Document doc)
		{
		}
		
		/// <summary>
		/// Окно CorelDRAW было деактивировано
		/// </summary>
		protected virtual void OnCorelWindowDeactivate() {}
		private void CorelAppWindowDeactivate()
		{
			DebugService.WriteLineAfter(basicDebugFile, "Event - Форма " + this.GetType().ToString() + " - CorelDraw Window Deactivate");
			
			OnCorelWindowDeactivate();
		}
		
		/// <summary>
		/// Returns false, so both handlers always continue past this check.
		/// </summary>
		private bool OnCorelDocumentDeactivate()
		{
			return false;
		}
		
		void scriptCorel_WindowActivate(Corel.Interop.CorelDRAW.Document doc, Corel.Interop.CorelDRAW.Window window)
		{
			Corel_WindowActivate(doc, window);
		}

		/// <summary>
		/// Окно CorelDRAW было активировано
		/// </summary>
		protected virtual void Corel_WindowActivate(Corel.Interop.CorelDRAW.Document doc, Corel.Interop.CorelDRAW.Window window)
		{
			DebugService.WriteLineAfter(basicDebugFile, "Event - Форма " + this.GetType().ToString() + " - CorelDraw Window Activate");
		}

		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Removing these handlers stops CorelDRAW events from calling into a form that has
			// already closed.
			scriptCorel.WindowActivate -= scriptCorel_WindowActivate;
			scriptCorel.WindowDeActivate -= CorelAppWindowDeactivate;
		}

		/// <summary>
		/// Активный документ изменен
		/// </summary>
		protected virtual void ActiveDocumentChanged() {}
		private void HandleActiveDocumentChanged()
		{
			DebugService.WriteLineAfter(basicDebugFile, "Event - Форма " + this.GetType().ToString() + " - ActiveDocumentChanged");

			if (OnCorelDocumentDeactivate())
				return;
			//здесь вызываем только если активный документ сменился
			if (!IsSameDocument)
			{
				// Order matters: the default action page is set before the subclass hook, so the
				// hook sees it. Control states are updated after the hook, and only then does
				// Process(true) run.
				SetDefaultActionPage();

				ActiveDocumentChanged();

				SetControlsState();
				Process(true);
			}
		}
		
		bool IsSameDocument
		{
			// The document is identified by the hash code of the ActiveDocument wrapper as a
			// string. It is compared with currentActDocument.
			get { return currentActDocument == Convert.ToString(CorelApp.ActiveDocument.GetHashCode()); }
		}

		/// <summary>
		/// Выбранные объекты изменены
		/// </summary>
		protected virtual void SelectionChanged() {}
				
		/// <summary>
		/// Событие - текущая страница изменена
		/// </summary>
		protected virtual void ActivePageChanged() {}
		private void HandleActivePageChanged(Page activePage)
		{
			//отключим и сразу же включим - чтобы идентификатор был действительным
			EnableDocumentEvents(false);
			EnableDocumentEvents(true);
			
			DebugService.WriteLineAfter(basicDebugFile, "Event - Форма " + this.GetType().ToString() + " - ActivePageChanged");
			
			if (OnCorelDocumentDeactivate())
				return;
			
			//здесь вызываем только если документ тот же (если изменен, то будет вызван его метод), но сменилась страница
			if (IsSameDocument && currentPage != activePage.Index)
			{
				// On a page switch the default action page is reset only when
				// IsSetDefaultActionPage is true. A document switch always resets it.
				if (IsSetDefaultActionPage)
					SetDefaultActionPage();
				
				ActivePageChanged();
				
				SetControlsState();
			}
		}
		
		/// <summary>
		/// Index of the last handled page, compared with activePage.Index to detect a real page
		/// switch.
		/// </summary>
		int currentPage;
		string currentActDocument;
		
		/// <summary>
		/// Обработка изменения области обработки
		/// </summary>
		public virtual void ProcessAreaChanged()
		{
			// The base version only recomputes the process area, so overrides that replace it lose
			// that step.
			SetProcessArea();
		}
		
		#endregion

		#endregion
		#endregion
		
		#region Свойства и методы для работы с индикацией прогресса
		
		/// <summary>
		/// Показать прогресс бар
		/// </summary>
		/// <param name="maxVal">Максимальное количество шагов</param>
		public void ShowActionProgress(int? maxVal = null, bool setMessage = false)
		{
			// Workers may report progress after the form is closed. ObjectDisposedException from
			// the update is swallowed so the worker keeps going.
			try
			{
				// Progress calls may come from a worker thread. The bar and message updates are
				// marshalled to the UI thread with Invoke, otherwise they run directly.
				if (this.InvokeRequired)
				{
					Invoke((Action)(() => ShowActionProgressAbstract(maxVal)));
				}
				else
				{
					ShowActionProgressAbstract(maxVal);
				}
				
				if (setMessage)
				{
					if (this.InvokeRequired)
						Invoke((Action)(() => barMain.Message = ResStrings.InProcess));
					else
						barMain.Message = ResStrings.InProcess;
				}
			}
			catch (ObjectDisposedException)
			{}
		}
		
		/// <summary>
		/// Переход на следующий шаг прогресса
		/// </summary>
		/// <param name="step">Количество шагов</param>
		public void StepActionProgress(int step = 1)
		{
			try
			{
				if (this.InvokeRequired)
				{
					Invoke((Action)(() => barMain.Step(step)));
				}
				else
				{
					barMain.Step(step);
				}
			}
			catch (ObjectDisposedException)
			{}
		}
		
		/// <summary>
		/// Переход на определенный шаг прогресса
		/// </summary>
		/// <param name="steps">Всши шаги</param>
		public void SetCurrentProgress(long steps)
		{
			try
			{
				if (this.InvokeRequired)
				{
					Invoke((Action)(() => barMain.Current = steps));
				}
				else
				{
					barMain.Current = steps;
				}
			}
			catch (ObjectDisposedException)
			{}
		}
		
		/// <summary>
		/// Скрыть прогресс бар
		/// </summary>		
		public void HideActionProgress(bool setMessage = false)
		{
			try
			{
				//если прогресс-бар уже скрыт
				if (this.InvokeRequired)
				{
					if (!barMain.Visible)
						return;
					
					Invoke((Action)(() => HideActionProgressAbstract()));
				}
				else
				{
					HideActionProgressAbstract();
				}
				
				if (setMessage)
				{
					if (this.InvokeRequired)
						Invoke((Action)(() => barMain.Message = ResStrings.Ready));
					else
						barMain.Message = ResStrings.Ready;
				}
			}
			catch (ObjectDisposedException)
			{}
		}
		
		#endregion
		
		#region Инфо-сообщения в форме
		
		/// <summary>
		/// Установка сообщения
		/// </summary>
		/// <param name="msg">Сообщение</param>
		public void SetInfoMessage(CheckupMessage msg, int timer = 0)
		{
			SetInfoMessage(msg.Text);
		}
		
		/// <summary>
		/// Установка сообщения
		/// </summary>
		/// <param name="msg">Сообщение</param>
		protected void SetInfoMessage(string msg, int timer = 0)
		{
			ShowStatusMessage(msg, kind: MessageKindEnum.Info, timer: timer);
			
			// With AutoHideTimer on, only info messages start actTimer; errors and warnings do
			// not. The Tick handler is attached in ReadSettings.
			if (Config.Kernel.AutoHideTimer)
				actTimer.Start();
		}

		/// <summary>
		/// Установка сообщения об ошибке
		/// </summary>
		/// <param name="msg">Сообщение</param>
		protected void SetErrorMessage(string msg, int timer = 0)
		{
			ShowStatusMessage(msg, kind: MessageKindEnum.Error, timer: timer);
		}

		/// <summary>
		/// Установка сообщения предупреждения
		/// </summary>
		/// <param name="msg">Сообщение</param>
		protected void SetWarningMessage(string msg, int timer = 0)
		{
			ShowStatusMessage(msg, kind: MessageKindEnum.Warning, timer: timer);
		}
		
		/// <summary>
		/// Установка сообщения
		/// </summary>
		/// <param name="msg">Сообщение</param>
		protected void SetInfoMessageByID(string msgID, int timer = 0)
		{
			ShowStatusMessageByID(msgID, kind: MessageKindEnum.Info, timer: timer);
			if (Config.Kernel.AutoHideTimer)
				actTimer.Start();
		}
		
		/// <summary>
		/// Установка сообщения об ошибке
		/// </summary>
		/// <param name="msg">Сообщение</param>
		protected void SetErrorMessageByID(string msgID, int timer = 0)
		{
			ShowStatusMessageByID(msgID, kind: MessageKindEnum.Error, timer: timer);
		}
		
		/// <summary>
		/// Установка сообщения предупреждения
		/// </summary>
		/// <param name="msg">Сообщение</param>
		protected void SetWarningMessageByID(string msgID, int timer = 0)
		{
			ShowStatusMessageByID(msgID, kind: MessageKindEnum.Warning, timer: timer);
		}

		/// <summary>
		/// Отображение информации о состоянии
		/// </summary>
		/// <param name="msg">Сообщение</param>
		/// <param name="kind">Тип сообщений</param>
		protected void ShowStatusMessage(string msg = "", int page = 0, MessageKindEnum kind = MessageKindEnum.Info, int timer = 0)
		{
			this.Invoke((Action)(() => this.lnkLog.Visible = true));
			this.Invoke((Action)(() => barMain.MessageKind = kind));
			// The message is passed as a format argument, not as the format itself, so braces
			// inside msg are shown literally.
			this.Invoke((Action)(() => barMain.Message = String.Format(provider, "{0}", msg)));
			
			// A negative page shows the message in the bar but skips writing it to the debug log.
			if (page < 0)
			{
				return;
			}
			
			// Errors go to the Errors debug file. Info and warnings go to Main.
			if (kind == MessageKindEnum.Error)
				DebugService.WriteLine(msg, DebugFile.Errors);
			else
				DebugService.WriteLine(msg, DebugFile.Main);
		}
		
		/// <summary>
		/// Отображение информации о состоянии
		/// </summary>
		/// <param name="msgID">ID сообщения</param>
		/// <param name="kind">Тип сообщений</param>
		protected void ShowStatusMessageByID(string msgID, int page = 0, MessageKindEnum kind = MessageKindEnum.Info, int timer = 0)
		{
			ShowStatusMessage(ParametredStringResult.GetString(CultureInfo.CurrentCulture, false, msgID), page, kind, timer);
		}
		#endregion

		#region Дополнительная кнопка и метод
		private void lnkSetup_LinkClicked(object sender, EventArgs e)
		{
			CallSetup();
		}
		
		/// <summary>
		/// Вызов специфических для скрипта настроек
		/// </summary>
		protected virtual void CallSetup(){}
		
		#endregion
		
		#region Логирование
		/// <summary>
		/// Очистка лога
		/// </summary>
		public void ClearLog()
		{
			tbLog.Clear();
		}
		
		/// <summary>
		/// Установка текста лога
		/// </summary>
		/// <param name="log">Лог</param>
		public void SetLog(SELDANOR.Common.Logging.Logger log, bool showLogErrorResult = false)
		{
			//если будет задан пустой лог, то это фактически очистка лога
			ClearLog();

			tbLog.AppendText(log.ResultMessage);
			
			if (showLogErrorResult)
				ShowLogErrorResult();
		}
		
		/// <summary>
		/// Показать результат ошибок
		/// </summary>
		public void ShowLogErrorResult()
		{
			//массив объектов в строковом виде
			List<string> arrLog = new List<string>();
			// Splits on '\n' only. A line ending in "\r\n" keeps its trailing '\r', so
			// "a\r\n\r\nb" becomes "a\r", "\r" and "b". Only lines that are truly empty are
			// dropped.
			foreach (var item in tbLog.Text.Split('\n'))
			{
				if (item != string.Empty)
				{
					arrLog.Add(item);
				}
			}
			
			// If the log has no non-empty lines, it shows the AllRight string instead of staying
			// blank.
			if (arrLog.Count == 0)
			{
				arrLog.Add(ResStrings.AllRight);
			}
			
			tbLog.Lines = arrLog.ToArray();
		}
		#endregion

		/// <summary>
		/// Обработка закрытия формы
		/// </summary>
		private void frmBaseScriptMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			//если при закрытии скрипт работает
			if (IsActionInProgress && CheckProgressOnClosing)
			{
				//отменим закрытие - нужно дождаться завершения работы
				e.Cancel = true;
			}
		}

		#region Настройки
		
		/// <summary>
		/// Чтение настроек
		/// </summary>
		protected virtual void ReadSettings()
		{
			if (Config.Kernel.AutoHideTimer)
			{
				// Tick is subscribed on every call, so ReadSettings must run once per form or
				// actTimer_Tick fires several times per tick.
				actTimer.Interval = Config.Kernel.AutoHideTimerInterval;
				actTimer.Tick += new EventHandler(actTimer_Tick);
			}
		}
		#endregion
		
		/// <summary>
		/// Высвобождение ресурсов
		/// </summary>
		/// <param name="disposing">Явное высвобождение или из финализатора</param>
		protected override void Dispose(bool disposing)
		{
			// Components, actTimer and log are disposed only on explicit disposal.
			// DisableDocumentEvents and base.Dispose run in both paths.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				
				if (actTimer != null)
					actTimer.Dispose();
				
				log.Dispose();
			}
			
			DisableDocumentEvents();
			
			base.Dispose(disposing);
		}
	}
}
