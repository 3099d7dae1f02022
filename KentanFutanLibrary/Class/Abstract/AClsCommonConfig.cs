/*
 * Reads and writes string settings for one section of an ini-style text file in the running
 * folder, named after the section. Derived classes call GetValue and SetValue. Neither keeps a
 * cache, so each GetValue reparses the file through ReadSection and each SetValue rewrites the
 * whole file at once, keeping every line other than the target key's. Section names and keys match
 * without regard to case, and the file is read and written in the Shift-JIS encoding held in
 * SClsCommonInfo. Dispose has nothing to release because no handle stays open between calls.
 */
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using System;
using System.Collections.Generic;
using System.IO;

namespace KentanFutanLibrary.Class.Abstract
{
    /// <summary>
    /// 設定ファイル（ini 形式）の抽象クラス
    /// <para>実行フォルダの "&lt;セクション名&gt;.exe.ini" の [セクション名] に、キー=値 で保存する</para>
    /// </summary>
    public abstract class AClsCommonConfig : IDisposable
    {
        #region フィールド

        /// <summary>セクション名</summary>
        private readonly string _strSection;
        /// <summary>設定ファイルパス</summary>
        private readonly string _strPath;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramSection">セクション名</param>
        protected AClsCommonConfig(string paramSection)
        {
            // The section name becomes both the heading and the file name, so "Sample" gives
            // "[Sample]" in Sample.exe.ini.
            if (SClsCommonUtil.IsNullValue(paramSection))
            {
                throw new ExCommonParameter("paramSection");
            }
            this._strSection = paramSection;
            this._strPath = Path.Combine(SClsCommonDirectory.GetPathRunning(), paramSection + ".exe.ini");
        }

        #endregion
        #region 主処理

        /// <summary>
        /// 値の取得
        /// </summary>
        /// <param name="paramKey">キー</param>
        /// <returns>値（未設定は null）</returns>
        protected string GetValue(string paramKey)
        {
            string strValue;
            // A key absent from the section, or a missing file, yields null rather than an empty
            // string.
            return this.ReadSection().TryGetValue(paramKey, out strValue) ? strValue : null;
        }

        /// <summary>
        /// 値の設定（即時にファイルへ保存する）
        /// </summary>
        /// <param name="paramKey">キー</param>
        /// <param name="paramValue">値（null はキーを削除）</param>
        protected void SetValue(string paramKey, string paramValue)
        {
            if (SClsCommonUtil.IsNullValue(paramKey))
            {
                throw new ExCommonParameter("paramKey");
            }

            // 対象セクション以外の行はそのまま残す
            List<string> lstOut = new List<string>();
            // booTarget tracks whether the current line lies under a matching heading. booFound
            // records whether any such heading exists, so a new section is appended when none
            // does.
            bool booTarget = false;
            bool booFound = false;
            // A missing file is treated as empty, so the first SetValue creates it.
            string[] arrLine = File.Exists(this._strPath) ? File.ReadAllLines(this._strPath, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS) : new string[0];
            foreach (string strLine in arrLine)
            {
                string strTrim = strLine.Trim();
                if (strTrim.StartsWith("[") && strTrim.EndsWith("]"))
                {
                    // Every heading switches booTarget, which ends the previous section.
                    // "[sample]" also counts as the target.
                    booTarget = strTrim.Substring(1, strTrim.Length - 2).Equals(this._strSection, StringComparison.OrdinalIgnoreCase);
                    booFound |= booTarget;
                    lstOut.Add(strLine);
                    continue;
                }
                // Old lines for the key inside the target section are dropped, including
                // duplicates, so at most one new line remains. A line without '=' compares its
                // whole text as the key.
                if (booTarget && strTrim.Split('=')[0].Trim().Equals(paramKey, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                lstOut.Add(strLine);
            }

            // A null value leaves the key removed, which is how deletion works. An empty string
            // writes "Key=" instead.
            if (paramValue != null)
            {
                string strEntry = paramKey + "=" + paramValue;
                if (!booFound)
                {
                    lstOut.Add("[" + this._strSection + "]");
                    lstOut.Add(strEntry);
                }
                else
                {
                    // セクション見出しの直後に追加
                    int intIndex = lstOut.FindIndex(s => s.Trim().Equals("[" + this._strSection + "]", StringComparison.OrdinalIgnoreCase));
                    // The entry goes directly below the heading, so setting Port=80 where Host=a
                    // exists gives "[Sample]", "Port=80", "Host=a".
                    lstOut.Insert(intIndex + 1, strEntry);
                }
            }

            // 隠し属性などが付いていても書けるよう、属性を戻してから書き込む
            FileAttributes objAttr = File.Exists(this._strPath) ? File.GetAttributes(this._strPath) : FileAttributes.Normal;
            if (File.Exists(this._strPath))
            {
                File.SetAttributes(this._strPath, FileAttributes.Normal);
            }
            File.WriteAllLines(this._strPath, lstOut.ToArray(), SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);
            File.SetAttributes(this._strPath, objAttr);
        }

        /// <summary>
        /// 破棄処理（値は設定時に保存済みのため、解放のみ）
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
        #region 内部処理

        /// <summary>
        /// 対象セクションの読み込み
        /// </summary>
        /// <returns>キーと値</returns>
        private Dictionary<string, string> ReadSection()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(this._strPath))
            {
                return dic;
            }

            bool booTarget = false;
            foreach (string strLine in File.ReadAllLines(this._strPath, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS))
            {
                string strTrim = strLine.Trim();
                if (strTrim.StartsWith("[") && strTrim.EndsWith("]"))
                {
                    booTarget = strTrim.Substring(1, strTrim.Length - 2).Equals(this._strSection, StringComparison.OrdinalIgnoreCase);
                }
                else if (booTarget && strTrim.IndexOf('=') > 0)
                {
                    // The key is the trimmed text before the first '=' and the value is the
                    // untrimmed rest, so "Host = a" gives " a". Lines starting with '=' are
                    // skipped, and later duplicates win.
                    int intPos = strLine.IndexOf('=');
                    dic[strLine.Substring(0, intPos).Trim()] = strLine.Substring(intPos + 1);
                }
            }
            return dic;
        }

        #endregion
    }
}
