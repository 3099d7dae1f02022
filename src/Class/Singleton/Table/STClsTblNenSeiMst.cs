/*
 * Converts between Gregorian dates held as digit strings and era-based dates, using an era and
 * year master table loaded once into a static recordset. Each conversion finds the rows whose era
 * code equals the requested era and uses that row's year column as an offset, subtracting it from
 * a Gregorian year and adding it to an era year. GetNengo picks the era whose start and end dates
 * contain a given YYYYMMDD value, and GetWarekiYMD chains GetNengo, a name lookup in the code
 * master table and GetWarekiYM to build the full text. Month, day and era year values below 10 are
 * padded with one leading space. GetSlashDate is pure string formatting and does not read the
 * table.
 */
using KentanFutanLibrary.Class;
using KentanFutan.Class.Singleton.Sql;
using System;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;

namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// Singletonクラス(年号西暦マスタテーブル)
    /// </summary>
    internal sealed class STClsTblNenSeiMst : KentanFutan.Class.Abstract.AClsTable
    {
        /// <summary>
        /// インスタンス生成
        /// </summary>
        private static STClsTblNenSeiMst _clsInstance;

        /// <summary>
        /// 年号西暦マスタRecordset
        /// </summary>
        private static ClsCommonRecordset _nenSeiMstRs;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsTblNenSeiMst()
            : base(STClsTblNenSeiMstEntity.TBL_NAME)
        {
            try
            {
                // テーブルRecordset
                if (_nenSeiMstRs == null)
                {
                    // Loaded only while the field is null; DoDispose clears the instance but not
                    // this field, so a rebuilt instance reuses the rows already read.
                    _nenSeiMstRs = Conn.SQLSelect(STClsTblNenSeiMstSql.SELECT_ALL);
                }
            }
            catch (Exception ex)
            {
                // Builds the same message as the other table singletons: location, stack trace
                // line text, exception type name, a separator and the original message, with the
                // original kept as the inner exception.
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// インスタンス生成メソッド
        /// </summary>
        /// <returns></returns>
        internal static STClsTblNenSeiMst GetInstance()
        {
            String strExceptionMassage;
            try
            {
                if (_clsInstance == null)
                {
                    // A failure while loading the table arrives here already wrapped by the
                    // constructor and is wrapped once more with this method's name.
                    _clsInstance = new STClsTblNenSeiMst();
                }

                return _clsInstance;
            }
            catch (Exception ex)
            {
                strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// Singletonクラスの廃棄
        /// </summary>
        internal static void DoDispose()
        {
            try
            {
                if (_clsInstance != null)
                {
                    // Dispose is inherited from the base table class; the field is nulled
                    // afterwards so the next call creates a new instance.
                    _clsInstance.Dispose();
                    GC.ReRegisterForFinalize(_clsInstance);
                    _clsInstance = null;
                }
            }
            catch (Exception ex)
            {
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// 和暦年月取得
        /// </summary>
        /// <param name="nengo">対象年号</param>
        /// <param name="seirekiYm">西暦年月(YYYYMM)</param>
        /// <returns>取得結果</returns>
        internal static string GetWarekiYM(int nengo, string seirekiYm)
        {
            //静的クラスのインスタンス生成チェック
            CheckInstance();

            StringBuilder sb = new StringBuilder();
            // A null input returns an empty string; a string shorter than six characters makes
            // Substring throw, and non-digit text makes int.Parse throw FormatException.
            if (seirekiYm != null)
            {
                int y = int.Parse(seirekiYm.Substring(0, 4));
                int m = int.Parse(seirekiYm.Substring(4, 2));
                int baseYear = 0;

                foreach (DataRow dr in _nenSeiMstRs.Table.Rows)
                {
                    // Every row with the requested era code subtracts its year column; if none
                    // matches, y stays the Gregorian year, so "201905" becomes "2019年 5月".
                    if ((int)dr[STClsTblNenSeiMstEntity.COL_SHINRYO_NENGO_CD] == nengo)
                    {
                        y -= (int)dr[STClsTblNenSeiMstEntity.COL_SEIREKI];
                    }
                }
                y -= baseYear;

                // Example: with one matching row whose year column is 2018, "201905" gives y = 1
                // and the text " 1年 5月"; zero and negative results are padded too, because the
                // test is only y < 10.
                if (y < 10)
                {
                    sb.Append(" ");
                }

                sb.Append(y.ToString());
                sb.Append("年");

                if (m < 10)
                {
                    sb.Append(" ");
                }

                sb.Append(m.ToString());
                sb.Append("月");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 和暦年月日取得
        /// </summary>
        /// <param name="argSeirekiYmd">西暦年月日(YYYYMMDD)</param>
        /// <param name="argNengo">年号</param>
        /// <returns></returns>
        internal static string GetWarekiYMD(String argSeirekiYmd, Int32 argNengo = -1)
        {
            //静的クラスのインスタンス生成チェック
            CheckInstance();

            StringBuilder sb = new StringBuilder();
            // Requires at least eight characters, of which only the first eight are used; shorter,
            // empty or null input returns an empty string.
            if (!String.IsNullOrEmpty(argSeirekiYmd) && argSeirekiYmd.Length > 7)
            {
                // With the default argNengo of -1 the era is derived from the date itself; an
                // explicit era is used as given, even when the date falls outside its range.
                int nengo = (argNengo == -1) ? GetNengo(argSeirekiYmd) : argNengo;
                if (nengo == -1)
                {
                    // Falls back to the era returned by STClsTblSysInfo.GetNengo when no era range
                    // contains the date.
                    nengo = STClsTblSysInfo.GetNengo();
                }
                // Prepends the text stored in the code master under group 5 for this era code; if
                // no such row exists, nothing is added.
                sb.Append(STClsTblCodeMst.GetNaiyo(5, nengo));
                // Passes on only the YYYYMM part, so the year and month padding rules of
                // GetWarekiYM apply here as well.
                sb.Append(GetWarekiYM(nengo, argSeirekiYmd.Substring(0, 6)));

                // Example: "20190501" ends with day 1, which is written as " 1日" after the year
                // and month text.
                int d = int.Parse(argSeirekiYmd.Substring(6, 2));
                if (10 > d)
                {
                    sb.Append(" ");
                }
                sb.Append(d.ToString());
                sb.Append("日");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 年号取得
        /// </summary>
        /// <param name="argSeirekiYmd">西暦年月日(YYYYMMDD)</param>
        /// <returns></returns>
        internal static int GetNengo(String argSeirekiYmd)
        {
            //静的クラスのインスタンス生成チェック
            CheckInstance();

            int nengo = -1;
            if (!String.IsNullOrEmpty(argSeirekiYmd))
            {
                // The whole string is parsed as one integer, so eight-digit YYYYMMDD dates compare
                // numerically in calendar order; non-digit text throws FormatException.
                int sYmd = int.Parse(argSeirekiYmd);
                foreach (DataRow dr in _nenSeiMstRs.Table.Rows)
                {
                    //和暦取得では明治以降の年号のみ使用する
                    if ((int)dr[STClsTblNenSeiMstEntity.COL_SHINRYO_NENGO_CD] > 0 &&
                        (int)dr[STClsTblNenSeiMstEntity.COL_SHINRYO_NENGO_CD] < 9)
                    {
                        // An empty start date means open at the beginning and an empty end date
                        // means open-ended, expressed through 0 and 99999999.
                        int startDate = 0;
                        int endDate = 99999999;
                        if (!String.IsNullOrEmpty(dr[STClsTblNenSeiMstEntity.COL_START_DATE].ToString()))
                        {
                            startDate = Convert.ToInt32(dr[STClsTblNenSeiMstEntity.COL_START_DATE]);
                        }
                        if (!String.IsNullOrEmpty(dr[STClsTblNenSeiMstEntity.COL_END_DATE].ToString()))
                        {
                            endDate = Convert.ToInt32(dr[STClsTblNenSeiMstEntity.COL_END_DATE]);
                        }
                        // Both bounds are inclusive. When ranges overlap, the last matching row in
                        // table order wins; when none matches, -1 is returned.
                        if (sYmd >= startDate && endDate >= sYmd)
                        {
                            nengo = (int)dr[STClsTblNenSeiMstEntity.COL_SHINRYO_NENGO_CD];
                        }
                    }
                }
            }

            return nengo;
        }

        /// <summary>
        /// 西暦年月日取得
        /// </summary>
        /// <param name="nengo">元号</param>
        /// <param name="warekiYMD">和暦年月日(YYMMDD)</param>
        /// <param name="addSlash">"/"を含めるか</param>
        /// <returns></returns>
        internal static string GetSeirekiYMD(Int32 nengo, String warekiYMD, Boolean addSlash = false)
        {
            //静的クラスのインスタンス生成チェック
            CheckInstance();

            StringBuilder sb = new StringBuilder();
            // Requires at least six characters, of which only the first six are used; shorter,
            // empty or null input returns an empty string.
            if (!String.IsNullOrEmpty(warekiYMD) && warekiYMD.Length > 5)
            {
                int year = -1;
                // TryParse sets year to 0 when the first two characters are not digits, so the
                // initial -1 is always overwritten.
                int.TryParse(warekiYMD.Substring(0, 2), out year);

                foreach (DataRow dr in _nenSeiMstRs.Table.Rows)
                {
                    if ((int)dr[STClsTblNenSeiMstEntity.COL_SHINRYO_NENGO_CD] == nengo)
                    {
                        // Example: for an era row with year column 2018, "010501" with addSlash
                        // gives 2019 and then "2019/05/01". If no row matches, no year is written,
                        // giving "0501" or "05/01".
                        year += (int)dr[STClsTblNenSeiMstEntity.COL_SEIREKI];
                        sb.Append(year.ToString());
                        if (addSlash)
                        {
                            sb.Append("/");
                        }
                    }
                }
                // Month and day are copied as written, with no range check.
                sb.Append(warekiYMD.Substring(2, 2));
                if (addSlash)
                {
                    sb.Append("/");
                }
                sb.Append(warekiYMD.Substring(4, 2));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 西暦年月取得
        /// </summary>
        /// <param name="nengo">元号</param>
        /// <param name="warekiYM">和暦年月(YYMM)</param>
        /// <param name="addSlash">"/"を含めるか</param>
        /// <returns></returns>
        internal static string GetSeirekiYM(Int32 nengo, String warekiYM, Boolean addSlash = false)
        {
            //静的クラスのインスタンス生成チェック
            CheckInstance();

            StringBuilder sb = new StringBuilder();
            if (!String.IsNullOrEmpty(warekiYM) && warekiYM.Length > 3)
            {
                int year = -1;
                // Same year parsing as GetSeirekiYMD, applied to input of at least four
                // characters, of which only the first four are used.
                int.TryParse(warekiYM.Substring(0, 2), out year);

                foreach (DataRow dr in _nenSeiMstRs.Table.Rows)
                {
                    if ((int)dr[STClsTblNenSeiMstEntity.COL_SHINRYO_NENGO_CD] == nengo)
                    {
                        year += (int)dr[STClsTblNenSeiMstEntity.COL_SEIREKI];
                        // If no row matches, no year is written, and because the slash is added
                        // after the loop, "0105" with addSlash yields "/05".
                        sb.Append(year.ToString());
                    }
                }
                if (addSlash)
                {
                    sb.Append("/");
                }
                sb.Append(warekiYM.Substring(2, 2));
            }

            return sb.ToString();
        }

        /// <summary>
        /// スラッシュ付き日付取得
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns></returns>
        internal static string GetSlashDate(string date)
        {
            try
            {
                // Inputs under six characters, including an empty string, are returned unchanged.
                if (date.Length < 6)
                {
                    return date;
                }

                StringBuilder sb = new StringBuilder();
                // Example: "20190501" becomes "2019/05/01" and "201905" becomes "2019/05"; a
                // seven-character input loses its last character, and anything after the eighth
                // character is dropped.
                sb.Append(date.Substring(0, 4));
                sb.Append("/");
                sb.Append(date.Substring(4, 2));
                if (date.Length >= 8)
                {
                    sb.Append("/");
                    sb.Append(date.Substring(6, 2));
                }
                return sb.ToString();
            }
            catch
            {
                // Reached for a null date, whose Length access throws; the input is then returned
                // as is, that is null.
                return date;
            }
        }

        /// <summary>
        /// インスタンス生成チェック
        /// </summary>
        private static void CheckInstance()
        {
            // Lazy creation used by each conversion that reads the table; GetSlashDate does not
            // call it.
            if (_clsInstance == null)
            {
                _clsInstance = new STClsTblNenSeiMst();
            }
        }
    }
}
