/*
 * Provides the folder helpers, all built on the executable's folder. It covers the running folder,
 * per-process work folders under Work\<process id>\<number>, checked create and delete, adding a
 * trailing separator, folder attributes, a folder picker and opening a folder in the file manager.
 * GetPathWork creates a new numbered subfolder on every call from a static counter shared by all
 * threads, so concurrent callers in one process get separate folders. DirectoryDeleteWorkAll
 * clears the whole Work tree, including other processes' folders, while DirectoryDeleteWork clears
 * only this process's folder. Blank paths are detected with SClsCommonUtil.IsNullValue, and
 * failures are raised as ExCommonParameter or ExCommonSystem.
 */
using KentanFutanLibrary.Class.Error;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace KentanFutanLibrary.Class.Static
{
    /// <summary>
    /// フォルダ操作
    /// <para>作業フォルダは 実行フォルダ\Work\&lt;プロセスID&gt;\&lt;連番&gt; で、取得の都度新しく作成する</para>
    /// </summary>
    public static class SClsCommonDirectory
    {
        #region 定数・フィールド

        /// <summary>作業フォルダ名</summary>
        private const string PCST_DIR_WORK = "Work";

        /// <summary>作業フォルダ連番</summary>
        private static int _intWorkNo;

        #endregion
        #region 主処理

        /// <summary>
        /// 実行フォルダ（末尾の区切り文字なし）
        /// </summary>
        /// <returns>実行フォルダのフルパス</returns>
        public static string GetPathRunning()
        {
            // BaseDirectory normally ends with a separator. Trimming both '\\' and '/' gives a
            // base that Path.Combine can join without doubling separators, e.g. C:\App\ becomes
            // C:\App.
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// 作業フォルダ（呼び出しごとに新しい空のフォルダを作成して返す、末尾の区切り文字なし）
        /// </summary>
        /// <returns>作業フォルダのフルパス</returns>
        public static string GetPathWork()
        {
            // Interlocked.Increment is atomic, so two threads calling at once get different
            // numbers: the first call yields ...\Work\<pid>\1 and the next ...\2. The counter is
            // not reset when the process folder is deleted, so numbering keeps rising for the life
            // of the process.
            string strPath = Path.Combine(GetPathWorkProcess(), Interlocked.Increment(ref _intWorkNo).ToString("0"));
            // CreateDirectory also creates Work and the process folder on first use, and it does
            // not throw when the folder already exists.
            Directory.CreateDirectory(strPath);
            return strPath;
        }

        /// <summary>
        /// 作業フォルダの全削除（他プロセス分を含む。起動時用）
        /// </summary>
        public static void DirectoryDeleteWorkAll()
        {
            // This is the parent of every process's folder, so the recursive delete below also
            // removes folders still in use by other running instances.
            string strPath = Path.Combine(GetPathRunning(), PCST_DIR_WORK);
            if (Directory.Exists(strPath))
            {
                Directory.Delete(strPath, true);
            }
        }

        /// <summary>
        /// 作業フォルダの削除（本プロセス分。終了時用）
        /// </summary>
        public static void DirectoryDeleteWork()
        {
            // Only the <running folder>\Work\<pid> subtree is removed; the Work folder and other
            // processes' folders stay. A later GetPathWork recreates the path and continues from
            // the current counter value.
            string strPath = GetPathWorkProcess();
            if (Directory.Exists(strPath))
            {
                Directory.Delete(strPath, true);
            }
        }

        /// <summary>
        /// フォルダ存在確認
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <returns>真：存在する</returns>
        public static bool IsDirectory(string paramPath)
        {
            // Null, empty or space-only input returns false without touching the file system, so
            // callers can pass unchecked strings.
            return !SClsCommonUtil.IsNullValue(paramPath) && Directory.Exists(paramPath);
        }

        /// <summary>
        /// フォルダ作成（途中のフォルダも作成）
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramExistsError">真：既に存在する場合は例外</param>
        public static void DirectoryCreate(string paramPath, bool paramExistsError = true)
        {
            if (SClsCommonUtil.IsNullValue(paramPath))
            {
                throw new ExCommonParameter("paramPath");
            }
            // With paramExistsError false an existing folder is accepted, and CreateDirectory then
            // does nothing, so the call only ensures the folder exists.
            if (paramExistsError && Directory.Exists(paramPath))
            {
                throw new ExCommonSystem("フォルダが既に存在する。[{0}]", paramPath);
            }
            Directory.CreateDirectory(paramPath);
        }

        /// <summary>
        /// フォルダ削除
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramRecursive">真：中身ごと削除</param>
        /// <param name="paramMissingError">真：存在しない場合は例外</param>
        public static void DirectoryDelete(string paramPath, bool paramRecursive, bool paramMissingError)
        {
            // IsDirectory is also false for blank paths. A blank path is therefore ignored quietly
            // when paramMissingError is false and reported as missing when it is true.
            if (!IsDirectory(paramPath))
            {
                if (paramMissingError)
                {
                    throw new ExCommonSystem("フォルダが存在しない。[{0}]", paramPath);
                }
                return;
            }
            // With paramRecursive false, Directory.Delete throws if the folder still contains
            // files or subfolders.
            Directory.Delete(paramPath, paramRecursive);
        }

        /// <summary>
        /// パスセパレータ付与（末尾に区切り文字が無ければ付ける）
        /// </summary>
        /// <param name="prmretPath">パス</param>
        /// <param name="paramCheckExists">真：フォルダが存在しない場合は例外</param>
        public static void PathSeparator(ref string prmretPath, bool paramCheckExists = true)
        {
            if (SClsCommonUtil.IsNullValue(prmretPath))
            {
                throw new ExCommonParameter("prmretPath");
            }
            if (paramCheckExists && !Directory.Exists(prmretPath))
            {
                throw new ExCommonSystem("フォルダが存在しない。[{0}]", prmretPath);
            }
            // Either separator counts as already present. 'C:\Data' gets the platform separator
            // appended, while 'dir/' is left as is; the caller's variable is updated through ref.
            if (!prmretPath.EndsWith("\\") && !prmretPath.EndsWith("/"))
            {
                prmretPath += Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// フォルダ属性設定
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramReadOnly">読み取り専用（null は変更なし）</param>
        /// <param name="paramHidden">隠し（null は変更なし）</param>
        public static void SetAttribute(string paramPath, bool? paramReadOnly, bool? paramHidden)
        {
            DirectoryInfo objInfo = new DirectoryInfo(paramPath);
            // Reuses the file helper's flag logic, so folders follow the same rule: null leaves a
            // flag unchanged. Assigning to Attributes writes the result back to the folder.
            objInfo.Attributes = SClsCommonFile.ChangeAttribute(objInfo.Attributes, paramReadOnly, paramHidden);
        }

        /// <summary>
        /// フォルダ選択ダイアログ
        /// </summary>
        /// <param name="paramTitle">説明</param>
        /// <param name="paramInitialDirectory">初期フォルダ</param>
        /// <param name="paramNewFolderButton">真：新しいフォルダ作成ボタンを表示</param>
        /// <param name="paramOwner">オーナー</param>
        /// <returns>選択されたフォルダ（キャンセルは null）</returns>
        public static string SelectDirectory(string paramTitle, string paramInitialDirectory, bool paramNewFolderButton, IWin32Window paramOwner)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = paramTitle;
                dlg.ShowNewFolderButton = paramNewFolderButton;
                // A blank or missing initial folder is not applied, and the dialog keeps its
                // default selection.
                if (IsDirectory(paramInitialDirectory))
                {
                    dlg.SelectedPath = paramInitialDirectory;
                }
                return dlg.ShowDialog(paramOwner) == DialogResult.OK ? dlg.SelectedPath : null;
            }
        }

        /// <summary>
        /// フォルダをファイルマネージャで開く
        /// <para>Windows はエクスプローラー、それ以外は xdg-open（無い環境では何もしない）</para>
        /// </summary>
        /// <param name="paramPath">パス</param>
        public static void OpenExplorer(string paramPath)
        {
            if (!IsDirectory(paramPath))
            {
                throw new ExCommonSystem("フォルダが存在しない。[{0}]", paramPath);
            }

            // Wrapping the path in double quotes keeps a folder name containing spaces as a single
            // argument.
            string strArg = SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION + paramPath + SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION;
            // Win32NT is the platform value for current Windows. Elsewhere the fixed xdg-open path
            // is checked, and when it is absent the method returns without opening anything and
            // without throwing.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start("explorer.exe", strArg);
            }
            else if (File.Exists("/usr/bin/xdg-open"))
            {
                Process.Start("/usr/bin/xdg-open", strArg);
            }
        }

        #endregion
        #region 内部処理

        /// <summary>
        /// 本プロセスの作業フォルダ
        /// </summary>
        /// <returns>パス</returns>
        private static string GetPathWorkProcess()
        {
            // The id is formatted with "0" so the folder name is the plain decimal process id,
            // e.g. <running folder>\Work\4120.
            return Path.Combine(Path.Combine(GetPathRunning(), PCST_DIR_WORK), Process.GetCurrentProcess().Id.ToString("0"));
        }

        #endregion
    }
}
