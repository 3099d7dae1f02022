/*
 * Provides a maintenance screen for the SQLite database behind the application. It lists tables
 * and views, and a selected table is shown in an editable grid whose changes BtnUpdate_Click
 * writes back through a SQLiteDataAdapter. A selected view is shown read-only. The _adapter field
 * is the shared state: it is non-null only while a table is displayed, and it is disposed whenever
 * the display changes, before optimize, backup or restore, and on closing. InitDisp resets the
 * grid, the buttons and both lists, and every maintenance button calls it first.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class.Singleton;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Window.MainFrm
{
    /// <summary>
    /// デバッグ（データベース保守）画面
    /// 【G01-01-03】
    /// </summary>
    internal sealed partial class Debug : AFrmMiddle
    {
        /// <summary>
        /// 共通ログ
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>
        /// グリッド編集内容の更新用アダプタ（テーブル表示中のみ）
        /// </summary>
        private SQLiteDataAdapter _adapter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal Debug()
            : base("デバッグ", false)
        {
            try
            {
                // The start line is logged before InitializeComponent, so it is written even if
                // building the controls fails.
                _clsLog.Output("***** [デバッグ画面]：処理開始 *****", false);

                InitializeComponent();

                // InitDisp runs only after this, because it fills controls that
                // InitializeComponent creates.
                Name = "G01-01-03";

                //初期表示
                InitDisp();
            }
            catch (Exception ex)
            {
                // The message has the same layout as the other screens: where the exception
                // happened, the trailing 行 line marker of the stack trace, the type and the
                // message. The original exception is kept as the inner exception.
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
        }

        #region 初期処理
        /// <summary>
        /// 初期表示（テーブル・ビュー一覧の取得、グリッドのクリア）
        /// </summary>
        private void InitDisp()
        {
            // 最適化・リストアで接続が張り直されるため、表示中のアダプタは破棄する
            DisposeAdapter();
            // These three settings match the state with no adapter: nothing is editable and the
            // Update button cannot be pressed.
            grid.DataSource = null;
            grid.ReadOnly = true;
            btnUpdate.Enabled = false;

            STClsSQLiteConnect conn = STClsSQLiteConnect.GetInstance();

            // The list is cleared before it is filled, so repeated calls after a restore do not
            // duplicate names.
            lstTable.Items.Clear();
            // Tables and Views may return null, and then the list stays empty.
            string[] tables = conn.Tables;
            if (tables != null)
            {
                lstTable.Items.AddRange(tables);
            }

            lstView.Items.Clear();
            string[] views = conn.Views;
            if (views != null)
            {
                lstView.Items.AddRange(views);
            }
        }

        /// <summary>
        /// 更新用アダプタの破棄
        /// </summary>
        private void DisposeAdapter()
        {
            if (_adapter != null)
            {
                _adapter.Dispose();
                // Setting the field to null makes a second call do nothing, and it tells
                // BtnUpdate_Click that no table is editable.
                _adapter = null;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面を閉じる前の処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the adapter before the form goes away, so it does not outlive the screen.
            DisposeAdapter();

            _clsLog.Output("***** [デバッグ画面]：処理終了 *****", false);
        }

        /// <summary>
        /// テーブル選択時処理（グリッドで編集可能に表示）
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void LstTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selection becomes null when the other list's ClearSelected or InitDisp's
                // Items.Clear empties it. Returning here stops that from reloading the grid.
                if (lstTable.SelectedItem == null)
                {
                    return;
                }
                // Clearing the view list keeps a single selection, so the table name logged on
                // update is the one shown.
                lstView.ClearSelected();

                DisposeAdapter();
                // The previous adapter is disposed first. The returned adapter is the one
                // BtnUpdate_Click later gives the grid's DataTable.
                _adapter = STClsSQLiteConnect.GetInstance().SetModifyGridDataset(ref grid, lstTable.SelectedItem.ToString());
                grid.ReadOnly = false;
                btnUpdate.Enabled = true;

                _clsLog.Output("[デバッグ画面]：テーブル表示（" + lstTable.SelectedItem + "）", false);
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
        }

        /// <summary>
        /// ビュー選択時処理（グリッドに参照のみで表示）
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void LstView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Declared outside the try so that the finally block can dispose it.
            ClsCommonRecordset rsView = null;
            try
            {
                if (lstView.SelectedItem == null)
                {
                    return;
                }
                // Clearing the table list keeps one list selected at a time, and its handler
                // returns early because its selection is null.
                lstTable.ClearSelected();

                DisposeAdapter();
                // Views are display-only, so no adapter is kept and updating is disabled.
                btnUpdate.Enabled = false;

                // ビュー名はデータベースの一覧から取得したもの
                rsView = STClsSQLiteConnect.GetInstance().SQLSelect("SELECT * FROM " + lstView.SelectedItem.ToString());
                grid.DataSource = rsView.Table;
                grid.ReadOnly = true;

                _clsLog.Output("[デバッグ画面]：ビュー表示（" + lstView.SelectedItem + "）", false);
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
            finally
            {
                // The null check covers the early return and a failed select, where no recordset
                // exists.
                if (rsView != null)
                {
                    rsView.Dispose();
                }
            }
        }

        /// <summary>
        /// 更新ボタン押下時処理（グリッドの編集内容をテーブルに反映）
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Without an adapter, the grid shows a view or nothing, so there is nothing to
                // write back.
                if (_adapter == null)
                {
                    return;
                }

                // Commits the cell being edited, so its value is in the DataTable before Update
                // runs.
                grid.EndEdit();
                // Update writes added, changed and deleted rows and returns the number of rows
                // affected. That count goes to the log and the message box.
                int count = _adapter.Update((DataTable)grid.DataSource);

                _clsLog.Output("[デバッグ画面]：テーブル更新（" + lstTable.SelectedItem + "／" + count + "件）", false);
                SClsCommonUtil.MsgBoxNormal(count + "件の更新が完了しました。", this);
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
        }

        /// <summary>
        /// 最適化ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnOptimize_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid and the adapter are released before the database is optimized.
                InitDisp();

                StatusMessage("最適化中.....");
                long diff = STClsSQLiteConnect.GetInstance().DoOptimize();
                StatusMessage(null);

                _clsLog.Output("[デバッグ画面]：最適化完了（" + diff + "バイト）", false);
                // The size difference is shown with separators, for example 1048576 as
                // 1,048,576バイト.
                SClsCommonUtil.MsgBoxNormal("最適化が完了しました。（サイズ差：" + diff.ToString("#,0") + "バイト）", this);
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
        }

        /// <summary>
        /// バックアップボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                InitDisp();

                // 出力先フォルダ選択（キャンセル時はnull）
                string path = STClsSQLiteConnect.GetInstance().DoBackup(this);
                // A null or empty path means the backup was not done, so there is no log line and
                // no message.
                if (SClsCommonUtil.IsNullValue(path))
                {
                    return;
                }

                _clsLog.Output("[デバッグ画面]：バックアップ完了（" + path + "）", false);
                SClsCommonUtil.MsgBoxNormal("バックアップが完了しました。\r\n" + path, this);
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
        }

        /// <summary>
        /// リストアボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // The first call releases the grid and the adapter before the restore. If the
                // restore is cancelled, the lists stay as this call reloaded them.
                InitDisp();

                // ファイル選択・確認（キャンセル時はfalse）
                if (!STClsSQLiteConnect.GetInstance().DoRestore(this))
                {
                    return;
                }

                // リストア後のテーブル・ビュー一覧
                InitDisp();

                _clsLog.Output("[デバッグ画面]：リストア完了", false);
                SClsCommonUtil.MsgBoxNormal("リストアが完了しました。", this);
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
        }
        #endregion
    }
}
