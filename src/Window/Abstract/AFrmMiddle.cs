/*
 * Base window for the app's screens. The constructor fills the title, clears the status line,
 * hides the progress bar, shows the version and caches four singletons. It also captions the back
 * button as either quit or back. The Shown handler sets the caption, turns off header visual
 * styles, wires grid handlers and then creates the list input helper, which Dispose releases.
 * Closing runs BeforeFormClosing subscribers first and, in quit mode, asks for confirmation. Every
 * member wraps a caught exception in a new Exception whose message holds the method, the
 * stack-trace line suffix and the exception type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class.Singleton;
using KentanFutan.Class.Static;
using KentanFutan.Properties;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Window.Abstract
{
	using Control = System.Windows.Forms.Control;
	/// <summary>
	/// 各種フォームのテンプレート画面
	/// </summary>
	internal partial class AFrmMiddle : Form
	{
		/// <summary>
		/// Same signature as FormClosingEventHandler, so a subscriber can set e.Cancel to stop the
		/// close before the quit confirmation is ever asked.
		/// </summary>
		public delegate void EventBeforeFormClosing(object sender, FormClosingEventArgs e);

		/// <summary>
		/// Created at the end of the Shown handler, so it is null until the form is first shown and
		/// stays null if that handler returns early.
		/// </summary>
		private ClsCommonListControlInputSupport _clsListSupport;

		/// <summary>
		/// With no subscribers this does nothing. It is called from the FormClosing handler before
		/// the quit check, so a cancel set here skips the confirmation dialog.
		/// </summary>
		protected virtual void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
		{
			if (BeforeFormClosing != null)
			{
				BeforeFormClosing(sender, e);
			}
		}

		/// <summary>
		/// These attributes list the event in the designer's property grid under its own category.
		/// </summary>
		[Browsable(true)]
		[Description("画面終了前")]
		[Category("独自イベント")]
		[ParenthesizePropertyName(true)]
		public event EventBeforeFormClosing BeforeFormClosing;

		/// <summary>
		/// Declared with new, so this runs only through an AFrmMiddle-typed reference; calls
		/// through Form or IDisposable go straight to the base Dispose.
		/// </summary>
		internal new void Dispose()
		{
			try
			{
				if (_clsListSupport != null)
				{
					_clsListSupport.Dispose();
					GC.ReRegisterForFinalize(_clsListSupport);
					_clsListSupport = null;
				}
				base.Dispose();
			}
			catch (Exception ex)
			{
				// Message layout: location as Class.Method, then the stack trace's trailing "行
				// <digits>" match (empty when the trace does not end that way), the exception
				// type, a dash separator and the original message. The original exception is kept
				// as the inner exception.
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="paramTitle">画面タイトル</param>
		/// <param name="paramQuit">True=システム終了ボタン、False=戻るボタン</param>
		protected internal AFrmMiddle(string paramTitle, bool paramQuit = false)
			: this()
		{
			// The private constructor has already run InitializeComponent, so every control exists
			// before it is touched here.
			try
			{
				lblTitle.Text = paramTitle;
				// Called with no argument, StatusMessage clears the status label.
				StatusMessage();
				// The default maximum of -1 makes StatusProgressInitialize hide the bar.
				StatusProgressInitialize();
				lblVersion.Text = $"Ver:{SClsInfo.ICST_VERSION}";
				// The four properties get their values only here (their setters are private), so
				// they are null until this constructor finishes.
				DateCalc = STClsCommonDateCalc.GetInstance();
				Config = STClsConfig.GetInstance();
				Log = STClsCommonLog.GetInstance();
				Param = STClsCmdParm.GetInstance();
				// This caption also acts as the mode flag: FormClosing compares the button text
				// with the exact quit string to decide whether to confirm.
				btnBack.Text = (paramQuit ? "システム終了(&Q)" : "戻る(&B)");
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// Used only by the public constructor via this(). InitializeComponent sits outside the
		/// try, so a designer failure is not wrapped.
		/// </summary>
		private AFrmMiddle()
		{
			InitializeComponent();
			try
			{
				Icon = Resources.IcoMain;
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams createParams = base.CreateParams;
				// 512 is 0x200, the Win32 CS_NOCLOSE class style, which disables the close command
				// in the window's system menu and title bar.
				createParams.ClassStyle |= 512;
				return createParams;
			}
		}

		private void AFrmMiddle_Shown(object sender, EventArgs e)
		{
			try
			{
				// The cast throws if AcceptButton is not a Button, and the catch below wraps that
				// error.
				if (AcceptButton != null)
				{
					((Button)AcceptButton).Focus();
				}
				// An empty title gives the form's Name as the caption; otherwise, for example,
				// title "Menu" and Name "FrmMenu" give "Menu[FrmMenu]".
				if (SClsCommonUtil.IsNullValue(lblTitle.Text))
				{
					Text = base.Name;
				}
				else
				{
					Text = string.Format("{0}[{1}]", new string[2]
					{
						lblTitle.Text,
						Name
					});
				}
				Control[] allControls = SClsCommonUtil.GetAllControls(this);
				// Returning here also skips creating the list input helper.
				if (allControls == null || allControls.Length < 1)
				{
					return;
				}
				Control[] array = allControls;
				foreach (Control control in array)
				{
					// Reflection catches any control type that exposes this property, not only
					// DataGridView. Setting it to false lets the application's own header colors
					// show instead of the theme's.
					PropertyInfo property = control.GetType().GetProperty("EnableHeadersVisualStyles", BindingFlags.Public | SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
					if (property != null)
					{
						property.SetValue(control, false, null);
					}
					if (control is DataGridView)
					{
						DataGridView dataGridView = (DataGridView)control;
						dataGridView.ClearSelection();
						// Removing before adding keeps each grid at one subscription per handler.
						dataGridView.CurrentCellDirtyStateChanged -= EventGridCurrentCellDirtyStateChanged;
						dataGridView.CurrentCellDirtyStateChanged += EventGridCurrentCellDirtyStateChanged;
						dataGridView.DataBindingComplete -= EventDataBindingComplete;
						dataGridView.DataBindingComplete += EventDataBindingComplete;
						// Called directly with null arguments to clear any selection left by data
						// bound before the handler was attached.
						EventDataBindingComplete(dataGridView, null);
					}
				}
				// Created last, after every control's setup is finished.
				_clsListSupport = new ClsCommonListControlInputSupport(this, true);
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// The button is also the form's CancelButton, so Escape lands here as well. Close raises
		/// FormClosing, where the real decision is made.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		private void AFrmMiddle_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				OnEventBeforeFormClosing(sender, e);
				// A cancel already set by a BeforeFormClosing subscriber is kept as is.
				if (e.Cancel)
				{
					e.Cancel = true;
				}
				else
				{
					// In back mode the close always goes ahead; in quit mode it is cancelled
					// whenever MsgBoxYesNo returns false.
					e.Cancel = btnBack.Text.Equals("システム終了(&Q)") && !SClsCommonUtil.MsgBoxYesNo(new string[2]
					{
						"システムを終了します。",
						"よろしいですか？"
					}, "終了", MessageBoxIcon.Question, null);
				}
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// Commits a pending edit as soon as a cell turns dirty, so a change such as a checkbox
		/// click reaches the cell value at once instead of when the cell loses focus.
		/// </summary>
		private void EventGridCurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				// A bad sender throws ExCommonParameter, which the catch below then wraps like any
				// other error.
				if (sender == null || !(sender is DataGridView))
				{
					throw new ExCommonParameter();
				}
				DataGridView dataGridView = (DataGridView)sender;
				if (dataGridView.IsCurrentCellDirty)
				{
					dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// Clears the selection after each binding so no row starts out highlighted. e is never
		/// read, which lets Shown call this with null.
		/// </summary>
		private void EventDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			try
			{
				if (sender == null || !(sender is DataGridView))
				{
					throw new ExCommonParameter();
				}
				DataGridView dataGridView = (DataGridView)sender;
				dataGridView.ClearSelection();
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// メッセージ
		/// </summary>
		/// <param name="paramMessage">表示メッセージ</param>
		protected internal void StatusMessage(string paramMessage = null)
		{
			try
			{
				// Null or empty input (as judged by IsNullValue) clears the label; any other text
				// is trimmed first.
				lblStatusMessage.Text = (SClsCommonUtil.IsNullValue(paramMessage) ? string.Empty : paramMessage.Trim());
				lblStatusMessage.Refresh();
				Refresh();
				// Repainting and pumping messages lets the text appear even while long work runs
				// on the UI thread. DoEvents can also run other queued event handlers at this
				// point.
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// 進捗部品初期化
		/// </summary>
		/// <param name="paramMaximum">最大値</param>
		protected internal void StatusProgressInitialize(int paramMaximum = -1)
		{
			try
			{
				progressStatus.Step = 1;
				// The value is reset before the visibility decision, so a hidden bar also returns
				// to its minimum.
				progressStatus.Value = progressStatus.Minimum;
				// With the default -1, or with 0, the bar is hidden and Maximum is left unchanged.
				if (paramMaximum < 1)
				{
					progressStatus.Visible = false;
				}
				else
				{
					// For example, 50 shows the bar, and each StatusProgressPerformStep adds 1
					// until the value reaches 50.
					progressStatus.Maximum = paramMaximum;
					progressStatus.Visible = true;
				}
				progressStatus.Refresh();
				Refresh();
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// 進捗部品ステップ実行
		/// </summary>
		protected internal void StatusProgressPerformStep()
		{
			try
			{
				// Visibility serves as the "initialized" flag, so steps are refused until
				// StatusProgressInitialize has been called with a maximum of at least 1.
				if (!progressStatus.Visible)
				{
					throw new ExCommonSystem("進捗部品が初期化されていません。");
				}
				// ProgressBar.PerformStep caps Value at Maximum, so steps past the end leave the
				// bar full.
				progressStatus.PerformStep();
				progressStatus.Refresh();
				Refresh();
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				string text = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				text = text + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				text = text + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				text += "--------------------------------------------------" + Environment.NewLine;
				text += ex.Message;
				throw new Exception(text, ex);
			}
		}

		/// <summary>
		/// 日付計算オブジェクト
		/// </summary>
		protected internal STClsCommonDateCalc DateCalc
		{
			// Set only in the public constructor from the STClsCommonDateCalc singleton; the same
			// holds for Config, Log and Param below.
			get;
			private set;
		}

		/// <summary>
		/// 設定参照オブジェクト
		/// </summary>
		protected internal STClsConfig Config
		{
			get;
			private set;
		}

		/// <summary>
		/// ログ出力オブジェクト
		/// </summary>
		protected internal STClsCommonLog Log
		{
			get;
			private set;
		}

		/// <summary>
		/// コマンドライン参照オブジェクト
		/// </summary>
		protected internal STClsCmdParm Param
		{
			get;
			private set;
		}
	}
}
