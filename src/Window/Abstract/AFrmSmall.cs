/*
 * Supplies a fixed-size base form that small screens derive from: a title band, a back or quit
 * button wired as the cancel button, and a status strip with a message, a progress bar and version
 * text. The public constructor chains to the private one, which builds the controls and sets the
 * icon. It then fills in the title, clears the status, hides the progress bar and caches four
 * shared singletons for subclasses. When the form is shown, it adjusts every DataGridView it
 * contains and creates a list-input support helper, which Dispose later releases. Closing first
 * raises BeforeFormClosing so subscribers can cancel, then asks for confirmation only when the
 * button is in quit mode, and each method wraps failures in a new Exception whose message names
 * the method, the trailing stack-trace line text and the exception type.
 */
namespace KentanFutan.Window.Abstract
{
    using KentanFutan.Class.Singleton;
    using KentanFutan.Class.Static;
    using KentanFutan.Properties;
    using KentanFutanLibrary.Class;
    using KentanFutanLibrary.Class.Error;
    using KentanFutanLibrary.Class.Singleton;
    using KentanFutanLibrary.Class.Static;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Security.Permissions;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// <para>小画面用抽象フォーム</para>
    /// </summary>
    internal class AFrmSmall : Form
    {
        /// <summary>
        /// <para>リスト情報サポートクラス</para>
        /// </summary>
        private ClsCommonListControlInputSupport _clsListSupport;

        /// <summary>
        /// <para>必要なデザイナ変数です。</para>
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// <para>タイトル</para>
        /// </summary>
        private Label lblTitle;

        /// <summary>
        /// <para>ステータスメッセージ</para>
        /// </summary>
        private Label lblStatusMessage;

        /// <summary>
        /// <para>バージョン</para>
        /// </summary>
        private Label lblVersion;

        /// <summary>
        /// <para>ステータス進捗</para>
        /// </summary>
        private ProgressBar progressStatus;

        /// <summary>
        /// <para>戻るボタン</para>
        /// </summary>
        private Button btnBack;

        #region <イベント>

        #region <EventBeforeFormClosing>

        /// <summary>
        /// <para>EventBeforeFormClosingイベントハンドラ</para>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時のパラメータがセットされたオブジェクト</param>
        protected virtual void OnEventBeforeFormClosing(Object sender, FormClosingEventArgs e)
        {
            // Null means there are no subscribers. The combined delegate runs each handler in
            // subscription order with the same arguments, so a handler can see Cancel already set
            // by an earlier one.
            if (this._eventBeforeFormClosing != null)
            {
                this._eventBeforeFormClosing(sender, e);
            }
        }

        /// <summary>
        /// <para>EventBeforeFormClosing用デリゲート</para>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時のパラメータがセットされたオブジェクト</param>
        public delegate void EventBeforeFormClosing(Object sender, FormClosingEventArgs e);

        /// <summary>
        /// <para>BeforeFormClosing用デリゲート</para>
        /// </summary>
        private EventBeforeFormClosing _eventBeforeFormClosing;

        /// <summary>
        /// <para>画面終了前</para>
        /// </summary>
        [Category("独自イベント")]
        [Description("画面終了前")]
        [Browsable(true)]
        [ParenthesizePropertyName(true)]
        public event EventBeforeFormClosing BeforeFormClosing
        {
            // Merges the new handler into the field with a compare-and-swap loop instead of a
            // lock. It reads the current delegate, builds the combination, and retries if another
            // thread replaced the field in between.
            add
            {
                EventBeforeFormClosing original;
                EventBeforeFormClosing current;
                do
                {
                    original = this._eventBeforeFormClosing;
                    // Delegates are immutable, so + yields a new multicast delegate and leaves
                    // original untouched for the comparison below.
                    EventBeforeFormClosing combined = original + value;
                    // CompareExchange writes combined only if the field still holds original, and
                    // it returns what it found. A different value means a concurrent change, so
                    // the loop starts over from the fresh delegate.
                    current = System.Threading.Interlocked.CompareExchange(ref this._eventBeforeFormClosing, combined, original);
                } while (current != original);
            }

            // Mirrors add. Subtracting drops the last occurrence of value, and removing the final
            // handler leaves null, which OnEventBeforeFormClosing treats as no subscribers. If
            // value was never added, the result equals original and the exchange succeeds with no
            // change.
            remove
            {
                EventBeforeFormClosing original;
                EventBeforeFormClosing current;
                do
                {
                    original = this._eventBeforeFormClosing;
                    EventBeforeFormClosing removed = original - value;
                    current = System.Threading.Interlocked.CompareExchange(ref this._eventBeforeFormClosing, removed, original);
                } while (current != original);
            }
        }

        #endregion

        #endregion

        #region <コンストラクタ>

        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        /// <param name="paramTitle">タイトル</param>
        /// <param name="paramQuit">システム終了ボタンとするか</param>
        protected internal AFrmSmall(string paramTitle, bool paramQuit = false)
            : this()
        {
            // Runs after the private constructor via this(), so every control referenced here
            // already exists.
            try
            {
                this.lblTitle.Text = paramTitle;
                // Passing null clears the status label, because StatusMessage maps null-like
                // values to an empty string.
                this.StatusMessage(null);
                // -1 is below 1, so the bar is reset to its minimum and hidden rather than given a
                // maximum.
                this.StatusProgressInitialize(-1);
                this.lblVersion.Text = string.Format("Ver:{0}", SClsInfo.ICST_VERSION);
                // The four properties have private setters, so this constructor is the only place
                // they are assigned; subclasses can read them but cannot replace them.
                this.DateCalc = STClsCommonDateCalc.GetInstance();
                this.Config = STClsConfig.GetInstance();
                this.Log = STClsCommonLog.GetInstance();
                this.Param = STClsCmdParm.GetInstance();
                // The button caption doubles as the mode flag, because AFrmSmall_FormClosing
                // compares it against the exact quit caption. Changing either string without the
                // other turns off the exit confirmation.
                this.btnBack.Text = (paramQuit == true) ? "システム終了(&Q)" : "戻る(&B)";
            }
            catch (Exception e)
            {
                // Builds a message from the location, the stack line text, the type, a separator
                // line and the original message. It rethrows with the caught exception as
                // InnerException, so the original stack is kept.
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Takes the "行" followed by digits at the very end of the trimmed stack trace.
                // When the trace carries no such text, the match value is empty and that line of
                // the message stays blank.
                errorMessage += Regex.Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += e.Message;
                throw new Exception(errorMessage, e);
            }
        }

        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        private AFrmSmall()
        {
            // InitializeComponent sits outside the try, so a failure while creating controls
            // propagates unwrapped; only the icon assignment is wrapped.
            this.InitializeComponent();
            try
            {
                this.Icon = Resources.IcoMain;
            }
            catch (Exception e)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += e.Message;
                throw new Exception(errorMessage, e);
            }
        }

        #endregion

        #region <メソッド>

        #region <Dispose>

        /// <summary>
        /// <para>リソースを破棄します。</para>
        /// </summary>
        /// <returns>なし</returns>
        new internal void Dispose()
        {
            // Hides Form.Dispose with a new internal method, so it runs only when called through
            // an AFrmSmall-typed reference. A call through Form or IDisposable goes straight to
            // the base dispose path and skips the helper cleanup.
            try
            {
                // The helper is null when the form was never shown or this method already ran, so
                // a second call skips straight to base.Dispose.
                if (this._clsListSupport != null)
                {
                    this._clsListSupport.Dispose();
                    GC.ReRegisterForFinalize(this._clsListSupport);
                    this._clsListSupport = null;
                }
                // base.Dispose() ends in Dispose(bool) below with disposing true, which releases
                // components.
                base.Dispose();
            }
            catch (Exception e)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += e.Message;
                throw new Exception(errorMessage, e);
            }
        }

        /// <summary>
        /// <para>使用中のリソースをすべてクリーンアップします。</para>
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The null check matters because InitializeComponent here does not create the
            // components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region <InitializeComponent>

        /// <summary>
        /// <para>デザイナ サポートに必要なメソッドです。</para>
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStatusMessage = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.progressStatus = new System.Windows.Forms.ProgressBar();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.LightGreen;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTitle.Location = new System.Drawing.Point(6, 6);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(6);
            this.lblTitle.Size = new System.Drawing.Size(492, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "ここはタイトルです";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatusMessage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.lblStatusMessage.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblStatusMessage.Location = new System.Drawing.Point(0, 357);
            this.lblStatusMessage.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Padding = new System.Windows.Forms.Padding(3);
            this.lblStatusMessage.Size = new System.Drawing.Size(240, 24);
            this.lblStatusMessage.TabIndex = 0;
            this.lblStatusMessage.Text = "メッセージ";
            this.lblStatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.LightBlue;
            this.lblVersion.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblVersion.Location = new System.Drawing.Point(378, 357);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Padding = new System.Windows.Forms.Padding(3);
            this.lblVersion.Size = new System.Drawing.Size(126, 24);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Ver.XXX.XXX.XXX.XXX";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressStatus
            // 
            this.progressStatus.Location = new System.Drawing.Point(246, 357);
            this.progressStatus.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.Size = new System.Drawing.Size(126, 24);
            this.progressStatus.Step = 1;
            this.progressStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressStatus.TabIndex = 0;
            this.progressStatus.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.ForeColor = System.Drawing.Color.DarkRed;
            this.btnBack.Location = new System.Drawing.Point(390, 315);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 36);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "戻る(&B)";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // AFrmSmall
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnBack;
            this.ClientSize = new System.Drawing.Size(504, 381);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.progressStatus);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AFrmSmall";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AFrmSmall";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AFrmSmall_FormClosing);
            this.Shown += new System.EventHandler(this.AFrmSmall_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region <プロパティ>

        #region <DateCalc>

        /// <summary>
        /// <para>日付計算を取得・設定します。</para>
        /// <para>コンストラクタで初期化する事。</para>
        /// </summary>
        /// <value>日付計算</value>
        protected internal STClsCommonDateCalc DateCalc { get; private set; }

        #endregion

        #region <Config>

        /// <summary>
        /// <para>コンフィグを取得・設定します。</para>
        /// <para>コンストラクタで初期化する事。</para>
        /// </summary>
        /// <value>コンフィグ</value>
        protected internal STClsConfig Config { get; private set; }

        #endregion

        #region <Log>

        /// <summary>
        /// <para>ログを取得・設定します。</para>
        /// <para>コンストラクタで初期化する事。</para>
        /// </summary>
        /// <value>ログ</value>
        protected internal STClsCommonLog Log { get; private set; }

        #endregion

        #region <Param>

        /// <summary>
        /// <para>パラメータを取得・設定します。</para>
        /// <para>コンストラクタで初期化する事。</para>
        /// </summary>
        /// <value>パラメータ</value>
        protected internal STClsCmdParm Param { get; private set; }

        #endregion

        #region <CreateParams>

        /// <summary>
        /// <para>ウィンドウクラスに閉じるボタンを無効にするスタイルを追加します。</para>
        /// </summary>
        /// <value>CreateParamsインスタンス</value>
        protected override CreateParams CreateParams
        {
            [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams ret = base.CreateParams;
                // ORs one extra class-style bit into the base value, so every style bit WinForms
                // already set is kept. CreateParams is read when the window handle is created, so
                // the bit applies to handles created from then on.
                ret.ClassStyle = ret.ClassStyle | 0x0200;
                return ret;
            }
        }

        #endregion

        #endregion

        #region <イベント>

        #region <AFrmSmall_Shown>

        /// <summary>
        /// <para>フォーム表示時の処理</para>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時のパラメータがセットされたオブジェクト</param>
        private void AFrmSmall_Shown(object sender, EventArgs e)
        {
            // Runs when the form is first displayed, after construction has finished, so controls
            // added by derived constructors are visible to the grid setup below.
            try
            {
                // The cast assumes AcceptButton is a Button; any other IButtonControl would throw
                // here and be wrapped by the catch below.
                if (this.AcceptButton != null)
                {
                    ((Button)this.AcceptButton).Focus();
                }

                // Builds the window caption. With title "Search" and Name "FrmSearch" the caption
                // becomes "Search[FrmSearch]", and an empty title leaves just the Name.
                if (string.IsNullOrEmpty(this.lblTitle.Text) == true)
                {
                    this.Text = this.Name;
                }
                else
                {
                    this.Text = string.Format("{0}[{1}]", this.lblTitle.Text, this.Name);
                }

                // If the helper returns null or no controls, the method returns early and
                // _clsListSupport is never created, so Dispose then has nothing extra to release.
                Control[] ctlChildren = SClsCommonUtil.GetAllControls(this);
                if (ctlChildren == null || ctlChildren.Length < 1)
                {
                    return;
                }

                foreach (Control ctlFor in ctlChildren)
                {
                    // Sets EnableHeadersVisualStyles to false, found by reflection, on any control
                    // that exposes that property. Header colours set by code then take effect
                    // instead of the visual-style theme.
                    PropertyInfo propInfo = ctlFor.GetType().GetProperty("EnableHeadersVisualStyles", BindingFlags.Public | SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                    if (propInfo != null)
                    {
                        propInfo.SetValue(ctlFor, false, null);
                    }

                    if (ctlFor is DataGridView)
                    {
                        DataGridView grid = (DataGridView)ctlFor;
                        grid.ClearSelection();
                        // Removing before adding keeps exactly one subscription per grid even if
                        // this runs again, because removing an absent handler does nothing.
                        grid.CurrentCellDirtyStateChanged -= this.EventGridCurrentCellDirtyStateChanged;
                        grid.CurrentCellDirtyStateChanged += this.EventGridCurrentCellDirtyStateChanged;
                        grid.DataBindingComplete -= this.EventDataBindingComplete;
                        grid.DataBindingComplete += this.EventDataBindingComplete;
                        // Called directly, with null arguments, to clear any selection from data
                        // bound before the form was shown; the handler never reads e.
                        this.EventDataBindingComplete(grid, null);
                    }
                }

                // Created last, after every grid has been configured.
                this._clsListSupport = new ClsCommonListControlInputSupport(this, true);
            }
            catch (Exception exp)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + exp.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += exp.Message;
                throw new Exception(errorMessage, exp);
            }
        }

        #endregion

        #region <btnBack_Click>

        /// <summary>
        /// <para>戻るボタンが押下された時の処理</para>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時のパラメータがセットされたオブジェクト</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so this button goes through the same cancel and
            // confirmation path as any other close request.
            try
            {
                // 終了する
                this.Close();
            }
            catch (Exception exp)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + exp.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += exp.Message;
                throw new Exception(errorMessage, exp);
            }
        }

        #endregion

        #region <AFrmSmall_FormClosing>

        /// <summary>
        /// <para>閉じられる前の処理</para>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時のパラメータがセットされたオブジェクト</param>
        private void AFrmSmall_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Subscribers run first. If any of them sets e.Cancel, the close stops before the
                // quit prompt appears.
                this.OnEventBeforeFormClosing(sender, e);

                // Returning here means the confirmation box never shows for a close that was
                // already cancelled.
                if (e.Cancel == true)
                {
                    e.Cancel = true;
                    return;
                }

                // Cancel becomes true only in quit mode, and only when MsgBoxYesNo returns false.
                // In back mode the && short-circuits, so no box appears and the form closes.
                e.Cancel = (this.btnBack.Text.Equals("システム終了(&Q)") == true && SClsCommonUtil.MsgBoxYesNo(new string[]{ "システムを終了します。", "よろしいですか？" }, "終了", MessageBoxIcon.Question) == false);
            }
            catch (Exception exp)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + exp.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += exp.Message;
                throw new Exception(errorMessage, exp);
            }
        }

        #endregion

        #region <EventGridCurrentCellDirtyStateChanged>

        /// <summary>
        /// <para>グリッドのセルの編集状態が変化した時の処理</para>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時のパラメータがセットされたオブジェクト</param>
        private void EventGridCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a DataGridView sender is accepted. Anything else throws ExCommonParameter,
                // which the catch wraps like any other failure.
                if (sender == null || sender is DataGridView == false)
                {
                    throw new ExCommonParameter();
                }

                DataGridView grid = (DataGridView)sender;
                if (grid.IsCurrentCellDirty)
                {
                    // Committing on every dirty change pushes edits such as checkbox ticks into
                    // the cell value at once. Without it, the value would wait until the cell
                    // loses focus.
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception exp)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + exp.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += exp.Message;
                throw new Exception(errorMessage, exp);
            }
        }

        #endregion

        #region <EventDataBindingComplete>

        /// <summary>
        /// <para>データバインド後の処理</para>
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時のパラメータがセットされたオブジェクト</param>
        private void EventDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                if (sender == null || sender is DataGridView == false)
                {
                    throw new ExCommonParameter();
                }

                DataGridView grid = (DataGridView)sender;
                // Clearing after every binding keeps a rebound grid from showing its first row as
                // selected.
                grid.ClearSelection();
            }
            catch (Exception exp)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + exp.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += exp.Message;
                throw new Exception(errorMessage, exp);
            }
        }

        #endregion

        #endregion

        #region <メソッド>

        #region <StatusMessage>

        /// <summary>
        /// <para>ステータス欄にメッセージを出力します。</para>
        /// </summary>
        /// <param name="paramMessage">出力する文字列</param>
        /// <returns>なし</returns>
        protected internal void StatusMessage(string paramMessage = null)
        {
            try
            {
                // Values that IsNullValue reports as null-like become an empty label. Anything
                // else is trimmed, so "  Saving  " shows as "Saving".
                this.lblStatusMessage.Text = (SClsCommonUtil.IsNullValue(paramMessage) == true) ? "" : paramMessage.Trim();
                this.lblStatusMessage.Refresh();
                this.Refresh();
                // DoEvents pumps pending messages so the repaint appears during long work on the
                // UI thread. It also lets queued clicks and other events run before this method
                // returns.
                Application.DoEvents();
            }
            catch (Exception e)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += e.Message;
                throw new Exception(errorMessage, e);
            }
        }

        #endregion

        #region <StatusProgressInitialize>

        /// <summary>
        /// <para>ステータス進捗の初期化をします。</para>
        /// </summary>
        /// <param name="paramMaximum">最大値（-1を設定すると初期化のみして何もしない）</param>
        /// <returns>なし</returns>
        protected internal void StatusProgressInitialize(int paramMaximum = -1)
        {
            try
            {
                // Step and Value are reset on every call, so a reused bar always restarts from
                // empty.
                this.progressStatus.Step = 1;
                this.progressStatus.Value = this.progressStatus.Minimum;
                // Zero, negative values and the default -1 all hide the bar.
                // StatusProgressPerformStep then throws until a later call passes 1 or more.
                if (paramMaximum < 1)
                {
                    this.progressStatus.Visible = false;
                }
                else
                {
                    // For example, 40 sets Maximum to 40 with Step 1, so 40
                    // StatusProgressPerformStep calls fill the bar.
                    this.progressStatus.Maximum = paramMaximum;
                    this.progressStatus.Visible = true;
                }
                this.progressStatus.Refresh();
                this.Refresh();
                Application.DoEvents();
            }
            catch (Exception e)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += e.Message;
                throw new Exception(errorMessage, e);
            }
        }

        #endregion

        #region <StatusProgressPerformStep>

        /// <summary>
        /// <para>ステータス進捗を１ステップ進めます。</para>
        /// </summary>
        /// <returns>なし</returns>
        protected internal void StatusProgressPerformStep()
        {
            try
            {
                // Visibility is the only sign of initialization, so hiding the bar any other way
                // also makes this throw.
                if (this.progressStatus.Visible == false)
                {
                    throw new ExCommonSystem("進捗部品が初期化されていません。");
                }

                // PerformStep adds Step to Value and stops at Maximum, so extra calls past a full
                // bar leave it full.
                this.progressStatus.PerformStep();
                this.progressStatus.Refresh();
                this.Refresh();
                Application.DoEvents();
            }
            catch (Exception e)
            {
                string errorMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMessage += Regex.Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMessage += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                errorMessage += "--------------------------------------------------" + Environment.NewLine;
                errorMessage += e.Message;
                throw new Exception(errorMessage, e);
            }
        }

        #endregion

        #endregion
    }
}
