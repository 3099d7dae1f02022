/*
 * Base window for the program's large screens: a fixed 1004x661 form with a title label, a version
 * label, a status message line, a progress bar and one back/quit button, which derived screens
 * build on. The public constructor first runs the private one (designer layout and icon), then
 * sets the title and version. When a sysdt file exists, it also applies that file's
 * comma-separated fields to the system and password tables, restores a STClsTblRenmeibo backup
 * CSV, runs the version-up patch and writes a desktop shortcut. Shown prepares every DataGridView
 * and creates the input-support object that Dispose() releases. Most methods rethrow failures
 * wrapped in a new Exception whose message names the class and method, the exception type and the
 * original message.
 */
using System; 
using System.Data; 
using System.Diagnostics; 
using System.Drawing; 
using System.IO; 
using System.Linq; 
using System.Reflection; 
using System.Text.RegularExpressions; 
using System.Windows.Forms; 
using KentanFutan.Class.Singleton; 
using KentanFutan.Class.Singleton.Table; 
using KentanFutan.Class.Static; 
using KentanFutan.Properties; 
using KentanFutanLibrary.Class.Error; 
using KentanFutanLibrary.Class.Singleton; 
using KentanFutanLibrary.Class.Static; 

namespace KentanFutan.Window.Abstract 
{
	using Control = System.Windows.Forms.Control;
	///  <summary>
	///  大画面の基底フォームクラス
	///  </summary>
	///  <remarks></remarks>
	internal class AFrmLarge : Form
	{

		///  <summary>
		///  閉じるボタン無効化のクラススタイル
		///  </summary>
		private const int CS_NOCLOSE = 0x200;

		///  <summary>
		///  この画面タイトル文字列
		///  </summary>
		///  <remarks></remarks>
		private readonly string _title;

		///  <summary>
		///  この画面入力サポートオブジェクト
		///  </summary>
		///  <remarks></remarks>
		private KentanFutanLibrary.Class.ClsCommonListControlInputSupport _clsListSupport;

		//  <summary>
		//  デザイン起こし、初期化
		//  </summary>
		//  <param name="paramTitle">この画面タイトル文字列</param>
		//  <param name="paramQuit">戻る／キャンセルボタンをシステム終了にするか</param>
		//  <param name="buttonRight">戻る／キャンセルボタンのx位置(true=右側, false=左側)</param>
		//  <remarks></remarks>
		internal AFrmLarge(string paramTitle, bool paramQuit = false, bool buttonRight = true) : this()
		{
			// Any failure below, including one rethrown by the nested restore blocks, is wrapped
			// once more here, so the caller sees nested wrapper exceptions.
			try {

				// _title is kept apart from the label because Shown copies it into the window
				// caption, while SetSystemTitle may later overwrite the label text.
				_title = paramTitle;
				lblTitle.Text = paramTitle;

				//ステータスメッセージを空白に
				StatusMessage();

				//進捗部品を初期化
				StatusProgressInitialize();
				// When sysdt is present, KentanFutan.db is deleted before the STClsTblSysInfo
				// singleton is first obtained at the next step.
				if (SClsCommonFile.IsFile("sysdt") && cnt == 0) {
					if (SClsCommonFile.IsFile("KentanFutan.db")) {
						SClsCommonFile.FileDelete("KentanFutan.db", true);
						cnt = 1;
					}
				}

				STClsTblSysInfo.GetInstance();
				string[] sysVersion1 = STClsTblSysInfo.GetVersion().Split('.');

				txtSystemVer.Text = sysVersion1[0] + "." + sysVersion1[1] + "." + sysVersion1[2];

				//シングルトンクラスのインスタンス取得
				//DateCalcを他Singletonクラスより先に呼び出さないとならない
				DateCalc = STClsCommonDateCalc.GetInstance();
				// These four properties are assigned only here and have private setters, so
				// derived screens can read them only after this constructor has finished.
				Config = STClsConfig.GetInstance();
				Log = STClsCommonLog.GetInstance();
				Param = STClsCmdParm.GetInstance();
				if (SClsCommonFile.IsFile("sysdt")) {
					// The whole sysdt payload is the first line, split on commas; fields 0 to 8
					// and 10 are read, so a line with fewer than 11 fields throws and aborts
					// construction.
					StreamReader reader1 = SClsCommonFile.FileOpenRead("sysdt", false, false);
					string readdate1 = reader1.ReadLine();
					object[] dateArray1 = readdate1.Split(',');
					// The arguments are taken in the order fields 6, 4, 7, 5, not in file order.
					STClsTblSysInfo.GetInstance().UpdateSysInfo(dateArray1[6].ToString(), dateArray1[4].ToString(), dateArray1[7].ToString(), dateArray1[5].ToString());
					STClsTblSysInfo.GetInstance().UpdateSeikyuYm(dateArray1[0].ToString(), 5);
					//有効期限
					STClsTblSysInfo.GetInstance().UpdateToSysInfoData(STClsTblSysInfoEntity.COL_DATA_OUT_YMD, dateArray1[1].ToString());
					//パスワードバックアップ日
					STClsTblSysInfo.GetInstance().UpdateToSysInfoData(STClsTblSysInfoEntity.COL_DATA_BACKUP_YMD, dateArray1[3].ToString());
					//操作日
					STClsTblSysInfo.GetInstance().UpdateToSysInfoData(STClsTblSysInfoEntity.COL_SYS_UPDATE_YMD, dateArray1[2].ToString());
					STClsTblSysInfo.GetInstance().UpdateToSysDate(STClsTblSysInfoEntity.COL_SYS_UPDATE_YMD);
					DataRow passInfo = STClsTblPassInfo.GetDataRow();
					passInfo.ItemArray.SetValue(dateArray1[8], 1);
					// The current password comes from field 8 and is written through the indexer
					// before UpdateNowPassword reads it back from the same row.
					passInfo[STClsTblPassInfoEntity.COL_NOW_PASSWORD] = dateArray1[8];
					STClsTblPassInfo.GetInstance().UpdateNowPassword(passInfo[STClsTblPassInfoEntity.COL_NOW_PASSWORD].ToString());
					// Field 4 is also passed to UpdateSysInfo above, and it updates the master
					// password only when it is not a null value.
					if ((!SClsCommonUtil.IsNullValue(dateArray1[4]))) {
						STClsTblPassInfo.GetInstance().UpdateMasPassword(dateArray1[4].ToString());
					}
					// The reader is closed before sysdt is deleted, because an open read handle
					// would block the delete on Windows.
					SClsCommonUtil.CloseStream(ref reader1);
					SClsCommonFile.FileDelete("sysdt", true);
					STClsTblSysInfo.GetInstance().GetReInfomation();

					//連名簿バックアップファイルがあれば復元
					StreamReader reader2 = null;
					// keepBackup decides in the finally block whether the backup CSV survives; it
					// turns true only once the data has parsed and the existing rows are about to
					// be deleted.
					bool keepBackup = false;
					try {
						try {
							// Field 10 holds the backup file path; when it is empty or names no
							// existing file, the whole restore is skipped.
							if ((!SClsCommonUtil.IsNullValue(dateArray1[10])) && SClsCommonFile.IsFile(dateArray1[10].ToString())) {
								reader2 = SClsCommonFile.FileOpenRead(dateArray1[10].ToString(), true, false);
								// The first CSV line supplies column names, and every later line
								// is mapped onto them by position.
								string[] headers = SClsCommonUtil.SplitCsv(reader2.ReadLine());
								string[] values = null;
								string fromYmd = "19000101";
								STClsTblSysInfo.GetNengo();
								string toYmd = "20991231";
								STClsTblSysInfo.GetNengo();
								STClsTblRenmeibo.GetInstance().InitDataTable();
								// Clone copies only the schema of the STClsTblRenmeibo table, so
								// the parsed rows are staged apart from the live data until
								// parsing has succeeded.
								DataTable restoreTable = STClsTblRenmeibo.GetDataTable().Clone();
								int colIndex = 0;
								try {
									while (reader2.Peek() >= 0) {
										values = SClsCommonUtil.SplitCsv(reader2.ReadLine());
										DataRow newRow = restoreTable.NewRow();
										colIndex = 0;
										foreach (string header in headers) {
											// A data line with fewer fields than headers, for
											// example the header "A,B" with the line "1", throws
											// here on values[1]; so does a header that names no
											// column of the table.
											newRow[header] = values[colIndex];
											colIndex++;
										}
										restoreTable.Rows.Add(newRow);
									}
								} catch (Exception) {
									// After the message box, the return leaves the constructor
									// itself, so the version patch, the shortcut and the button
									// text and position set further down are skipped; keepBackup
									// is still false, so the finally block deletes the backup
									// file.
									SClsCommonUtil.MsgBoxAbnormal("バックアップファイルが不正です。", null);
									return;
								}

								keepBackup = true;
								// The fixed range 19000101 to 20991231 is passed to Delete before
								// any row is restored; from here on a failure leaves the backup
								// file in place.
								STClsTblRenmeibo.GetInstance().Delete(fromYmd, toYmd);
								if ((restoreTable != null) && 0 < restoreTable.Rows.Count) {
									try {
										foreach (DataRow restoreRow in restoreTable.Rows) {
											// Rows are restored one at a time through FukugenOne
											// in file order, and an exception stops the loop at
											// the row that failed.
											STClsTblRenmeibo.GetInstance().FukugenOne(restoreRow);
										}
									} catch (Exception ex) {
										string errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
										// The pattern takes a trailing line-number suffix from the
										// trimmed stack trace; when there is none, Value is an
										// empty string and an empty line is written.
										errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
										errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
										errMessage += "--------------------------------------------------" + Environment.NewLine;
										errMessage += ex.Message;
										throw new Exception(errMessage, ex);
									}
								}
								// On success the reader is closed before the file is deleted so
								// the delete is not blocked.
								reader2.Close();
								reader2.Dispose();
								SClsCommonFile.FileDelete(dateArray1[10].ToString(), true);
							}
						} catch (Exception ex) {
							string errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
							errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
							errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
							errMessage += "--------------------------------------------------" + Environment.NewLine;
							errMessage += ex.Message;
							throw new Exception(errMessage, ex);
						}
					} finally {
						// This runs on every path, including the early return from the parse
						// failure.
						if (reader2 != null) {
							reader2.Close();
							reader2.Dispose();
						}
						// The backup file is deleted unless the roster was cleared and the restore
						// then failed, in which case it is kept so the data is not lost.
						if (!keepBackup && (!SClsCommonUtil.IsNullValue(dateArray1[10])) && SClsCommonFile.IsFile(dateArray1[10].ToString())) {
							SClsCommonFile.FileDelete(dateArray1[10].ToString(), true);
						}
					}

					//バージョンアップ時のパッチ処理
					using (KentanFutan.Class.ClsVersionUpPatch versionUpPatch = new KentanFutan.Class.ClsVersionUpPatch()) { versionUpPatch.DoPatch(); }
					Config.SetVersionBef();

					//デスクトップにショートカット作成
					string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\県単一部負担金管理システム.lnk";
					// GetFullPath resolves the bare file name against the process's current
					// directory, not against Application.StartupPath, which is used for the
					// working directory below.
					string exePath = System.IO.Path.GetFullPath("KentanFutan.exe");
					IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShellClass();
					IWshRuntimeLibrary.IWshShortcut shcut;
					// CreateShortcut with an existing .lnk path loads that shortcut, so Save
					// overwrites any shortcut of the same name on the desktop.
					shcut = (IWshRuntimeLibrary.IWshShortcut) wsh.CreateShortcut(desktopPath);
					shcut.TargetPath = exePath;
					shcut.WorkingDirectory = Application.StartupPath;
					shcut.WindowStyle = 1;
					shcut.Description = "県単一部負担金管理システム";
					shcut.Save();
					// The shortcut COM object is released here (off Windows the stand-in is not a COM object).
					if (System.Runtime.InteropServices.Marshal.IsComObject(shcut)) System.Runtime.InteropServices.Marshal.ReleaseComObject(shcut);
				}

				//戻る／キャンセルボタンの文言指定
				btnBack.Text = paramQuit ? "システム終了(&Q)" : "戻る(&B)";

				// The designer places the button at (890, 595); false moves it to the bottom-left
				// corner at the same height.
				if (!buttonRight) {
					btnBack.Location = new Point(10, 595);
				}

			}
			catch (Exception ex) {
				string errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}
		#region "独自イベント"

		/// <summary>
		/// Same signature as FormClosingEventHandler, so a subscriber can set e.Cancel to stop the
		/// closing before any confirmation dialog appears.
		/// </summary>
		public delegate void EventBeforeFormClosing(object sender, FormClosingEventArgs e);

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("画面終了後")]
		[System.ComponentModel.Category("独自イベント")]
		[System.ComponentModel.ParenthesizePropertyName(true)]
		public event EventBeforeFormClosing BeforeFormClosing;

		protected virtual void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
		{
			// The null check skips the raise when nobody has subscribed.
			if (BeforeFormClosing != null) {
				BeforeFormClosing(sender, e);
			}
		}
		#endregion

		//  <summary>
		//  デザイン起こし、初期化
		//  </summary>
		//  <remarks></remarks>
		private AFrmLarge()
		{
			// InitializeComponent must run before anything touches the controls; the public
			// constructor depends on this through its this() chain.
			InitializeComponent();

			try {
				Icon = Resources.IcoMain;
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}
		/// <summary>
		/// Set to 1 in the constructor after KentanFutan.db has been deleted.
		/// </summary>
		private int cnt = 0;

		//  <summary>
		//  フォームを破棄
		//  </summary>
		//  <remarks></remarks>
		internal void Dispose()
		{
			// This member hides the inherited parameterless Dispose; a call through a Form or
			// IDisposable reference reaches Component.Dispose and does not release
			// _clsListSupport.
			try {
				// _clsListSupport is null until Shown has run, so disposing a form that was never
				// shown skips this branch.
				if ((_clsListSupport != null)) {
					_clsListSupport.Dispose();
					GC.ReRegisterForFinalize(_clsListSupport);
					_clsListSupport = null;
				}

				base.Dispose();
			}
			catch (Exception ex) {
				string errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  作成パラメータオーバーライド
		//  </summary>
		protected override CreateParams CreateParams {
			[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
			get {
				// CS_NOCLOSE is OR-ed into the window class style, which greys out the title-bar
				// close button and the Close item of the system menu; closing then goes through
				// btnBack, Escape or code.
				CreateParams param = base.CreateParams;

				param.ClassStyle |= CS_NOCLOSE;
				return param;
			}
		}

		//  <summary>
		//  画面表示イベント
		//  </summary>
		//  <param name="sender">イベント発生者</param>
		//  <param name="e">イベントオブジェクト</param>
		//  <remarks></remarks>
		private void AFrmLarge_Shown(object sender, EventArgs e)
		{
			// Runs once the form is first displayed, after the constructor, so derived forms have
			// already added their own controls and grids.
			try {

				//最初のコントロールのフォーカス
				if ((AcceptButton != null)) {
					((Button)AcceptButton).Focus();
				}

				//画面.Text
				this.Text = _title;

				//全コントロールのComboBox実装型判定とVisualStyle設定を実施
				Control[] controls = SClsCommonUtil.GetAllControls(this);
				// With no controls, the method returns before the input-support object is created,
				// so _clsListSupport stays null.
				if ((controls == null) || (controls.Length < 1)) 
				{
					return;
				}

				// The reflection step applies to any control that exposes a public
				// EnableHeadersVisualStyles property, not only to DataGridView.
				foreach (Control c in controls) {
					//Disable VisualStyles
					PropertyInfo pi = c.GetType().GetProperty("EnableHeadersVisualStyles", BindingFlags.Public | SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
					if ((pi != null)) {
						// With header visual styles off, the grid's header cell styles are drawn
						// instead of the theme's headers.
						pi.SetValue(c, false, null);
					}

					//gridview初期化
					if ((c is DataGridView)) {
						DataGridView dgvGrid = (DataGridView)c;
						dgvGrid.ClearSelection();

						// Removing before adding keeps one subscription per grid even if the same
						// grid is processed more than once.
						dgvGrid.CurrentCellDirtyStateChanged -= EventGridCurrentCellDirtyStateChanged;
						dgvGrid.CurrentCellDirtyStateChanged += EventGridCurrentCellDirtyStateChanged;

						dgvGrid.DataBindingComplete -= EventDataBindingComplete;
						dgvGrid.DataBindingComplete += EventDataBindingComplete;
						// The handler is called directly with null arguments so existing bound
						// data loses its default selection now, not only after the next rebind.
						EventDataBindingComplete(dgvGrid, null);
					}
				}

				//画面の入力サポートオブジェクト作成
				_clsListSupport = new KentanFutanLibrary.Class.ClsCommonListControlInputSupport(this, true);

			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  閉じるボタンクリックイベント
		//  </summary>
		//  <param name="sender">イベント発生者</param>
		//  <param name="e">イベントオブジェクト</param>
		//  <remarks></remarks>
		private void btnBack_Click(object sender, EventArgs e)
		{
			// CloseAfter runs after Close() returns, whether or not FormClosing cancelled the
			// close; btnBack is also the CancelButton, so Escape reaches this handler.
			try {
				Close();
				CloseAfter();
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  画面のクローズ判定
		//  </summary>
		//  <param name="sender">イベント発生者</param>
		//  <param name="e">イベントオブジェクト</param>
		//  <remarks></remarks>
		private void AFrmLarge_FormClosing(object sender, FormClosingEventArgs e)
		{
			try {
				// Subscribers run before the confirmation check; if one cancels, no dialog is
				// shown.
				OnEventBeforeFormClosing(sender, e);
				if (e.Cancel) 
				{
					e.Cancel = true;
					return;
				}

				// When the session flag is set, closing goes ahead without any prompt, even for
				// the quit button.
				if (!SessionProperty.GetNonConfirmFlag())
				{
					//終了ボタンの時だけ確認
					e.Cancel = btnBack.Text.Equals("システム終了(&Q)") && !SClsCommonUtil.MsgBoxYesNo(new String[] {"システムを終了します。", "よろしいですか？"}, "終了", MessageBoxIcon.Question);
					// The prompt appears only when the constructor set the quit label (paramQuit
					// true); answering No cancels the close and calls the CloseCancel hook, while
					// the back label always closes.
					if (e.Cancel) 
					{
						CloseCancel();
						return;
					}
				}
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  DataGridViewのダーティ検出イベント
		//  </summary>
		//  <param name="sender">イベント発生者</param>
		//  <param name="e">イベントオブジェクト</param>
		//  <remarks></remarks>
		private void EventGridCurrentCellDirtyStateChanged(Object sender, EventArgs e)
		{
			try {
				// The handler is attached by Shown only to DataGridView instances, so any other
				// sender is an argument error.
				if ((sender == null) || !(sender is DataGridView)) {
					throw new ExCommonParameter();
				}
				DataGridView dgvTemp = (DataGridView)sender;
				// Committing on every dirty change pushes a cell's new value (a checkbox toggle,
				// for example) to the grid immediately instead of when the cell loses focus.
				if (dgvTemp.IsCurrentCellDirty) {
					dgvTemp.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  DataGridViewのデータバインド完了イベント(こいつは必要がある)
		//  </summary>
		//  <param name="sender">イベント発生者</param>
		//  <param name="e">イベントオブジェクト</param>
		//  <remarks></remarks>
		private void EventDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			try {
				// The event arguments are not used, which is why Shown can call this handler with
				// null.
				if ((sender == null) || !(sender is DataGridView)) {
					throw new ExCommonParameter();
				}
				DataGridView dgvTemp = (DataGridView)sender;
				// Clears the selection left after binding, so no row appears selected when data
				// loads.
				dgvTemp.ClearSelection();
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  ステータスメッセージを表示
		//  </summary>
		//  <param name="paramMessage">メッセージ文字列。省略または空文字ならメッセージ領域をクリア。</param>
		//  <remarks></remarks>
		protected internal void StatusMessage(string paramMessage = null)
		{
			// StatusMessage, StatusProgressInitialize and StatusProgressPerformStep all repaint
			// and pump the message queue on each call, so they can show progress during long work
			// on the UI thread; any queued user input is also processed.
			try {
				//メッセージ表示
				lblStatusMessage.Text = (SClsCommonUtil.IsNullValue(paramMessage)) ? string.Empty : paramMessage.Trim();
				lblStatusMessage.Refresh();

				//画面全体を更新
				this.Refresh();

				//今Windowsメッセージキューにメッセージがあればすべて処理する
				Application.DoEvents();
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  進捗部品を初期化
		//  </summary>
		//  <param name="paramMaximum">最大ステップ数。省略または１未満の時は非表示。</param>
		//  <remarks></remarks>
		protected internal void StatusProgressInitialize(int paramMaximum = -1)
		{
			try {
				//初期化
				progressStatus.Step = 1;
				// The value is reset to the minimum before Maximum changes, so a maximum smaller
				// than the old value cannot leave the bar out of range.
				progressStatus.Value = progressStatus.Minimum;

				//最大ステップ数の指定があれば表示
				if (paramMaximum < 1) {
					progressStatus.Visible = false;
				} else {
					progressStatus.Maximum = paramMaximum;
					progressStatus.Visible = true;
				}
				progressStatus.Refresh();

				//画面全体を更新
				this.Refresh();

				//今Windowsメッセージキューにメッセージがあればすべて処理する
				Application.DoEvents();
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  進捗部品を前に進める
		//  </summary>
		//  <remarks></remarks>
		protected internal void StatusProgressPerformStep()
		{
			try {
				//起動チェック
				if (!progressStatus.Visible) {
					throw new ExCommonSystem("進捗部品が初期化されていません。");
				}
				// Step is 1, so each call moves one unit; PerformStep stops at Maximum and does
				// not wrap.
				progressStatus.PerformStep();
				progressStatus.Refresh();

				//画面全体を更新
				this.Refresh();

				//今Windowsメッセージキューにメッセージがあればすべて処理する
				Application.DoEvents();
			} catch (Exception ex) {
				String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
				errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errMessage += "--------------------------------------------------" + Environment.NewLine;
				errMessage += ex.Message;
				throw new Exception(errMessage, ex);
			}
		}

		//  <summary>
		//  閉じる前に親オブジェクトに通知するメソッド
		//  </summary>
		//  <remarks></remarks>
		protected virtual void CloseCancel()
		{
		}

		//  <summary>
		//  閉じた後に親オブジェクトに通知するメソッド
		//  </summary>
		//  <remarks></remarks>
		protected virtual void CloseAfter()
		{
		}

		//  <summary>
		//  タイトル表示領域にシステム表示を行う
		//  </summary>
		//  <remarks></remarks>
		protected internal void SetSystemTitle()
		{
			// This replaces the per-screen title set by the constructor in the label only; the
			// window caption still shows _title.
			this.lblTitle.Text = "県単独医療費助成　一部負担金管理システム";
		}
		//  <summary>
		//  タイトル及び下部バーの色をセット
		//  </summary>
		//  <param name="red">Ｒ</param>
		//  <param name="green">Ｇ</param>
		//  <param name="blue">Ｂ</param>
		//  <remarks></remarks>
		protected internal void SetTitleColor(int red = 180, int green = 235, int blue = 250)
		{
			// The defaults match the designer colour (180, 235, 250); a component outside 0 to 255
			// makes Color.FromArgb throw ArgumentException, which is not caught here.
			this.lblTitle.BackColor = Color.FromArgb(red, green, blue);
			this.lblSystemVer.BackColor = Color.FromArgb(red, green, blue);
			this.txtSystemVer.BackColor = Color.FromArgb(red, green, blue);
		}

		//  <summary>
		//  共通年月日取得／操作クラス
		//  </summary>
		//  <returns></returns>
		//  <remarks></remarks>
		protected internal STClsCommonDateCalc DateCalc { get; private set; }

		//  <summary>
		//  設定ファイル情報クラスインスタンス
		//  </summary>
		//  <returns></returns>
		//  <remarks></remarks>
		protected internal STClsConfig Config { get; private set; }

		//  <summary>
		//  ログファイル情報クラスインスタンス
		//  </summary>
		//  <returns></returns>
		//  <remarks></remarks>
		protected internal STClsCommonLog Log { get; private set; }

		//  <summary>
		//  コマンドパラメータ取得クラスインスタンス
		//  </summary>
		//  <returns></returns>
		//  <remarks></remarks>
		protected internal STClsCmdParm Param { get; private set; }

		///  <summary>
		///  バージョン表示ラベルクリックイベント
		///  </summary>
		///  <param name="sender"></param>
		///  <param name="e"></param>
		///  <remarks></remarks>
		private void lblSystemVer_Click(System.Object sender, System.EventArgs e)
		{
		}

		#region "Windows フォーム デザイナーで生成されたコード"

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Label lblStatusMessage;
		private System.Windows.Forms.ProgressBar progressStatus;
		private System.Windows.Forms.Label txtSystemVer;
		private System.Windows.Forms.Label lblSystemVer;

		/// <summary>
		/// Releases designer-owned components; the form's controls are disposed by the base Form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.lblStatusMessage = new System.Windows.Forms.Label();
			this.progressStatus = new System.Windows.Forms.ProgressBar();
			this.txtSystemVer = new System.Windows.Forms.Label();
			this.lblSystemVer = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lblTitle
			//
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(180, 235, 250);
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.ForeColor = System.Drawing.Color.Black;
			this.lblTitle.Location = new System.Drawing.Point(6, 6);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new System.Windows.Forms.Padding(6);
			this.lblTitle.Size = new System.Drawing.Size(992, 46);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "県単独医療費助成　一部負担金管理システム　";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// btnBack
			//
			this.btnBack.BackColor = System.Drawing.Color.Gainsboro;
			this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnBack.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnBack.ForeColor = System.Drawing.Color.DarkRed;
			this.btnBack.Location = new System.Drawing.Point(890, 595);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(108, 36);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "戻る(&B)";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			//
			// lblStatusMessage
			//
			this.lblStatusMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatusMessage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
			this.lblStatusMessage.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblStatusMessage.Location = new System.Drawing.Point(0, 637);
			this.lblStatusMessage.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
			this.lblStatusMessage.Name = "lblStatusMessage";
			this.lblStatusMessage.Padding = new System.Windows.Forms.Padding(3);
			this.lblStatusMessage.Size = new System.Drawing.Size(580, 24);
			this.lblStatusMessage.TabIndex = 0;
			this.lblStatusMessage.Text = "メッセージ";
			this.lblStatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// progressStatus
			//
			this.progressStatus.Location = new System.Drawing.Point(586, 637);
			this.progressStatus.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.progressStatus.Name = "progressStatus";
			this.progressStatus.Size = new System.Drawing.Size(412, 24);
			this.progressStatus.Step = 1;
			this.progressStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressStatus.TabIndex = 0;
			this.progressStatus.Visible = false;
			//
			// txtSystemVer
			//
			this.txtSystemVer.AutoSize = true;
			this.txtSystemVer.BackColor = System.Drawing.Color.FromArgb(180, 235, 250);
			this.txtSystemVer.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtSystemVer.Location = new System.Drawing.Point(939, 35);
			this.txtSystemVer.Name = "txtSystemVer";
			this.txtSystemVer.Size = new System.Drawing.Size(0, 12);
			this.txtSystemVer.TabIndex = 3;
			//
			// lblSystemVer
			//
			this.lblSystemVer.AutoSize = true;
			this.lblSystemVer.BackColor = System.Drawing.Color.FromArgb(180, 235, 250);
			this.lblSystemVer.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSystemVer.Location = new System.Drawing.Point(917, 35);
			this.lblSystemVer.Name = "lblSystemVer";
			this.lblSystemVer.Size = new System.Drawing.Size(23, 12);
			this.lblSystemVer.TabIndex = 2;
			this.lblSystemVer.Text = "Ver";
			this.lblSystemVer.Click += new System.EventHandler(this.lblSystemVer_Click);
			//
			// AFrmLarge
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnBack;
			this.ClientSize = new System.Drawing.Size(1004, 661);
			this.Controls.Add(this.txtSystemVer);
			this.Controls.Add(this.lblSystemVer);
			this.Controls.Add(this.progressStatus);
			this.Controls.Add(this.lblStatusMessage);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.Name = "AFrmLarge";
			this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AFrmLarge";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AFrmLarge_FormClosing);
			this.Shown += new System.EventHandler(this.AFrmLarge_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
