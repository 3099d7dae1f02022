/*
 * Caches the single row of the system-information table in static fields and writes changes back
 * to it through formatted SQL statements. GetInstance builds the one instance lazily. Its
 * constructor calls GetSysInfoRs only while the static recordset is still null. That method reads
 * every column, converts the three numeric columns with fallbacks, and rewrites the stored version
 * when it differs from SClsInfo.ICST_VERSION. The static getters only return those cached fields,
 * so they hold values only after GetInstance has run, and the Update methods change the database
 * alone until GetReInfomation reloads. DoDispose drops the instance but keeps the cached recordset
 * and fields, so the next GetInstance does not query again.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Static;
using KentanFutanLibrary.Class.Singleton;
using KentanFutan.Class.Abstract;
using KentanFutan.Class.Singleton.Sql;
using KentanFutan.Class.Static;
using System.Data.SQLite;

namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// 【定義】
    /// システム情報テーブルアクセスクラス
    /// @1　2011.06.10 初版作成
    /// </summary>
    internal sealed class STClsTblSysInfo : AClsTable
    {
        // クラスインスタンス
        private static STClsTblSysInfo _clsInstance;

        // テーブルRecordset
        private static ClsCommonRecordset _sysInfoRs;

        // カラム値
        private static string _version;
        /// <summary>
        /// Request year-month as last loaded; GetSysSeikyuYmdDate reads its first four characters
        /// as the year and the next two as the month.
        /// </summary>
        private static string _seikyuYm;
        private static string _dataOutYmd;
        private static string _sysUpdateYmd;
        private static string _dataBackupYmd;
        private static string _iryokikanCd;
        private static string _iryokikanName;
        /// <summary>
        /// The two integer codes become -1 after a load when their column is null or not an
        /// integer, but stay at the default 0 if no row was ever loaded.
        /// </summary>
        private static int    _tensuhyoCd;
        private static int _kyoKeiCd;
        private static string _kenCd;
        /// <summary>
        /// Falls back to 5 for a null or non-numeric column, yet stays 0 if the table returned no
        /// rows on every load so far.
        /// </summary>
        private static int _nengo;
        private static string _updateProgramURL;
        private static string _kokuhoZipCode;
        private static string _kokuhoAddress;
        private static string _kokuhoDanName;
        private static string _kokuhoKaNameProg;
        private static string _kokuhoKaNamePrint;
        private static string _kokuhoTelProg;
        private static string _kokuhoTelPrint;
        private static string _lastVerupFolder;
       


        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsTblSysInfo() : 
            base(STClsTblSysInfoEntity.TBL_NAME) 
        {
            // Loading is skipped when the recordset is already cached, so an instance built after
            // DoDispose reuses the earlier values without querying again.
            try
            {
                if (_sysInfoRs == null)
                {
                    this.GetSysInfoRs();
                }
            }
            catch (Exception e)
            {
                // Rebuilds the failure as one message with five parts: the location (for a
                // constructor the method name reads as .ctor), the trailing line marker of the
                // stack trace, the exception type, a separator and the original message.
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                // Regex.Match yields an empty match when the stack trace does not end in the 行
                // number pattern, which leaves that line of the message blank.
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                // The rethrown exception is a plain Exception, so callers see the original type
                // only through InnerException.
                throw new Exception(strMsg, e);
            }
        }
        



        /// <summary>
        /// システム情報Recordset取得
        /// </summary>
        private void GetSysInfoRs()
        {
            // The cached recordset is replaced on every call, and the columns are read only when
            // at least one row came back.
            _sysInfoRs = Conn.SQLSelect(STClsTblSysInfoSql.SELECT_ALL, null);

            // With zero rows every cached field keeps what it held before, including the null and
            // 0 defaults on the first load.
            if (_sysInfoRs.Table.Rows.Count > 0)
            {
                object objValue = null;
                // Static変数に格納
                //-----------------------------------
                // バージョン
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_VERSION);
                // Each string column becomes null when IsNullValue treats the raw value as null,
                // otherwise its ToString text.
                _version = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                
                string strICSVersion = SClsInfo.ICST_VERSION;
                // string.Equals is ordinal and accepts null, so a null stored version also counts
                // as a mismatch and triggers the write.
                if (!string.Equals(_version, strICSVersion))
                {
                    // バージョン不一致時はテーブルのバージョンを更新
                    this.UpdateSysVersion(strICSVersion);
                    // The cache takes the program version even when UpdateSysVersion sent nothing
                    // because that version was null or empty.
                    _version = strICSVersion;
                }
                // 請求年月
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_SEIKYU_YM);
                _seikyuYm = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                // データ加工年月日
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_DATA_OUT_YMD);
                _dataOutYmd = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                // システム更新年月日
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_SYS_UPDATE_YMD);
                _sysUpdateYmd = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                // データバックアップ年月日
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_DATA_BACKUP_YMD);
                _dataBackupYmd = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                // 医療機関コード
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_IRYOKIKAN_CD);
                _iryokikanCd = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                // 医療機関名称
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_IRYOKIKAN_NAME);
                _iryokikanName = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                // 点数表コード
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_TENSUHYO_CD);
                // TryParse writes straight into the field and leaves 0 there on failure, which the
                // next line replaces: "12" yields 12, while "1A" or a null column yields -1.
                if (SClsCommonUtil.IsNullValue(objValue) || !int.TryParse(objValue.ToString(), out _tensuhyoCd))
                {
                    _tensuhyoCd = -1;
                }
                // 協定・契約コード
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KYO_KEI_CD);
                if (SClsCommonUtil.IsNullValue(objValue) || !int.TryParse(objValue.ToString(), out _kyoKeiCd))
                {
                    _kyoKeiCd = -1;
                }
                // 県コード
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KEN_CD);
                _kenCd = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                // 年号
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_NENGO);
                if (SClsCommonUtil.IsNullValue(objValue) || !int.TryParse(objValue.ToString(), out _nengo))
                {
                    // Unlike the two codes above, a bad era value becomes 5 rather than -1.
                    _nengo = 5;
                }
                //Updateプログラムのあり処
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_UPDATE_PROGRAM_URL);
                _updateProgramURL = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //国保郵便番号
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KOKUHO_ZIP_CODE);
                _kokuhoZipCode = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //国保地区住所
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KOKUHO_ADDRESS);
                _kokuhoAddress = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //国保団体名
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KOKUHO_DAN_NAME);
                _kokuhoDanName = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //国保課名(プログラム表示)
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KOKUHO_KA_NAME_PROG);
                _kokuhoKaNameProg = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //国保課名(印刷)
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KOKUHO_KA_NAME_PRINT);
                _kokuhoKaNamePrint = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //国保連絡先(プログラム表示)
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KOKUHO_TEL_PROG);
                _kokuhoTelProg = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //国保連絡先(印刷)
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_KOKUHO_TEL_PRINT);
                _kokuhoTelPrint = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
                //Ver管理ファイルフォルダ
                objValue = _sysInfoRs.Value(STClsTblSysInfoEntity.COL_LAST_VERUP_FOLDER);
                _lastVerupFolder = SClsCommonUtil.IsNullValue(objValue) ? null : objValue.ToString();
               
            }
        }

        /// <summary>
        /// システムバージョン更新
        /// </summary>
        private void UpdateSysVersion(string newVersion)
        {
            // A null or empty version sends no statement and raises no error.
            if (string.IsNullOrEmpty(newVersion))
            {
                // NOP
            }
            else
            {
                try
                {
                    // The version is quote-escaped before it fills the template's placeholder.
                    string strSQL = string.Format(STClsTblSysInfoSql.UPDATE_SYS_VERSION, EscapeSqlValue(newVersion));
                    // Each update method writes its full SQL text to the console before running
                    // it.
                    Console.WriteLine("更新SQL:" + strSQL);
                    Conn.SQLExecute(strSQL,null, true);
                }
                catch (Exception e)
                {
                    string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                    strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                    strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                    strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                    strMsg += e.Message;
                    throw new Exception(strMsg, e);
                }
            }
        }

        /// <summary>
        /// SQL文字列値のエスケープ（シングルクォートの二重化）
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>エスケープ後の値</returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles every single quote, so it's becomes it''s; null stays null, and
            // string.Format then inserts it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }



#region インスタンス

        /// <summary>
        /// インスタンスを返す
        /// ※必ず使用者側でusing ~ Disposeで囲うこと
        /// </summary>
        /// <returns>クラスインスタンス</returns>
        internal static STClsTblSysInfo GetInstance()
        {
            try
            {
                // The first call runs the constructor and its database read; later calls return
                // that same object until DoDispose clears it.
                if (_clsInstance == null)
                {
                    _clsInstance = new STClsTblSysInfo();
                }

                return _clsInstance;
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }



        /// <summary>
        /// 破棄
        /// </summary>
        internal static void DoDispose()
        {
            try
            {
                if (STClsTblSysInfo._clsInstance != null)
                {
                    _clsInstance.Dispose();
                    // Puts the object back on the finalization queue after Dispose has run.
                    GC.ReRegisterForFinalize(_clsInstance);
                    // Only the instance reference is cleared; _sysInfoRs and the column fields
                    // stay cached.
                    _clsInstance = null;
                }
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }



        /// <summary>
        /// 再取得
        /// </summary>
        internal void GetReInfomation()
        {
            try
            {
                // Re-queries unconditionally, so this is how the cache picks up what the Update
                // methods wrote; it also repeats the version check and may rewrite the version.
                this.GetSysInfoRs();
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }




        /// <summary>
        /// システム情報（点数表番号、医療機関コード、医療機関名称）更新
        /// </summary>
        /// <param name="tensuhyoCd">点数表番号</param>
        /// <param name="iryokikanCd">医療機関コード</param>
        /// <param name="iryoKikanName">医療機関名称</param>
        internal void UpdateSysInfo(string tensuhyoCd, string iryokikanCd, string kyokeiCd, string iryoKikanName)
        {
            // The four arguments fill placeholders 0 to 3 in the order tensuhyoCd, iryokikanCd,
            // kyokeiCd, iryoKikanName, so the template must use that order; all four are
            // quote-escaped. The statement is built outside the try, so a formatting error is not
            // wrapped.
            var sql = string.Format(STClsTblSysInfoSql.UPDATE_SYSTEM_INFO, EscapeSqlValue(tensuhyoCd), EscapeSqlValue(iryokikanCd), EscapeSqlValue(kyokeiCd), EscapeSqlValue(iryoKikanName));
            Console.WriteLine("更新SQL:" + sql);
            try
            {
                // The cached fields are left as they were; GetReInfomation must be called to see
                // the new values.
                Conn.SQLExecute(sql,null, true);
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }

        /// <summary>
        /// Verアップフォルダテーブルの更新
        /// </summary>
        /// <param name="verupFolder">Verアップフォルダ</param>
        internal void UpdateVerupFolder(string verupFolder)
        {
            // A null folder is inserted as empty text by string.Format.
            var sql = string.Format(STClsTblSysInfoSql.UPDATE_LAST_VERUP_FOLDER, EscapeSqlValue(verupFolder));
            Console.WriteLine("更新SQL:" + sql);
            try
            {
                Conn.SQLExecute(sql, null, true);
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }

        /// <summary>
        /// 指定項目に「システム日付」を更新
        /// </summary>
        /// <param name="updateColumn">項目名</param>
        internal void UpdateToSysDate(string updateColumn)
        {
            // A null or empty column name skips the update without any error.
            if (!string.IsNullOrEmpty(updateColumn))
            {
                var updateDate = SessionProperty.GetSystemDateTime();
                // The column name fills placeholder 0 as raw text, so it must name an existing
                // column; the date is SessionProperty's system date as yyyyMMdd, eight digits with
                // zero-padded month and day.
                var sql = string.Format(STClsTblSysInfoSql.UPDATE_COL_SYS_DATE, updateColumn, updateDate.ToString("yyyyMMdd"));
                Console.WriteLine("更新SQL:" + sql);
                try
                {
                    Conn.SQLExecute(sql,null, true);
                }
                catch (Exception e)
                {
                    string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                    strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                    strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                    strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                    strMsg += e.Message;
                    throw new Exception(strMsg, e);
                }
            }
            else
            {
                // NOP
            }
        }

        /// <summary>
        /// 指定項目にデータを更新
        /// </summary>
        /// <param name="updateColumn">項目名</param>
        internal void UpdateToSysInfoData(string updateColumn,string updateData)
        {
            // Both the column and the value must be non-empty, otherwise nothing is written, so
            // this method cannot blank a column.
            if (!string.IsNullOrEmpty(updateColumn) && !string.IsNullOrEmpty(updateData))
            {
                // Only the value is quote-escaped; the column name is inserted as given.
                var sql = string.Format(STClsTblSysInfoSql.UPDATE_SYSINFO_DATA, updateColumn, EscapeSqlValue(updateData));
                Console.WriteLine("更新SYS SQL:" + sql);
                try
                {
                    Conn.SQLExecute(sql,null, true);
                }
                catch (Exception e)
                {
                    string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                    // This handler leaves out the stack-trace line marker that the other handlers
                    // include.
                    strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                    strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                    strMsg += e.Message;
                    throw new Exception(strMsg, e);
                }
            }
        }

        /// <summary>
        /// システム情報（請求年月）更新
        /// </summary>
        /// <param name="newSeikyuYm">システム診療報酬年月</param>
        internal void UpdateSeikyuYm(string newSeikyuYm,int newNengo)
        {
            if (string.IsNullOrEmpty(newSeikyuYm))
            {
                // NOP
            }
            else
            {
                try
                {
                    // The era number is an integer and goes in unescaped; the cached request
                    // year-month and era change only after a reload.
                    string strSQL = string.Format(STClsTblSysInfoSql.UPDATE_SEIKYU_YM, EscapeSqlValue(newSeikyuYm), newNengo);
                    Console.WriteLine("更新SQL:" + strSQL);
                    Conn.SQLExecute(strSQL,null, true);
                }
                catch (Exception e)
                {
                    string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                    strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                    strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                    strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                    strMsg += e.Message;
                    throw new Exception(strMsg, e);
                }
            }
        }

        /// <summary>
        /// システム請求年月の取得
        /// </summary>
        /// <returns></returns>
        internal static string GetSysSeikyuYmWareki()
        {
            try
            {
                StringBuilder strSB = new StringBuilder();
                // Looks up the era label in the code master under KIHON_NENGO with the cached era
                // number. It then appends the year-month text that STClsTblNenSeiMst gives for
                // that era and the cached request year-month.
                strSB.Append(STClsTblCodeMst.GetNaiyo((int)STClsTblCodeMst.Code.KIHON_NENGO,GetNengo()));
                strSB.Append(STClsTblNenSeiMst.GetWarekiYM(GetNengo(),GetSeikyuYm()));
                
                return strSB.ToString();
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }

        /// <summary>
        /// システム請求年月の取得(分解版)
        /// </summary>
        /// <returns></returns>
        internal static void GetSysSeikyuYmWareki(out string resultGengo,out string resultYear, out string resultMonth)
        {
            try
            {
                resultGengo = null;
                resultYear = null;
                resultMonth = null;

                // Builds on the single-string overload, whose text must fit the pattern below for
                // any part to be returned.
                string strSeikyu = GetSysSeikyuYmWareki();

                // All three outputs were set to null first, so every early return leaves them
                // null.
                if (SClsCommonUtil.IsNullValue(strSeikyu))
                {
                    return;
                }
                else
                {
                    // 年月から空白などを削除しておく
                    strSeikyu = Regex.Replace(strSeikyu, " +", string.Empty);

                    // 正規表現で年月と年号を取り出す
                    Match mt = Regex.Match(strSeikyu ,"^(?<GENGO>[^\\x01-\\x7E\\xA1-\\xDF]+)(?<YEAR>(元|[0-9]{1,2}))年(?<MONTH>[0-9]{1,2})月$");

                    // Regex.Match never returns null, so only Success decides, and a mismatch
                    // returns the three nulls.
                    if (mt == null || !mt.Success)
                    {
                        return;
                    }
                    else
                    {
                        // For "令和 元年 4月" the half-width spaces are removed, then GENGO takes 令和,
                        // YEAR takes 元 and MONTH takes 4. A full-width space before the year stays
                        // inside GENGO, and full-width digits make the match fail.
                        resultGengo = mt.Groups["GENGO"].Value;
                        resultYear = mt.Groups["YEAR"].Value;
                        resultMonth = mt.Groups["MONTH"].Value;
                    }
                }
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }

        /// <summary>
        /// システム請求年月の取得(アプリ側で使うDateTime形式)
        /// </summary>
        /// <returns></returns>
        internal static DateTime GetSysSeikyuYmdDate()
        {
            try
            {
                StringBuilder strSB = new StringBuilder();
                // Reads the cached value as yyyyMM and fixes the day at 01, so yyyyMM becomes
                // yyyy/MM/01; a null or shorter value throws here and is wrapped below.
                strSB.Append(GetSeikyuYm().Substring(0, 4));
                strSB.Append("/");
                strSB.Append(GetSeikyuYm().Substring(4, 2));
                strSB.Append("/");
                strSB.Append("01");

                // DateTime.Parse reads the slash-separated text with the current culture.
                return DateTime.Parse(strSB.ToString());
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }

#endregion




#region メソッド

        /// <summary>
        /// バージョン取得
        /// </summary>
        /// <returns>バージョン</returns>
        internal static string GetVersion()
        {
            // Every getter returns the cached static copy without touching the database; before
            // the first GetInstance the values are null or 0.
            return _version;
        }

        

        /// <summary>
        /// 請求年月取得
        /// </summary>
        /// <returns>請求年月</returns>
        internal static string GetSeikyuYm()
        {
            // Holds the value as of the last load, not what UpdateSeikyuYm has written since.
            return _seikyuYm;
        }

        /// <summary>
        /// データ加工年月日取得
        /// </summary>
        /// <returns>データ加工年月日</returns>
        internal static string GetDataOutYmd()
        {
            return _dataOutYmd;
        }

        /// <summary>
        /// システム更新年月日取得
        /// </summary>
        /// <returns>システム更新年月日</returns>
        internal static string GetSysUpdateYmd()
        {
            return _sysUpdateYmd;
        }

        /// <summary>
        /// データバックアップ年月日取得
        /// </summary>
        /// <returns>データバックアップ年月日</returns>
        internal static string GetDataBackupYmd()
        {
            return _dataBackupYmd;
        }

        /// <summary>
        /// 医療機関コード取得
        /// </summary>
        /// <returns>医療機関コード</returns>
        internal static string GetIryokikanCd()
        {
            return _iryokikanCd;
        }

        /// <summary>
        /// 医療機関コード(全角取得)
        /// </summary>
        /// <returns></returns>
        internal static string GetIryokikanCdWide()
        {
            try
            {
                // Returns null when IsNullValue treats the cached code as null, otherwise
                // STClsCommonString's ToWide conversion of it.
                return SClsCommonUtil.IsNullValue(_iryokikanCd) ? null : STClsCommonString.GetInstance().ToWide(_iryokikanCd);
            }
            catch (Exception e)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                strMsg += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
                strMsg += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
                strMsg += "--------------------------------------------------" + System.Environment.NewLine;
                strMsg += e.Message;
                throw new Exception(strMsg, e);
            }
        }

        /// <summary>
        /// 医療機関名称取得
        /// </summary>
        /// <returns>医療機関名称</returns>
        internal static string GetIryokikanName()
        {
            return _iryokikanName;
        }

        /// <summary>
        /// 点数表コード取得
        /// </summary>
        /// <returns>点数表コード</returns>
        internal static int GetTensuhyoCd()
        {
            // -1 marks a null or non-integer column after a load.
            return _tensuhyoCd;
        }

        /// <summary>
        /// 協定・契約コード取得
        /// </summary>
        /// <returns>協定・契約コード</returns>
        internal static int GetKyoKeiCd()
        {
            return _kyoKeiCd;
        }

        /// <summary>
        /// 県コード取得
        /// </summary>
        /// <returns>県コード</returns>
        internal static string GetKenCd()
        {
            return _kenCd;
        }

        /// <summary>
        /// 年号取得
        /// </summary>
        /// <returns>年号</returns>
        internal static int GetNengo()
        {
            // 5 is the fallback for a null or non-numeric column.
            return _nengo;
        }

        /// <summary>
        /// Updateプログラムの設置ホームページ
        /// </summary>
        /// <returns>URL</returns>
        internal static string GetUpdateProgramURL()
        {
            return _updateProgramURL;
        }

        /// <summary>
        /// 国保郵便番号
        /// </summary>
        /// <returns></returns>
        internal static string GetKokuhoZipCode()
        {
            return _kokuhoZipCode;
        }

        /// <summary>
        /// 国保住所
        /// </summary>
        /// <returns></returns>
        internal static string GetKokuhoAddress()
        {
            return _kokuhoAddress;
        }

        /// <summary>
        /// 国保団体名
        /// </summary>
        /// <returns></returns>
        internal static string GetKokuhoDanName()
        {
            return _kokuhoDanName;
        }

        /// <summary>
        /// 国保課名（プログラム表示）
        /// </summary>
        /// <returns></returns>
        internal static string GetKokuhoKaNameProg()
        {
            return _kokuhoKaNameProg;
        }

        /// <summary>
        /// 国保課名（帳票印刷）
        /// </summary>
        /// <returns></returns>
        internal static string GetKokuhoKaNamePrint()
        {
            return _kokuhoKaNamePrint;
        }

        /// <summary>
        /// 国保連絡先（プログラム表示）
        /// </summary>
        /// <returns></returns>
        internal static string GetKokuhoTelProg()
        {
            return _kokuhoTelProg;
        }

        /// <summary>
        /// 国保連絡先（帳票印刷）
        /// </summary>
        /// <returns></returns>
        internal static string GetKokuhoTelPrint()
        {
            return _kokuhoTelPrint;
        }

        /// <summary>
        /// Verアップフォルダ取得
        /// </summary>
        /// <returns></returns>
        internal static string GetLastVerupFolder()
        {
            // Shows a folder set by UpdateVerupFolder only after GetReInfomation has reloaded the
            // row.
            return _lastVerupFolder;
        }

        #endregion
    }
}
