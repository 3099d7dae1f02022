/*
 * Provides file helpers: existence checks, copy, move and delete, Shift_JIS reader and writer
 * factories, name and extension extraction, attribute changes, an open-file dialog, and
 * password-based encryption of a file in place. FileEncode gets a key from CreateAes using the
 * password and a random salt, puts a marker in front of the content, and rewrites the file as
 * salt, IV and ciphertext. FileDecode splits those parts back out and rebuilds the key from the
 * stored salt. It checks the marker to detect a wrong password, then writes the plain content into
 * a new folder obtained from SClsCommonDirectory.GetPathWork. SClsCommonDirectory.SetAttribute
 * also uses ChangeAttribute.
 */
using KentanFutanLibrary.Class.Error;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace KentanFutanLibrary.Class.Static
{
    /// <summary>
    /// ファイル操作
    /// <para>テキストの読み書きは Shift_JIS</para>
    /// </summary>
    public static class SClsCommonFile
    {
        #region 定数

        /// <summary>暗号化ファイルの識別子（復号後の先頭で照合する）</summary>
        private static readonly byte[] PCST_ENCODE_MARK = { 0x4B, 0x46, 0x42, 0x4B };   // "KFBK"
        /// <summary>鍵導出の反復回数</summary>
        private const int PCST_ENCODE_ITERATION = 10000;

        #endregion
        #region 主処理

        /// <summary>
        /// ファイル存在確認
        /// </summary>
        /// <param name="paramPath">パス（相対パス可）</param>
        /// <returns>真：存在する</returns>
        public static bool IsFile(string paramPath)
        {
            // Relative paths resolve against the current working directory, as File.Exists does.
            // Blank strings give false without a file-system call.
            return !SClsCommonUtil.IsNullValue(paramPath) && File.Exists(paramPath);
        }

        /// <summary>
        /// ファイルコピー
        /// </summary>
        /// <param name="paramSource">コピー元</param>
        /// <param name="paramDestination">コピー先</param>
        /// <param name="paramMove">真：移動（コピー元を残さない）</param>
        /// <param name="paramOverwrite">真：コピー先を上書き</param>
        public static void FileCopy(string paramSource, string paramDestination, bool paramMove, bool paramOverwrite)
        {
            // A blank or missing source is reported with its path before the destination is
            // touched.
            if (!IsFile(paramSource))
            {
                throw new ExCommonSystem("コピー元ファイルが存在しない。[{0}]", paramSource);
            }
            // The forced delete clears a read-only flag on the destination, which File.Copy would
            // otherwise refuse to overwrite. It also lets File.Move succeed, because the
            // two-argument Move does not replace an existing file.
            if (paramOverwrite && IsFile(paramDestination))
            {
                FileDelete(paramDestination, true);
            }
            // When paramOverwrite is false and the destination exists, both Move and Copy throw
            // IOException.
            if (paramMove)
            {
                File.Move(paramSource, paramDestination);
            }
            else
            {
                File.Copy(paramSource, paramDestination, paramOverwrite);
            }
        }

        /// <summary>
        /// ファイル削除（存在しない場合は何もしない）
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramForce">真：読み取り専用でも削除</param>
        public static void FileDelete(string paramPath, bool paramForce)
        {
            // A blank or missing path returns quietly, so this can be called unconditionally
            // during cleanup.
            if (!IsFile(paramPath))
            {
                return;
            }
            if (paramForce)
            {
                // Setting Normal clears ReadOnly and every other flag, so File.Delete does not
                // fail on a read-only file.
                File.SetAttributes(paramPath, FileAttributes.Normal);
            }
            File.Delete(paramPath);
        }

        /// <summary>
        /// 伏字化（パスワードによる AES 暗号化。ファイルを置き換える）
        /// <para>形式：ソルト16バイト＋IV16バイト＋暗号文（平文は識別子4バイト＋元の内容）</para>
        /// </summary>
        /// <param name="paramPath">対象ファイル</param>
        /// <param name="paramPassword">パスワード</param>
        public static void FileEncode(string paramPath, string paramPassword)
        {
            if (!IsFile(paramPath) || SClsCommonUtil.IsNullValue(paramPassword))
            {
                throw new ExCommonParameter();
            }

            // The marker bytes go in front of the file content, e.g. a 10-byte file becomes a
            // 14-byte plaintext. FileDecode compares them after decryption to tell a right
            // password from a wrong one.
            byte[] bytPlain = PCST_ENCODE_MARK.Concat(File.ReadAllBytes(paramPath)).ToArray();
            // A new random 16-byte salt for each encryption gives a different key each time, even
            // for the same password. The salt is stored unencrypted at the start of the output.
            byte[] bytSalt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytSalt);
            }

            // CreateAes sets the key from the password and salt and also generates a random IV.
            // That IV is read from aes.IV when the output is written.
            using (Aes aes = CreateAes(paramPassword, bytSalt))
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                // Aes.Create defaults to CBC with PKCS7 padding, so the ciphertext length is the
                // next multiple of 16 above the plaintext length: 14 bytes become 16, and 16 bytes
                // become 32.
                byte[] bytCipher = enc.TransformFinalBlock(bytPlain, 0, bytPlain.Length);
                // Output layout: bytes 0-15 are the salt, 16-31 the IV, then the ciphertext. The
                // original file is overwritten in place.
                File.WriteAllBytes(paramPath, bytSalt.Concat(aes.IV).Concat(bytCipher).ToArray());
            }
        }

        /// <summary>
        /// 伏字解除（作業フォルダに復号したファイルを作成する）
        /// </summary>
        /// <param name="paramPath">暗号化ファイル</param>
        /// <param name="paramPassword">パスワード</param>
        /// <param name="prmretPath">[0]：作成した一時フォルダ、[1]：復号したファイル（一時フォルダ\元の名前.csv）</param>
        public static void FileDecode(string paramPath, string paramPassword, ref string[] prmretPath)
        {
            if (!IsFile(paramPath) || SClsCommonUtil.IsNullValue(paramPassword))
            {
                throw new ExCommonParameter();
            }

            byte[] bytFile = File.ReadAllBytes(paramPath);
            // The smallest valid file is 48 bytes: a 16-byte salt, a 16-byte IV and one 16-byte
            // block. The ciphertext must also be whole blocks, so 80 bytes passes but 70 fails
            // because (70-32)%16 is 6.
            if (bytFile.Length < 48 || (bytFile.Length - 32) % 16 != 0)
            {
                throw new ExCommonSystem("暗号化ファイルではない。[{0}]", paramPath);
            }

            byte[] bytPlain;
            // The key is rebuilt from the stored salt. CreateAes has generated a random IV, which
            // must be replaced with the stored one before the decryptor is created.
            using (Aes aes = CreateAes(paramPassword, bytFile.Take(16).ToArray()))
            {
                aes.IV = bytFile.Skip(16).Take(16).ToArray();
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    // With a wrong password this typically throws CryptographicException on
                    // invalid padding before the marker check is reached.
                    bytPlain = dec.TransformFinalBlock(bytFile, 32, bytFile.Length - 32);
                }
            }
            // If a wrong key happens to produce valid padding, the marker comparison still catches
            // it. A result shorter than the marker is rejected before comparing.
            if (bytPlain.Length < PCST_ENCODE_MARK.Length || !bytPlain.Take(PCST_ENCODE_MARK.Length).SequenceEqual(PCST_ENCODE_MARK))
            {
                throw new ExCommonSystem("復号に失敗。[{0}]", paramPath);
            }

            // Each decode gets its own new work folder, so decoding the same file twice does not
            // collide. The folder sits under the process folder that
            // SClsCommonDirectory.DirectoryDeleteWork removes.
            string strDir = SClsCommonDirectory.GetPathWork();
            // The output keeps the base name and always ends in .csv, whatever the input
            // extension; e.g. data.enc gives <work>\data.csv.
            string strFile = Path.Combine(strDir, GetName(paramPath, false) + ".csv");
            File.WriteAllBytes(strFile, bytPlain.Skip(PCST_ENCODE_MARK.Length).ToArray());
            // Returns the folder as well as the file, so the caller can delete the whole folder
            // when finished.
            prmretPath = new string[] { strDir, strFile };
        }

        /// <summary>
        /// 読み込み用に開く（Shift_JIS）
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramDetectBom">真：BOM があればその文字コードで読む</param>
        /// <param name="paramShareWrite">真：他からの書き込みを許可</param>
        /// <returns>リーダー</returns>
        public static StreamReader FileOpenRead(string paramPath, bool paramDetectBom, bool paramShareWrite)
        {
            // FileShare.ReadWrite allows opening a file that another process still has open for
            // writing. The returned reader owns the stream and closes it when disposed.
            FileStream fs = new FileStream(paramPath, FileMode.Open, FileAccess.Read, paramShareWrite ? FileShare.ReadWrite : FileShare.Read);
            // With paramDetectBom true, a UTF-8 or UTF-16 BOM overrides Shift_JIS. Without a BOM,
            // Shift_JIS is used in either case.
            return new StreamReader(fs, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS, paramDetectBom);
        }

        /// <summary>
        /// 書き込み用に開く（Shift_JIS）
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramAppend">真：追記、偽：上書き</param>
        /// <param name="paramCreateDirectory">真：フォルダが無ければ作成</param>
        /// <param name="paramAutoFlush">真：書き込みごとにフラッシュ</param>
        /// <returns>ライター</returns>
        public static StreamWriter FileOpenWrite(string paramPath, bool paramAppend = false, bool paramCreateDirectory = false, bool paramAutoFlush = false)
        {
            if (paramCreateDirectory)
            {
                // GetFullPath runs first so that a bare file name resolves to the current folder.
                // Otherwise GetDirectoryName would return an empty string, which CreateDirectory
                // rejects.
                string strDir = Path.GetDirectoryName(Path.GetFullPath(paramPath));
                Directory.CreateDirectory(strDir);
            }
            // Append false truncates an existing file. A missing file is created, but a missing
            // folder only when paramCreateDirectory was set.
            StreamWriter sw = new StreamWriter(paramPath, paramAppend, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);
            sw.AutoFlush = paramAutoFlush;
            return sw;
        }

        /// <summary>
        /// 拡張子取得
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramWithoutDot">真：先頭のドットを除く</param>
        /// <returns>拡張子（無い場合は空文字）</returns>
        public static string GetExtension(string paramPath, bool paramWithoutDot)
        {
            // Converting backslashes first lets Windows-style paths parse where the separator is
            // '/'. e.g. 'dir\a.csv' gives '.csv', or 'csv' with paramWithoutDot; no extension
            // gives an empty string.
            string strExt = Path.GetExtension(ToNativePath(paramPath));
            return paramWithoutDot ? strExt.TrimStart('.') : strExt;
        }

        /// <summary>
        /// ファイル名取得
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramWithExtension">真：拡張子付き</param>
        /// <returns>ファイル名</returns>
        public static string GetName(string paramPath, bool paramWithExtension)
        {
            string strPath = ToNativePath(paramPath);
            // e.g. 'in\data.enc' gives 'data.enc' with the extension, or 'data' without it.
            return paramWithExtension ? Path.GetFileName(strPath) : Path.GetFileNameWithoutExtension(strPath);
        }

        /// <summary>
        /// 実行ファイルのフルパス
        /// </summary>
        /// <returns>フルパス</returns>
        public static string GetPathApplication()
        {
            Assembly asm = Assembly.GetEntryAssembly();
            // GetEntryAssembly returns null when the process was not started from a managed entry
            // point. In that case the WinForms executable path is used.
            return asm != null ? asm.Location : Application.ExecutablePath;
        }

        /// <summary>
        /// 行数取得
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <returns>行数</returns>
        public static int GetRowCount(string paramPath)
        {
            // Reads the whole file into memory. A trailing newline does not add an empty last
            // line, and an empty file gives 0.
            return File.ReadAllLines(paramPath, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS).Length;
        }

        /// <summary>
        /// ファイルサイズ取得
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <returns>バイト数</returns>
        public static long GetSize(string paramPath)
        {
            return new FileInfo(paramPath).Length;
        }

        /// <summary>
        /// ファイル属性設定
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <param name="paramReadOnly">読み取り専用（null は変更なし）</param>
        /// <param name="paramHidden">隠し（null は変更なし）</param>
        public static void SetAttribute(string paramPath, bool? paramReadOnly, bool? paramHidden)
        {
            // Reads the current attributes and changes only the requested flags, so others such as
            // Archive are kept.
            File.SetAttributes(paramPath, ChangeAttribute(File.GetAttributes(paramPath), paramReadOnly, paramHidden));
        }

        /// <summary>
        /// ファイル選択ダイアログ
        /// </summary>
        /// <param name="paramFilter">フィルタ</param>
        /// <param name="paramTitle">タイトル</param>
        /// <param name="paramInitialDirectory">初期フォルダ</param>
        /// <param name="paramMultiSelect">真：複数選択可</param>
        /// <param name="paramRestoreDirectory">真：閉じる前のカレントフォルダに戻す</param>
        /// <param name="paramOwner">オーナー</param>
        /// <returns>選択されたファイル（キャンセルは null）</returns>
        public static string[] FileOpenDialog(ClsCommonFileDialogFilter paramFilter, string paramTitle, string paramInitialDirectory, bool paramMultiSelect, bool paramRestoreDirectory, IWin32Window paramOwner)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = paramTitle;
                dlg.Multiselect = paramMultiSelect;
                dlg.RestoreDirectory = paramRestoreDirectory;
                dlg.CheckFileExists = true;
                if (paramFilter != null)
                {
                    // The filter object's ToString supplies the dialog's Filter string; a null
                    // filter leaves the dialog unfiltered.
                    dlg.Filter = paramFilter.ToString();
                }
                if (SClsCommonDirectory.IsDirectory(paramInitialDirectory))
                {
                    dlg.InitialDirectory = paramInitialDirectory;
                }
                // FileNames holds every selected file when multiselect is on, and a one-element
                // array otherwise.
                return dlg.ShowDialog(paramOwner) == DialogResult.OK ? dlg.FileNames : null;
            }
        }

        #endregion
        #region 内部処理

        /// <summary>
        /// 属性の変更
        /// </summary>
        /// <param name="paramAttr">現在の属性</param>
        /// <param name="paramReadOnly">読み取り専用（null は変更なし）</param>
        /// <param name="paramHidden">隠し（null は変更なし）</param>
        /// <returns>変更後の属性</returns>
        internal static FileAttributes ChangeAttribute(FileAttributes paramAttr, bool? paramReadOnly, bool? paramHidden)
        {
            // Each nullable flag is applied on its own: true sets the bit, false clears it, null
            // leaves it. e.g. Archive with (true, null) gives Archive|ReadOnly.
            if (paramReadOnly.HasValue)
            {
                paramAttr = paramReadOnly.Value ? paramAttr | FileAttributes.ReadOnly : paramAttr & ~FileAttributes.ReadOnly;
            }
            if (paramHidden.HasValue)
            {
                paramAttr = paramHidden.Value ? paramAttr | FileAttributes.Hidden : paramAttr & ~FileAttributes.Hidden;
            }
            return paramAttr;
        }

        /// <summary>
        /// 鍵の生成
        /// </summary>
        /// <param name="paramPassword">パスワード</param>
        /// <param name="paramSalt">ソルト</param>
        /// <returns>AES（IV は新規生成）</returns>
        private static Aes CreateAes(string paramPassword, byte[] paramSalt)
        {
            Aes aes = Aes.Create();
            // Rfc2898DeriveBytes (PBKDF2) with the salt, 10000 iterations and its default hash
            // yields 32 bytes, an AES-256 key. The same password and salt always give the same
            // key, which FileDecode depends on.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(paramPassword, paramSalt, PCST_ENCODE_ITERATION))
            {
                aes.Key = kdf.GetBytes(32);
            }
            // A random IV for every instance gives each encryption a distinct IV. Decryption
            // overwrites it with the stored value.
            aes.GenerateIV();
            return aes;
        }

        /// <summary>
        /// Windows 形式の区切り文字を実行環境の区切り文字に置き換える
        /// </summary>
        /// <param name="paramPath">パス</param>
        /// <returns>パス</returns>
        private static string ToNativePath(string paramPath)
        {
            // Only backslashes are converted; forward slashes are left as they are.
            return paramPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        #endregion
    }
}
