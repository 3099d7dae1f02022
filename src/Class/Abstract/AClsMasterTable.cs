/*
 * Generic base for table access over a SQLite connection. The constructor reads a T entity's
 * column metadata (all, not-null, key, index and auto-increment columns) into lists, and every
 * later method builds SQL text from those lists and the values an entity holds. Writes through
 * DoInsert, DoUpdateKey, DoUpdateOne and the delete methods work on clones of each entity,
 * validate them with CheckCommon, test for an existing key row through IsKey and DoSelectKey, and
 * render values as SQL literals with CreateSet and CreateKeyWhere. Single-entity overloads open
 * the transaction and call the array overloads with paramInsideTransaction false, so one Commit or
 * Rollback in the outermost finally covers every row. Failures are rewrapped in a new Exception
 * whose message names the method, the stack trace's trailing location, and the original exception
 * type and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KentanFutanLibrary.Class.Abstract;
using KentanFutanLibrary.Class.Attribute;

namespace KentanFutan.Class.Abstract
{
    /// <summary>
    /// マスターテーブルつうじょうクラス
    /// </summary>
    /// <typeparam name="T">エンティティクラス</typeparam>
    internal abstract class AClsMasterTable<T> : IDisposable
            where T : AClsEntityTable
    {

        #region メンバ変数

        /// <summary>列名String配列</summary>
        private readonly List<string> _listColumn;

        /// <summary>SET可能列名String配列</summary>
        private readonly List<string> _listColumnSet;

        /// <summary>Not Null列名String配列</summary>
        private readonly List<string> _listColumnNotNull;

        /// <summary>Key列名String配列</summary>
        private readonly List<string> _listColumnKey;

        /// <summary>Index列名String配列</summary>
        private readonly List<string> _listColumnIdx;

        /// <summary>AutoIncrement列名文字列文字列</summary>
        private readonly string _strColumnAutoIncrement;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当コンストラクタ全体
        #pragma warning disable CA1031
        protected AClsMasterTable()
        {
            // The entity is a throwaway instance used only to read metadata. It is declared
            // outside the try so the finally block can dispose it whether construction succeeds or
            // a later step throws.
            T entity = null;
            string[] strCoumns;
            string strMsg;

            try
            {
                // -----------------------------------------------
                // 必須インスタンス
                // -----------------------------------------------
                Conn = Singleton.STClsSQLiteConnect.GetInstance();
                // Like Conn just above, these helpers come from their GetInstance accessors once
                // per table object. No method in this class reads Log, DateCalc, ConvString or
                // Wareki; they are only exposed to derived classes through protected getters.
                Log = KentanFutanLibrary.Class.Singleton.STClsCommonLog.GetInstance();
                DateCalc = KentanFutanLibrary.Class.Singleton.STClsCommonDateCalc.GetInstance();
                ConvString = KentanFutanLibrary.Class.Singleton.STClsCommonString.GetInstance();
                Wareki = KentanFutanLibrary.Class.Singleton.STClsCommonWareki.GetInstance();

                // -----------------------------------------------
                // 必須メンバ変数
                // -----------------------------------------------
                // エンティティインスタンス生成
                entity = Static.SClsUtil.NewInstanceEntity<T>();
                // Table name and every column list come from this instance, so a null result
                // cannot be worked around and construction stops with a system exception.
                if (entity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("インスタンス生成に失敗。"); }

                // テーブル名
                TableName = entity.TableName;

                // 全列
                strCoumns = entity.GetColumnsAll();
                // A table with no columns is rejected here. After construction _listColumn
                // therefore holds at least one name, which DoSelect, DoSelectKey and CheckLength
                // depend on when they iterate it.
                if (strCoumns == null || strCoumns.Length < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("列定義が見つかりません。"); }
                // The field gets its own List built from the returned array, so later changes to
                // the entity's array do not reach it.
                _listColumn = new List<string>(strCoumns);

                // -----------------------------------------------
                // NotNull列
                strCoumns = entity.GetColumnsNotNull();
                // When the entity reports no not-null columns, _listColumnNotNull stays null
                // rather than empty. Every reader (CheckNotNull, IsColumnNotNull) tests for null
                // before iterating.
                if (strCoumns != null && strCoumns.Length > 0) { _listColumnNotNull = new List<string>(strCoumns); }

                // Key列
                strCoumns = entity.GetColumnsPrimary();
                // A null key list makes the Key property false. That one flag decides whether
                // IsKey, CreateKeyWhere, DoSelectKey, the key-based update and delete methods and
                // DoUpdateOne may run.
                if (strCoumns != null && strCoumns.Length > 0) { _listColumnKey = new List<string>(strCoumns); }

                // Index列
                strCoumns = entity.GetColumnsIndex();
                // The index columns are only used by DoSelect, to build a default ORDER BY when
                // the caller supplies none.
                if (strCoumns != null && strCoumns.Length > 0) { _listColumnIdx = new List<string>(strCoumns); }

                // AutoIncrement列
                _strColumnAutoIncrement = entity.GetColumnAutoIncrement();

                // SET可能列
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(_strColumnAutoIncrement)) { _listColumnSet = KentanFutanLibrary.Class.Static.SClsCommonUtil.CloneList(_listColumn); }
                else
                {
                    // The auto-increment column is dropped case-insensitively so that INSERT and
                    // UPDATE never write it. Example: columns ID, NAME, PRICE with auto-increment
                    // "id" give the set list NAME, PRICE.
                    _listColumnSet = _listColumn.Where(c => !c.ToUpper().Equals(_strColumnAutoIncrement.ToUpper())).ToList();
                    // If removing the auto-increment column leaves nothing, the set list becomes
                    // null. CreateSet then throws on every insert or update, while reads still
                    // work.
                    _listColumnSet = (_listColumnSet == null || _listColumnSet.Count <= 0) ? null : _listColumnSet;
                }
            }
            catch (Exception ex)
            {
                // MethodBase.GetCurrentMethod inside a constructor yields the ".ctor" name, so the
                // message reads as the derived-agnostic declaring type followed by ".ctor".
                strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // The regex keeps only the location suffix at the very end of the trimmed stack
                // trace, a marker word followed by digits. When the trace does not end that way,
                // Match.Value is empty and only the newline is added.
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                // The original exception travels as InnerException, so its full stack trace stays
                // reachable even though the message only carries the summary built above.
                throw new Exception(strMsg, ex);
            }
            finally
            {
                // Runs on both paths; the metadata has already been copied into fields, so the
                // entity is not needed after construction.
                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref entity);
            }
        }
        #pragma warning restore CA1031

        #endregion

        #region IDisposable
        /// <summary>
        /// 本インスタンス解放
        /// </summary>
        #pragma warning disable CA1063
        public void Dispose()
        {
            // 実体なし
        }
        #pragma warning restore CA1063
        #endregion

        #region チェック

        /// <summary>
        /// 共通チェック
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <returns>
        /// チェック結果
        /// true以外は全てNGであり、状態に応じた値が使用される場合がある
        /// </returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private bool CheckCommon(T paramEntity)
        {
            T tmpEntity = null;

            try
            {
                // -------------------------------------------------------------------
                // 対象エンティティ
                // -------------------------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                // Both checks run unconditionally so the user sees every missing value and every
                // width error in one message instead of fixing them one at a time.
                string[] strNotNull = this.CheckNotNull(paramEntity);
                string[] strLength = this.CheckLength(paramEntity);

                List<string> listMsg = new List<string>();
                // When both checks report problems the message gets two numbered sections split by
                // a line of 20 dashes; when only one does, it gets a single bulleted heading. Each
                // result is a string array or null, never an empty array, but both tests guard
                // against either.
                if ((strNotNull != null && strNotNull.Length > 0) && (strLength != null && strLength.Length > 0))
                {
                    listMsg.Add("①必須項目エラー");
                    listMsg.AddRange(strNotNull);
                    listMsg.Add(KentanFutanLibrary.Class.Static.SClsCommonUtil.StringRepeat(20, "-"));
                    listMsg.Add("②項目幅エラー");
                    listMsg.AddRange(strLength);
                }
                else if (strNotNull != null && strNotNull.Length > 0) { listMsg.Add("●必須項目エラー"); listMsg.AddRange(strNotNull); }
                else if (strLength != null && strLength.Length > 0) { listMsg.Add("●項目幅エラー"); listMsg.AddRange(strLength); }

                // 正常
                if (listMsg == null || listMsg.Count < 1) { return true; }

                // 異常
                KentanFutanLibrary.Class.Static.SClsCommonUtil.MsgBoxWarning(string.Join(Environment.NewLine, listMsg.ToArray()));
                // The warning box is shown here, before returning, so callers only see false. The
                // write methods turn that false into FuncResult.CheckFailure without showing
                // anything further.
                return false;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // 確保したインスタンスを解放
                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref tmpEntity);
            }
        }
        #pragma warning restore CA1031

        /// <summary>
        /// Not Nullチェック
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <returns>Not Null項目物理名</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private string[] CheckNotNull(T paramEntity)
        {
            T tmpEntity = null;

            try
            {
                // -------------------------------------------------------------------
                // 対象エンティティ
                // -------------------------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                tmpEntity = (T)paramEntity.Clone();

                // With no not-null columns there is nothing to check, and null is returned, which
                // CheckCommon treats the same as no errors.
                if (this._listColumnNotNull == null || this._listColumnNotNull.Count < 1) { return null; }

                List<string> listMsg = new List<string>();
                foreach (string strColumn in this._listColumnNotNull)
                {
                    // Each not-null column must have a field attribute because its JPName goes
                    // into the user message; a missing attribute is a definition error and throws
                    // instead of being reported.
                    KentanFutan.Class.Attrib.ATClsFieldTable tmpColumnAttrib = paramEntity.GetColumnAttrib(strColumn);
                    if (tmpColumnAttrib == null) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("属性が不明。[{0}]", strColumn); }

                    bool isError = false;
                    object objValue = paramEntity.GetValue(strColumn, false);
                    Type tmpType = paramEntity.GetColumnType(strColumn);
                    // DateTime columns need more than a non-null value: a value that does not
                    // parse as a date, or that IsEmptyDate flags, also counts as missing. Every
                    // other type fails only when IsNullValue reports the value as null.
                    if (tmpType.Equals(typeof(DateTime)))
                    {
                        // DateTime
                        DateTime tmpDate;
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue) ||
                            !DateTime.TryParse(objValue.ToString(), out tmpDate) ||
                            KentanFutanLibrary.Class.Static.SClsCommonUtil.IsEmptyDate(tmpDate)) { isError = true; }
                    }
                    else
                    {
                        // DateTime以外
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue)) { isError = true; }
                    }

                    // Each failing column adds one entry in the form physical name followed by the
                    // attribute's JPName in square brackets, which CheckCommon lists under its
                    // heading.
                    if (isError) { listMsg.Add(string.Format("{0}[{1}]", strColumn, tmpColumnAttrib.JPName)); }
                }

                // An empty result becomes null so the caller's null-or-empty test sees "no
                // errors".
                return (listMsg == null || listMsg.Count < 1) ? null : listMsg.ToArray();
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // 確保したインスタンスを解放
                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref tmpEntity);
            }
        }

        /// <summary>
        /// 列幅チェック
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <returns>入力文字列幅エラー項目物理名</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private string[] CheckLength(T paramEntity)
        {
            T tmpEntity = null;

            try
            {
                // -------------------------------------------------------------------
                // 対象エンティティ
                // -------------------------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                tmpEntity = (T)paramEntity.Clone();

                List<string> listMsg = new List<string>();
                // All columns are checked here, not only the not-null ones, so any column that
                // carries a value must fit its declared width and type.
                foreach (string strColumn in this._listColumn)
                {
                    KentanFutan.Class.Attrib.ATClsFieldTable tmpColumnAttrib = paramEntity.GetColumnAttrib(strColumn);
                    if (tmpColumnAttrib == null) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("属性が不明。[{0}]", strColumn); }

                    object objValue = paramEntity.GetValue(strColumn, false);
                    // Null values are skipped; whether a null is allowed is decided only by
                    // CheckNotNull.
                    if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue)) { continue; }

                    Type tmpType = paramEntity.GetColumnType(strColumn);
                    // The auto-increment column is skipped because the database assigns it and
                    // CreateSet never writes it.
                    if (tmpColumnAttrib.ColumnType == KentanFutan.EnumInternal.SQLiteColumnType.AUTOINCREMENT) { continue; }

                    if (tmpType.Equals(typeof(string)))
                    {
                        // String
                        int intByte = KentanFutanLibrary.Class.Static.SClsCommonUtil.StringByte(objValue.ToString());
                        // A string column with Length below 1 is a definition error, so it throws
                        // rather than adding a user message.
                        if (tmpColumnAttrib.Length < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("列幅設定が不正。[{0}]", strColumn); }
                        // The width reported by StringByte for the text is compared with Length.
                        // Example: Length 10 and a reported width of 12 adds an entry carrying the
                        // value, DB width 10 and input width 12.
                        if (intByte > tmpColumnAttrib.Length)
                        {
                            listMsg.Add(string.Format("{0}[{1}][値:{2}][DB列幅:{3}][入力幅:{4}]", strColumn, tmpColumnAttrib.JPName, objValue.ToString(), tmpColumnAttrib.Length.ToString("0"), intByte.ToString("0")));
                        }
                    }
                    else if (tmpType.Equals(typeof(int)) || tmpType.Equals(typeof(long)))
                    {
                        // 整数値
                        if (tmpColumnAttrib.Length < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("列幅設定が不正。[{0}]", strColumn); }

                        // The value is reparsed from its string form so int and long columns share
                        // one path; text that does not parse is a system error, not a user
                        // message.
                        long lngValue = 0;
                        if (!long.TryParse(objValue.ToString(), out lngValue)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("数値変換に失敗。[列:{0}][値:{1}]", strColumn, objValue.ToString()); }

                        // The sign is ignored by taking the absolute value, so -12345 and 12345
                        // both count 5 digits. Math.Abs on long.MinValue throws OverflowException,
                        // which ends in the catch below.
                        string strAbs = Math.Abs(lngValue).ToString("0");
                        int intByte = strAbs.Length;
                        // intSubLen removes the scale from the total width; here it only serves to
                        // reject a LengthScale larger than Length, while the digit count is
                        // compared with the full Length. Example: Length 5 accepts 12345 and
                        // reports 123456.
                        int intSubLen = tmpColumnAttrib.Length - (tmpColumnAttrib.LengthScale > 0 ? tmpColumnAttrib.LengthScale : 0);
                        if (intSubLen < 0) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("幅属性が不正。[{0}][全体:{1}][小数:{2}]", strColumn, tmpColumnAttrib.Length.ToString("0"), tmpColumnAttrib.LengthScale.ToString("0")); }
                        if (intByte > tmpColumnAttrib.Length)
                        {
                            listMsg.Add(string.Format("{0}[{1}][値:{2}][DB列幅:{3},{4}][入力幅:{5}]", strColumn, tmpColumnAttrib.JPName, objValue.ToString().Trim(), tmpColumnAttrib.Length.ToString("0"), tmpColumnAttrib.LengthScale.ToString("0"), intByte.ToString("0")));
                        }
                    }
                    else if (tmpType.Equals(typeof(decimal)) || tmpType.Equals(typeof(double)))
                    {
                        // 小数値
                        if (tmpColumnAttrib.Length < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("列幅設定が不正。[{0}]", strColumn); }

                        // decimal and double columns both go through decimal.TryParse of the
                        // value's text, so a double outside decimal's range fails to parse and
                        // throws.
                        decimal decValue = new decimal(0);
                        if (!decimal.TryParse(objValue.ToString(), out decValue)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("小数値変換に失敗。[列:{0}][値:{1}]", strColumn, objValue.ToString()); }

                        // 整数・小数に分割
                        string strInt = null, strDecimal = null;
                        // The first pattern splits a value with a fractional part into sign,
                        // integer digits and fraction digits; the second matches a value printed
                        // without a fraction, such as "42". The split relies on decValue.ToString
                        // printing a period as the separator; otherwise neither pattern matches
                        // and the else branch throws.
                        System.Text.RegularExpressions.Match mat = System.Text.RegularExpressions.Regex.Match(decValue.ToString().Trim(), @"^(?<S>[\-\+]{0,1})(?<V1>\d+)\.(?<V2>\d+)$");
                        System.Text.RegularExpressions.Match matInt = System.Text.RegularExpressions.Regex.Match(decValue.ToString().Trim(), @"^(?<S>[\-\+]{0,1})(?<V1>\d+)$");

                        if (mat != null && mat.Success)
                        {
                            string strSign = mat.Groups["S"].Value;
                            // Leading zeros are stripped from the integer part and trailing zeros
                            // from the fraction, so only significant digits are counted. Example:
                            // 0.50 gives an integer part of length 0 and a fraction of "5", length
                            // 1.
                            strInt = System.Text.RegularExpressions.Regex.Replace(mat.Groups["V1"].Value, @"^0+", string.Empty);
                            strDecimal = System.Text.RegularExpressions.Regex.Replace(mat.Groups["V2"].Value, @"0+$", string.Empty);
                        }
                        else if (matInt != null && matInt.Success)
                        {
                            string strSign = matInt.Groups["S"].Value;
                            strInt = System.Text.RegularExpressions.Regex.Replace(matInt.Groups["V1"].Value, @"^0+", string.Empty);
                            strDecimal = string.Empty;
                        }
                        else
                        {
                            throw new KentanFutanLibrary.Class.Error.ExCommonSystem("整数・小数値分割に失敗。[列:{0}][値:{1}]", strColumn, objValue.ToString());
                        }

                        int intIntLen = strInt.Length;
                        int intDecimalLen = strDecimal.Length;
                        // The integer width allowed is Length minus the scale. Example: Length 5,
                        // LengthScale 2 gives 3 integer digits and 2 fraction digits, so 123.45
                        // passes, 1234.5 fails on the integer part and 1.234 fails on the
                        // fraction.
                        int intSubLen = tmpColumnAttrib.Length - (tmpColumnAttrib.LengthScale > 0 ? tmpColumnAttrib.LengthScale : 0);
                        if (intSubLen < 0) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("幅属性が不正。[{0}][全体:{1}][小数:{2}]", strColumn, tmpColumnAttrib.Length.ToString("0"), tmpColumnAttrib.LengthScale.ToString("0")); }

                        // A zero or negative LengthScale allows no fraction digits at all, so any
                        // value with a non-zero fraction is reported.
                        int intDecimalDb = tmpColumnAttrib.LengthScale;
                        if (intIntLen > intSubLen || intDecimalLen > intDecimalDb)
                        {
                            listMsg.Add(string.Format("{0}[{1}][値:{2}][DB整数幅:{3}][DB小数幅:{4}][入力整数幅:{5}][入力小数幅:{6}]",
                                strColumn, tmpColumnAttrib.JPName, objValue.ToString().Trim(),
                                intSubLen.ToString("0"), intDecimalDb.ToString("0"), intIntLen.ToString("0"), intDecimalLen.ToString("0")));
                        }
                    }
                    else if (tmpType.Equals(typeof(bool)))
                    {
                        // 真偽値
                        bool blnBool = false;
                        // bool.TryParse accepts only "True" or "False" in any letter case; text
                        // such as "1" or "yes" is reported to the user instead of throwing.
                        if (!bool.TryParse(objValue.ToString(), out blnBool))
                        {
                            listMsg.Add(string.Format("真偽値変換に失敗。[列:{0}][値:{1}]", strColumn, objValue.ToString()));
                        }
                    }
                    else if (tmpType.Equals(typeof(DateTime)))
                    {
                        // 日付値
                        DateTime dtValue = new DateTime();
                        // A date that fails to parse or that IsEmptyDate flags is reported here as
                        // well, so a non-null but empty date on an optional column is still an
                        // error.
                        if (!DateTime.TryParse(objValue.ToString(), out dtValue) || KentanFutanLibrary.Class.Static.SClsCommonUtil.IsEmptyDate(dtValue))
                        {
                            listMsg.Add(string.Format("日付変換に失敗。[列:{0}][値:{1}]", strColumn, objValue.ToString()));
                        }
                    }
                    else { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("チェック対象外の型です。[列:{0}][型:{1}]", strColumn, tmpType.Name); }
                }

                // As in CheckNotNull, an empty result becomes null.
                return (listMsg == null || listMsg.Count < 1) ? null : listMsg.ToArray();
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // 確保したインスタンスを解放
                if (tmpEntity != null)
                {
                    // The clone is disposed and the local cleared so it is released even when a
                    // check throws midway.
                    tmpEntity.Dispose();
                    GC.ReRegisterForFinalize(tmpEntity);
                    tmpEntity = null;
                }
            }
        }

        /// <summary>
        /// Key確認
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <returns>存在有無</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private bool IsKey(T paramEntity)
        {
            try
            {
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                // Without key columns no row can be located by key, so false is returned and
                // DoInsert treats every row as new.
                if (!this.Key) { return false; }

                // Existence is decided by loading the row with DoSelectKey. That call throws when
                // more than one row matches the key, and the exception propagates rather than
                // counting as "exists".
                T tmpEntity = this.DoSelectKey(paramEntity);

                // Only the null test matters; the loaded entity itself is not used further here.
                return (tmpEntity == null) ? false : true;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        /// <summary>
        /// Key確認
        /// </summary>
        /// <param name="paramColumn">物理列名</param>
        /// <returns>Key判定</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private bool IsColumnKey(string paramColumn)
        {
            try
            {
                // A null name or one that is not a column of this table is a caller error and
                // throws instead of returning false. CreateSet only passes names from
                // _listColumnSet, which all come from _listColumn, so that path always passes the
                // test.
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramColumn) || !IsColumn(paramColumn)) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                if (!this.Key) { return false; }

                // KEY判定
                foreach (string strT in this._listColumnKey)
                {
                    // Column names are compared after ToUpper, so "Code" and "CODE" count as the
                    // same key column.
                    if (strT.ToUpper().Equals(paramColumn.ToUpper())) { return true; }
                }
                return false;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        /// <summary>
        /// NotNull確認
        /// </summary>
        /// <param name="paramColumn">物理列名</param>
        /// <returns>NotNull判定</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private bool IsColumnNotNull(string paramColumn)
        {
            try
            {
                // Same argument rule as IsColumnKey: an unknown column throws.
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramColumn) || !IsColumn(paramColumn)) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                // A table with no not-null columns answers false for every known column.
                if (this._listColumnNotNull == null || this._listColumnNotNull.Count < 1) { return false; }

                // NotNull判定
                foreach (string strT in this._listColumnNotNull)
                {
                    // Case-insensitive match against the not-null list read in the constructor.
                    if (strT.ToUpper().Equals(paramColumn.ToUpper())) { return true; }
                }
                return false;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031
        #endregion

        #region 条件文

        /// <summary>
        /// SET文作成
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <param name="paramUpdate">UPDATE</param>
        /// <param name="paramAll">処理範囲を全項目</param>
        /// <returns>SET文／INSERT.VALUE句</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private string CreateSet(T paramEntity, bool paramUpdate = false, bool paramAll = false)
        {
            try
            {
                // -------------------------------------------------------------------
                // 対象エンティティ
                // -------------------------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                // Auto-increment-only tables end up with a null set list, and this throws for them
                // before any SQL is built.
                if (_listColumnSet == null || _listColumnSet.Count < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("SET化可能な列が存在しません。"); }

                List<string> listSql = new List<string>();
                // The order of _listColumnSet fixes the order of the generated values; the INSERT
                // statements name their columns by joining the same list, which keeps values and
                // columns aligned. For UPDATE without paramAll, key columns are skipped because
                // they appear in the WHERE clause instead.
                foreach (string strColumn in this._listColumnSet)
                {
                    // KEY項目を除外
                    if (paramUpdate && !paramAll && this.IsColumnKey(strColumn)) { continue; }

                    // 値取得
                    Type tmpType = paramEntity.GetColumnType(strColumn);
                    // The value is read from the entity as it is; conversion to SQL text depends
                    // only on the column's declared type, not on the runtime type of the value.
                    object objValue = paramEntity.GetValue(strColumn, false);

                    string strValue = null;
                    // A bool becomes the SQL expression (1 = 1) or (1 = 0), which evaluates to 1
                    // or 0. A null bool value is not turned into NULL: calling ToString on it
                    // throws and the exception is rewrapped.
                    if (tmpType.Equals(typeof(bool)) || tmpType.Equals(typeof(Boolean)))
                    {
                        // 真偽値
                        strValue = string.Format("({0} = {1})", "1", bool.Parse(objValue.ToString()) ? "1" : "0");
                    }
                    else if (tmpType.Equals(typeof(DateTime)))
                    {
                        // 日付
                        DateTime tmpDate = new DateTime();
                        // A null date is written as the literal NULL.
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue)) { strValue = "NULL"; }
                        else
                        {
                            // A parsable, non-empty date is written as DATETIME('yyyy-MM-dd
                            // HH:mm:ss'). A value that fails to parse is also written as NULL,
                            // silently, unlike CreateKeyWhere which throws.
                            strValue = (DateTime.TryParse(objValue.ToString(), out tmpDate) && !KentanFutanLibrary.Class.Static.SClsCommonUtil.IsEmptyDate(tmpDate)) ? string.Format("DATETIME('{0}')", tmpDate.ToString("yyyy-MM-dd HH:mm:ss")) : "NULL";
                        }
                    }
                    else
                    {
                        // 数値
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue))
                        {
                            // A null numeric value becomes 0 and a null value of any other type
                            // becomes NULL. A non-null string is wrapped in single quotes with
                            // each quote doubled, so it's becomes 'it''s'; other non-null types
                            // use their ToString text as is.
                            if (tmpType.Equals(typeof(int)) || tmpType.Equals(typeof(long)) || tmpType.Equals(typeof(decimal)) || tmpType.Equals(typeof(double))) { strValue = "0"; }   // 数値
                            else { strValue = "NULL"; }
                        }
                        else
                        {
                            // 文字列
                            if (tmpType.Equals(typeof(string))) { strValue = string.Format("'{0}'", objValue.ToString().Replace("'", "''")); }
                            else { strValue = objValue.ToString(); }
                        }
                    }

                    // UPDATE gets column = value pairs, INSERT gets bare values. Example: NAME
                    // 'Pen' and PRICE 120 give "NAME = 'Pen', PRICE = 120" for an update and
                    // "'Pen', 120" for an insert.
                    if (paramUpdate) { listSql.Add(string.Format("{0} = {1}", strColumn, strValue)); }
                    else { listSql.Add(strValue); }
                }

                // SET文要素無し
                if (listSql == null || listSql.Count < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("セット文生成に失敗。"); }

                // If every set column was a key column and skipped, the list would be empty and
                // the check above throws before this join.
                return string.Join(", ", listSql.ToArray());
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        /// <summary>
        /// KEY条件文作成
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <returns>KEY条件文</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        private string CreateKeyWhere(T paramEntity)
        {
            try
            {
                // -------------------------------------------------------------------
                // 対象エンティティ
                // -------------------------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                // Callers check Key first in most paths, but this guard makes the method throw by
                // itself when the table has no key columns.
                if (!this.Key) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY列が存在しません。"); }

                List<string> listSql = new List<string>();
                // One condition per key column, in the order the entity reported them.
                foreach (string strColumn in this._listColumnKey)
                {
                    // 値取得
                    Type tmpType = paramEntity.GetColumnType(strColumn);
                    object objValue = paramEntity.GetValue(strColumn, false);

                    string strValue = null;
                    // Bool keys use the same (1 = 1) / (1 = 0) form as CreateSet, so the condition
                    // compares the column with 1 or 0.
                    if (tmpType.Equals(typeof(bool)) || tmpType.Equals(typeof(Boolean)))
                    {
                        // 真偽値
                        strValue = string.Format("({0} = {1})", "1", bool.Parse(objValue.ToString()) ? "1" : "0");
                    }
                    else if (tmpType.Equals(typeof(DateTime)))
                    {
                        // 日付
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue)) { strValue = "NULL"; }
                        else
                        {
                            // Unlike CreateSet, a non-null key date that fails to parse or is
                            // empty throws, because silently comparing with NULL would target the
                            // wrong row.
                            DateTime tmpDate = new DateTime();
                            if (!DateTime.TryParse(objValue.ToString(), out tmpDate) || KentanFutanLibrary.Class.Static.SClsCommonUtil.IsEmptyDate(tmpDate))
                            {
                                throw new KentanFutanLibrary.Class.Error.ExCommonSystem("日付変換に失敗。[列:{0}][値:{1}]", strColumn, objValue.ToString());
                            }
                            // The same DATETIME text format as CreateSet is used, so a key written
                            // by an insert compares equal when it is looked up later.
                            strValue = string.Format("DATETIME('{0}')", tmpDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        // 数値
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue))
                        {
                            // Null key values follow CreateSet's mapping: numeric keys become 0
                            // and others NULL.
                            if (tmpType.Equals(typeof(int)) || tmpType.Equals(typeof(long)) || tmpType.Equals(typeof(decimal)) || tmpType.Equals(typeof(double))) { strValue = "0"; }   // 数値
                            else { strValue = "NULL"; }
                        }
                        else
                        {
                            // 文字列
                            if (tmpType.Equals(typeof(string))) { strValue = string.Format("'{0}'", objValue.ToString().Replace("'", "''")); }
                            else { strValue = objValue.ToString(); }
                        }
                    }

                    // Example: key columns CODE 'A01' and SEQ 3 give the pieces "CODE = 'A01'" and
                    // "SEQ = 3".
                    listSql.Add(string.Format("{0} = {1}", strColumn, strValue));
                }

                // WHERE文要素無し
                if (listSql == null || listSql.Count < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("条件文生成に失敗。"); }

                // The pieces are joined with AND, giving "CODE = 'A01' AND SEQ = 3" for the
                // example above.
                return string.Join(" AND ", listSql.ToArray());
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        #endregion

        #region SQL共通

        /// <summary>
        /// 物理列名有無
        /// </summary>
        /// <param name="paramColumn">物理列名</param>
        /// <returns>物理列名有無</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected bool IsColumn(string paramColumn)
        {
            try
            {
                // Null input is a caller error and throws, while an unknown name simply returns
                // false.
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramColumn)) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                // After a successful constructor _listColumn is never empty, so this early false
                // only matters if construction failed partway.
                if (_listColumn == null || _listColumn.Count < 1) { return false; }

                foreach (string strTmp in this._listColumn)
                {
                    // Comparison is case-insensitive, matching IsColumnKey and IsColumnNotNull.
                    if (strTmp.ToUpper().Equals(paramColumn.ToUpper())) { return true; }
                }
                return false;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        #endregion

        #region プロパティ／フィールド

        /// <summary>DB接続共通クラス</summary>
        protected KentanFutan.Class.Singleton.STClsSQLiteConnect Conn { get; private set; }

        /// <summary>日付計算クラス</summary>
        protected KentanFutanLibrary.Class.Singleton.STClsCommonDateCalc DateCalc { get; private set; }

        /// <summary>ログクラス</summary>
        protected KentanFutanLibrary.Class.Singleton.STClsCommonLog Log { get; private set; }

        /// <summary>文字列処理クラス</summary>
        protected KentanFutanLibrary.Class.Singleton.STClsCommonString ConvString { get; private set; }

        /// <summary>和暦関連クラス</summary>
        protected KentanFutanLibrary.Class.Singleton.STClsCommonWareki Wareki { get; private set; }

        /// <summary>Key有無</summary>
        protected bool Key
        {
            // Ruleset違反を回避：CA1031 一般例外キャッチ差異
            // 根拠：問題コードであるため一般例外で良い
            // 使用場所／スコープ：当プロパティ全体
            #pragma warning disable CA1031
            get
            {
                // Key is true only when the constructor found at least one primary column, because
                // a table without key columns leaves _listColumnKey null.
                try { return (this._listColumnKey != null && this._listColumnKey.Count > 0); }
                catch (Exception ex)
                {
                    string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                    strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                    strMsg += "--------------------------------------------------" + Environment.NewLine;
                    strMsg += ex.Message;

                    throw new Exception(strMsg, ex);
                }
            }
            #pragma warning restore CA1031
        }

        /// <summary>テーブル名</summary>
        protected string TableName { get; private set; }

        #endregion

        #region トランザクション管理

        /// <summary>
        /// トランザクション開始
        /// </summary>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal void StartTransaction()
        {
            try
            {
                // Conn is set in the constructor, so this guard only fires if construction failed
                // before that point.
                if (this.Conn == null) { throw new KentanFutanLibrary.Class.Error.ExCommonNullInstance(); }

                // The transaction lives in the connection object; StartTransaction, Rollback and
                // Commit here only delegate, and pairing them is up to the caller or to the
                // paramInsideTransaction logic of the write methods.
                this.Conn.StartTransaction();
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                // スロー
                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        /// <summary>
        /// ロールバック
        /// </summary>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal void Rollback()
        {
            try
            {
                if (this.Conn == null) { throw new KentanFutanLibrary.Class.Error.ExCommonNullInstance(); }

                // Called from the write methods' finally blocks whenever their result is not
                // Success.
                this.Conn.Rollback();
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                // スロー
                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        /// <summary>
        /// コミット
        /// </summary>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal void Commit()
        {
            try
            {
                if (this.Conn == null) { throw new KentanFutanLibrary.Class.Error.ExCommonNullInstance(); }

                // Called from the write methods' finally blocks only when their result is Success.
                this.Conn.Commit();
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                // スロー
                throw new Exception(strMsg, ex);
            }
        }
        #pragma warning restore CA1031

        #endregion

        #region 基本処理

        #region Select／Count

        /// <summary>
        /// Select
        /// </summary>
        /// <param name="paramWhere">WHERE文</param>
        /// <param name="paramOrderBy">ORDER BY文</param>
        /// <param name="paramLimit">LIMIT数</param>
        /// <returns>エンティティインスタンス</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal List<T> DoSelect(string paramWhere = null, string paramOrderBy = null, long paramLimit = -1)
        {
            // Declared outside the try so the finally block can close the recordset on every path,
            // including early returns.
            KentanFutanLibrary.Class.ClsCommonRecordset rs = null;
            try
            {
                // Guards against a partially constructed object, since the rows are filled column
                // by column from this list.
                if (_listColumn == null || _listColumn.Count < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonNullInstance(); }

                // -------------------------------------------------------------------
                // SQL生成
                // -------------------------------------------------------------------
                string strSql = string.Format("SELECT * FROM {0}", TableName);

                // WHERE
                if (!KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere))
                {
                    // A leading "where" keyword followed by spaces is removed in any letter case,
                    // so callers may pass "WHERE CODE = 'A01'" or just "CODE = 'A01'". The
                    // condition text is otherwise appended as given.
                    paramWhere = System.Text.RegularExpressions.Regex.Replace(paramWhere.Trim(), @"^where +", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
                    // A condition that was only the keyword, such as "where ", becomes empty after
                    // stripping and throws instead of producing "WHERE" with nothing after it.
                    if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("条件文が不正。"); }
                    strSql += " WHERE " + paramWhere;
                }

                // ORDER BY
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramOrderBy))
                {
                    // インデックスを使用してORDER BY作成
                    if (_listColumnIdx == null || _listColumnIdx.Count < 1) { paramOrderBy = string.Empty; }
                    else { paramOrderBy = string.Join(", ", _listColumnIdx.ToArray()); }
                }
                // 入力された条件文から全角スペース半角スペースを除去し、後ろの処理を行う
                paramOrderBy = paramOrderBy.Trim();
                // A leading "order by" is stripped like the WHERE keyword, then single quotes,
                // square brackets, backticks and the constant's double-quote character are
                // removed. Example: "ORDER BY [CODE], 'NAME'" becomes "CODE, NAME".
                paramOrderBy = System.Text.RegularExpressions.Regex.Replace(paramOrderBy.Trim(), @"^order +by +", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
                paramOrderBy = System.Text.RegularExpressions.Regex.Replace(paramOrderBy, @"['\[\]`]", string.Empty).Trim();
                paramOrderBy = System.Text.RegularExpressions.Regex.Replace(paramOrderBy, System.Text.RegularExpressions.Regex.Escape(KentanFutanLibrary.Class.Static.SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION), string.Empty).Trim();
                // When the caller gave no ORDER BY and the table has no index columns, the text is
                // empty and no ORDER BY clause is added.
                if (!KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramOrderBy))
                {
                    strSql += " ORDER BY " + paramOrderBy;
                }

                // LIMIT
                if (paramLimit > 0) { strSql = string.Format("{0} LIMIT {1}", strSql, paramLimit.ToString("0")); }

                // -------------------------------------------------------------------
                // 抽出
                // -------------------------------------------------------------------
                rs = Conn.SQLSelect(strSql);
                // No rows yields null, not an empty list, so callers must test for null.
                if (rs == null || rs.RecordCount < 1) { return null; }

                List<T> listReturn = null;
                // The recordset is walked from its first row until EOF; MoveNext at the end of
                // each pass advances it.
                rs.MoveFirst();
                while (!rs.EOF)
                {
                    // Each row gets a fresh entity, filled for every column in _listColumn from
                    // the recordset value of the same name.
                    T tmpEntity = Static.SClsUtil.NewInstanceEntity<T>();
                    foreach (string strT in this._listColumn)
                    {
                        tmpEntity.SetValue(strT, rs.Value(strT));
                    }

                    // The list is only created once a row exists, which together with the earlier
                    // return makes null the only "no rows" result.
                    if (listReturn == null) { listReturn = new List<T>(); }
                    listReturn.Add(tmpEntity);

                    rs.MoveNext();
                }

                // The list always holds at least one entity when this is reached.
                return (listReturn == null || listReturn.Count < 1) ? null : listReturn;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // Recordset解放
                KentanFutanLibrary.Class.Static.SClsCommonUtil.CloseRecordset(ref rs);
            }
        }
        #pragma warning restore CA1031

        #endregion

        #region Insert／Update／Delete
        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <param name="paramDuplicateUpdate">重複更新</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>正常終了／エラー</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal KentanFutanLibrary.EnumCommon.FuncResult DoInsert(T paramEntity, bool paramDuplicateUpdate = false, bool paramInsideTransaction = true)
        {
            // enumReturn starts as Failure so the finally block rolls back unless the call
            // completed and set Success.
            KentanFutanLibrary.EnumCommon.FuncResult enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // 各コードへ
                // -------------------------------------------------
                enumReturn = this.DoInsert(new T[] { paramEntity }, paramDuplicateUpdate, false);

                // Returns the array overload's result; the finally block below commits only when
                // it is Success.
                return enumReturn;
            }
            catch (Exception ex)
            {
                // Forcing Failure here guarantees that the finally block, which runs after this
                // catch, chooses Rollback.
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    // This commit or rollback closes the transaction opened above; the inner array
                    // call was given false so it neither starts nor ends one of its own.
                    if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { Rollback(); }
                    else { Commit(); }
                }
            }

        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="paramEntitis">対象エンティティ配列</param>
        /// <param name="paramDuplicateUpdate">KEY重複時にUpdateを行う</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>正常終了／エラー</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal KentanFutanLibrary.EnumCommon.FuncResult DoInsert(T[] paramEntitis, bool paramDuplicateUpdate = false, bool paramInsideTransaction = true)
        {
            // Same Failure-by-default rule as the single-entity overload.
            KentanFutanLibrary.EnumCommon.FuncResult enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntitis == null || paramEntitis.Length < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // 全て処理できなかったらロールバック
                // -------------------------------------------------
                for (int intIdx = 0; intIdx < paramEntitis.Length; intIdx++)
                {
                    // The array index, formatted as text, is put into every row-level error
                    // message so the failing entity can be identified.
                    string strErrInfo = intIdx.ToString("0");
                    // A null element aborts the whole batch; with the internal transaction the
                    // rows written before it are rolled back.
                    if (paramEntitis[intIdx] == null) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("データが未設定です。[Idx:{0}]", strErrInfo); }

                    // -------------------------------------------------
                    // 行単位
                    // -------------------------------------------------
                    T tmpEntity = null;
                    try
                    {
                        // Each row works on a Clone of the caller's entity, which is disposed in
                        // the inner finally after the row.
                        tmpEntity = (T)paramEntitis[intIdx].Clone();

                        // Validation failure stops the batch at this row. The outer finally
                        // decides Commit or Rollback from enumReturn, not from this return value.
                        if (!CheckCommon(tmpEntity)) { return KentanFutanLibrary.EnumCommon.FuncResult.CheckFailure; }

                        // Key
                        if (this.Key && this.IsKey(tmpEntity))
                        {
                            // Key条件文
                            string strKeyWhere = CreateKeyWhere(tmpEntity);
                            // CreateKeyWhere throws rather than returning empty, so this test only
                            // guards against an empty condition text.
                            if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strKeyWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY条件が不明。"); }

                            // With paramDuplicateUpdate an existing key row is updated in place
                            // instead of inserted. DoUpdateKey is called with
                            // paramInsideTransaction false so it runs in this method's
                            // transaction, and it validates and looks up the row again on its own.
                            if (paramDuplicateUpdate)
                            {
                                // 重複時はキーアップデート
                                enumReturn = this.DoUpdateKey(tmpEntity, false, false);
                                // A non-Success update stops the batch and passes its result on.
                                if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { return enumReturn; }    // 一部処理失敗

                                // The row was handled by the update, so the INSERT below is
                                // skipped.
                                continue;
                            }
                            else { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("重複データが存在。[Idx:{0}][{1}]", strErrInfo, strKeyWhere); }
                        }

                        // VALUES句
                        string strSet = this.CreateSet(tmpEntity, false, false);
                        // The VALUES list is built without key skipping because paramUpdate is
                        // false.
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strSet)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("VALUES句生成に失敗。[Idx:{0}]", strErrInfo); }

                        // SQL生成
                        string strSql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", TableName, string.Join(", ", this._listColumnSet.ToArray()), strSet);
                        // Exactly one affected row is required; any other count throws and, with
                        // the internal transaction, the whole batch is rolled back.
                        if (Conn.SQLExecute(strSql) != 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("INSERT処理に失敗。[Idx:{0}]", strErrInfo); }
                    }
                    catch (Exception ex) { throw ex; }
                    finally
                    {
                        // 確保したインスタンスを解放
                        if (tmpEntity != null)
                        {
                            // The clone is disposed and cleared in the inner finally so each row's
                            // copy is released before the next row starts, including when the row
                            // throws.
                            tmpEntity.Dispose();
                            GC.ReRegisterForFinalize(tmpEntity);
                            tmpEntity = null;
                        }
                    }
                }

                // Success is set only after every element has been inserted or updated, so the
                // outer finally commits only a complete batch.
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Success;
                return enumReturn;
            }
            catch (Exception ex)
            {
                // Setting Failure here makes the outer finally roll back after any row-level
                // exception.
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    // Commit or Rollback depends only on enumReturn as it stands when the method
                    // leaves.
                    if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { Rollback(); }
                    else { Commit(); }
                }
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <param name="paramWhere">条件文</param>
        /// <param name="paramNothingInsert">該当データ無しの場合にInsert</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>正常終了／エラー</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal KentanFutanLibrary.EnumCommon.FuncResult DoUpdateOne(T paramEntity, string paramWhere = null, bool paramNothingInsert = false, bool paramInsideTransaction = true)
        {
            // The clone is declared outside the try so the finally block can dispose it on every
            // path.
            T tmpEntity = null;
            KentanFutanLibrary.EnumCommon.FuncResult enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                // All later work uses the clone, leaving the caller's entity untouched by this
                // method.
                tmpEntity = (T)paramEntity.Clone();

                // This method is only for tables without key columns; keyed tables must use
                // DoUpdateKey.
                if (this.Key) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY存在テーブルには使用できません。"); }
                // Validation runs before any transaction starts and before the row count is read.
                if (!CheckCommon(tmpEntity)) { enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.CheckFailure; return enumReturn; }

                // 条件文
                if (!KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere))
                {
                    // 記号等の除去
                    paramWhere = System.Text.RegularExpressions.Regex.Replace(paramWhere.Trim(), @"^where +", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
                    // As in DoSelect, a condition consisting only of the keyword throws.
                    if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("条件文が不正。"); }
                }

                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // 件数確認
                // -------------------------------------------------
                bool isUpdate = true;
                // The condition must match exactly one row. With a null condition the whole table
                // is counted, so the table must hold a single row; for example a one-row settings
                // table is updated without any WHERE clause.
                long lngResult = this.DoCount(paramWhere);
                if (lngResult < 1)
                {
                    // With paramNothingInsert, zero matching rows switches the statement to
                    // INSERT; without it zero rows throws.
                    if (paramNothingInsert) { isUpdate = false; }
                    else { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("更新対象データが存在しません。[条件:{0}]", paramWhere); }
                }
                else if (lngResult > 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("更新データが複数存在。"); }

                // SET文生成
                string strSet = this.CreateSet(tmpEntity, isUpdate, true);
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strSet)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("SET句生成に失敗。"); }

                // SQL生成・実行
                string strSql;
                // CreateSet was called with paramAll true, so no column is skipped; for INSERT the
                // same call gave bare values matching the _listColumnSet column list.
                if (isUpdate)
                {
                    // The UPDATE uses the stripped condition; with no condition it updates every
                    // row, which the count above has limited to one.
                    strSql = string.Format("UPDATE {0} SET {1}", TableName, strSet);    // UPDATE
                    if (!KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere)) { strSql += " WHERE " + paramWhere; }
                }
                else { strSql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", TableName, string.Join(", ", this._listColumnSet.ToArray()), strSet); }    // INSERT

                // Success is set once SQLExecute returns without throwing; its returned count is
                // not examined here.
                this.Conn.SQLExecute(strSql, null);

                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Success;
                return enumReturn;
            }
            catch (Exception ex)
            {
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    // Rollback runs for CheckFailure and Failure alike, and the clone is disposed
                    // after the transaction has been closed.
                    if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { Rollback(); }
                    else { Commit(); }
                }

                // 確保したインスタンスを解放
                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref tmpEntity);
            }
        }

        /// <summary>
        /// Update (KEY項目から更新)
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <param name="paramUnMatchInsert">該当データ無しの場合にInsert</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>正常終了／エラー</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal KentanFutanLibrary.EnumCommon.FuncResult DoUpdateKey(T paramEntity, bool paramUnMatchInsert = false, bool paramInsideTransaction = true)
        {
            KentanFutanLibrary.EnumCommon.FuncResult enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                // Keyed tables only; the check happens before a transaction is started.
                if (!this.Key) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY項目がありません。[{0}]", this.TableName); }

                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // 各コードへ
                // -------------------------------------------------
                enumReturn = this.DoUpdateKey(new T[] { paramEntity }, paramUnMatchInsert, false);

                // The array overload runs with paramInsideTransaction false, so only this method
                // commits or rolls back.
                return enumReturn;
            }
            catch (Exception ex)
            {
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    // Same commit rule as the other single-entity wrappers: only Success commits.
                    if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { Rollback(); }
                    else { Commit(); }
                }
            }
        }

        /// <summary>
        /// Update (KEY項目から更新)
        /// </summary>
        /// <param name="paramEntitis">対象エンティティ配列</param>
        /// <param name="paramUnMatchInsert">該当データ無しの場合にInsert</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>正常終了／エラー</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal KentanFutanLibrary.EnumCommon.FuncResult DoUpdateKey(T[] paramEntitis, bool paramUnMatchInsert = false, bool paramInsideTransaction = true)
        {
            KentanFutanLibrary.EnumCommon.FuncResult enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntitis == null || paramEntitis.Length < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                // Repeated here because the array overload can also be called directly.
                if (!this.Key) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY項目がありません。[{0}]", this.TableName); }

                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // 全て処理できなかったらロールバック
                // -------------------------------------------------
                for (int intIdx = 0; intIdx < paramEntitis.Length; intIdx++)
                {
                    string strErrInfo = intIdx.ToString("0");
                    if (paramEntitis[intIdx] == null) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("データが未設定です。[Idx:{0}]", strErrInfo); }

                    // -------------------------------------------------
                    // 行単位
                    // -------------------------------------------------
                    T tmpEntity = null;
                    try
                    {
                        // Each element is cloned, validated and keyed on its own, in array order.
                        tmpEntity = (T)paramEntitis[intIdx].Clone();

                        // A validation failure stops the batch; later elements are not processed.
                        if (!CheckCommon(tmpEntity)) { return KentanFutanLibrary.EnumCommon.FuncResult.CheckFailure; }

                        // Key条件文
                        string strKeyWhere = CreateKeyWhere(tmpEntity);
                        // The key condition is built before the existence test so that a missing
                        // row's error message can include it.
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strKeyWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY条件が不明。"); }

                        // Key有無確認
                        if (!this.IsKey(tmpEntity))
                        {
                            // With paramUnMatchInsert a missing row is inserted through DoInsert
                            // with duplicate update off and no own transaction, so the insert
                            // joins this batch's transaction.
                            if (paramUnMatchInsert)
                            {
                                // 新規Insert
                                enumReturn = this.DoInsert(tmpEntity, false, false);
                                if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { return enumReturn; }    // 一部処理失敗

                                continue;
                            }
                            else { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("更新データが存在しません。[Idx:{0}][{1}]", strErrInfo, strKeyWhere); }
                        }

                        // SET文
                        string strSet = this.CreateSet(tmpEntity, true, false);
                        // Key columns are excluded from the SET list because paramAll is false;
                        // they only appear in the WHERE condition.
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strSet)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("SET句生成に失敗。[Idx:{0}]", strErrInfo); }

                        // SQL生成
                        string strSql = string.Format("UPDATE {0} SET {1} WHERE {2}", TableName, strSet, strKeyWhere);
                        // 更新確認
                        if (Conn.SQLExecute(strSql) != 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("UPDATE処理に失敗。[Idx:{0}]", strErrInfo); }
                    }
                    catch (Exception ex) { throw ex; }
                    finally { KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref tmpEntity); }
                }

                // Reached only after every element was updated or inserted.
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Success;
                return enumReturn;
            }
            catch (Exception ex)
            {
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { Rollback(); }
                    else { Commit(); }
                }
            }
        }

        /// <summary>
        /// Delete (KEY項目から削除)
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <param name="paramUnMatchIgnore">エンティティに該当行無しはスルー</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>正常終了／エラー</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal KentanFutanLibrary.EnumCommon.FuncResult DoDeleteKey(T paramEntity, bool paramUnMatchIgnore = false, bool paramInsideTransaction = true)
        {
            // This wrapper does not test Key itself; the array overload throws for tables without
            // key columns.
            KentanFutanLibrary.EnumCommon.FuncResult enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }

                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // 各コードへ
                // -------------------------------------------------
                enumReturn = this.DoDeleteKey(new T[] { paramEntity }, paramUnMatchIgnore, false);

                // The array overload runs inside this method's transaction.
                return enumReturn;
            }
            catch (Exception ex)
            {
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    // Same commit rule as the other wrappers.
                    if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { Rollback(); }
                    else { Commit(); }
                }
            }
        }

        /// <summary>
        /// Delete (KEY項目から削除)
        /// </summary>
        /// <param name="paramEntitis">対象エンティティ配列</param>
        /// <param name="paramUnMatchIgnore">エンティティに該当行無しはスルー</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>正常終了／エラー</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal KentanFutanLibrary.EnumCommon.FuncResult DoDeleteKey(T[] paramEntitis, bool paramUnMatchIgnore = false, bool paramInsideTransaction = true)
        {
            KentanFutanLibrary.EnumCommon.FuncResult enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntitis == null || paramEntitis.Length < 1) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                // Key-less tables are rejected before any transaction starts.
                if (!this.Key) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY項目がありません。[{0}]", this.TableName); }

                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // 全て処理できなかったらロールバック
                // -------------------------------------------------
                for (int intIdx = 0; intIdx < paramEntitis.Length; intIdx++)
                {
                    string strErrInfo = intIdx.ToString("0");
                    if (paramEntitis[intIdx] == null) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("データが未設定です。[Idx:{0}]", strErrInfo); }

                    // -------------------------------------------------
                    // 行単位
                    // -------------------------------------------------
                    T tmpEntity = null;
                    try
                    {
                        // No CheckCommon here: deleting needs only the key values, not a valid
                        // full row.
                        tmpEntity = (T)paramEntitis[intIdx].Clone();

                        // Key条件文
                        string strKeyWhere = CreateKeyWhere(tmpEntity);
                        // The key condition is built first so the missing-row error can quote it.
                        if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strKeyWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY条件が不明。"); }

                        // Key有無確認
                        if (!this.IsKey(tmpEntity))
                        {
                            // With paramUnMatchIgnore a missing row is skipped; otherwise the
                            // batch throws and rolls back. An affected-row count of zero or more
                            // after the DELETE counts as success.
                            if (paramUnMatchIgnore) { continue; }
                            else { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("削除データが存在しません。[Idx:{0}][{1}]", strErrInfo, strKeyWhere); }
                        }

                        // SQL生成
                        string strSql = string.Format("DELETE FROM {0} WHERE {1}", TableName, strKeyWhere);
                        // 削除確認
                        if (Conn.SQLExecute(strSql) < 0) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("DELETE処理に失敗。[Idx:{0}]", strErrInfo); }
                    }
                    catch (Exception ex) { throw ex; }
                    finally { KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref tmpEntity); }
                }

                // Reached only after every element was deleted or skipped.
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Success;
                return enumReturn;
            }
            catch (Exception ex)
            {
                enumReturn = KentanFutanLibrary.EnumCommon.FuncResult.Failure;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    if (enumReturn != KentanFutanLibrary.EnumCommon.FuncResult.Success) { Rollback(); }
                    else { Commit(); }
                }
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="paramWhere">条件文</param>
        /// <param name="paramInsideTransaction">内部トランザクション有無</param>
        /// <returns>削除レコード数</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal int DoDelete(string paramWhere = null, bool paramInsideTransaction = true)
        {
            // -1 is the failure marker the finally block tests for.
            int intReturn = -1;
            try
            {
                // -------------------------------------------------
                // 内部トランザクション
                // -------------------------------------------------
                if (paramInsideTransaction) { StartTransaction(); }

                // -------------------------------------------------
                // SQL生成
                // -------------------------------------------------
                string strSql = "DELETE FROM " + this.TableName;

                // WHERE
                if (!KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere))
                {
                    // 記号等の除去
                    paramWhere = System.Text.RegularExpressions.Regex.Replace(paramWhere.Trim(), @"^where +", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
                    // As in the other methods, a condition that is only the keyword throws.
                    if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("条件文が不正。"); }
                    // Without a condition the statement deletes every row in the table.
                    strSql = strSql + " WHERE " + paramWhere;
                }

                // SQL実行
                intReturn = Conn.SQLExecute(strSql);

                // チェック
                if (intReturn < 0) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("レコード削除に失敗。"); }

                // The count of deleted rows is returned; zero is a normal result when nothing
                // matched.
                return intReturn;
            }
            catch (Exception ex)
            {
                // Resetting to -1 makes the finally block roll back after any exception.
                intReturn = -1;

                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // トランザクション終了
                if (paramInsideTransaction)
                {
                    // Rollback for a negative count, Commit otherwise, including for zero deleted
                    // rows.
                    if (intReturn < 0) { this.Rollback(); }
                    else { this.Commit(); }
                }
            }
        }
        #pragma warning restore CA1031

        #endregion

        #region その他

        /// <summary>
        /// KeySelect
        /// </summary>
        /// <param name="paramEntity">対象エンティティ</param>
        /// <returns>エンティティインスタンス</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal T DoSelectKey(T paramEntity)
        {
            // Declared outside the try so the finally block closes the recordset, also on the
            // early null return.
            KentanFutanLibrary.Class.ClsCommonRecordset rs = null;
            try
            {
                // -------------------------------------------------
                // エラーチェック
                // -------------------------------------------------
                if (paramEntity == null) { throw new KentanFutanLibrary.Class.Error.ExCommonParameter(); }
                // Lookup by key needs key columns.
                if (!this.Key) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("KEY列は存在しません。[{0}]", this.TableName); }

                // -------------------------------------------------
                // SQL生成
                // -------------------------------------------------
                string strKeyWhere = this.CreateKeyWhere(paramEntity);
                // The WHERE text comes from the entity's key values, rendered by CreateKeyWhere.
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strKeyWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("条件作成に失敗。"); }

                string strSql = string.Format("SELECT * FROM {0} WHERE {1}", this.TableName, strKeyWhere);

                // -------------------------------------------------
                // 抽出
                // -------------------------------------------------
                rs = Conn.SQLSelect(strSql);
                // No matching row returns null; IsKey relies on that to report absence.
                if (rs == null || rs.RecordCount < 1) { return null; }  // 抽出無し

                // 複数レコード警告
                if (rs.RecordCount != 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("複数レコードを抽出。[{0}][{1}]", this.TableName, strKeyWhere); }

                // More than one row throws above, so exactly one row is copied into a fresh
                // entity, column by column.
                T tmpEntity = Static.SClsUtil.NewInstanceEntity<T>();
                foreach (string strT in this._listColumn)
                {
                    tmpEntity.SetValue(strT, rs.Value(strT));
                }
                // The returned entity is a new instance filled from the database, not the entity
                // passed in.
                return tmpEntity;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                // スロー
                throw new Exception(strMsg, ex);
            }
            finally
            {
                // Recordset解放
                KentanFutanLibrary.Class.Static.SClsCommonUtil.CloseRecordset(ref rs);
            }
        }
        #pragma warning restore CA1031

        /// <summary>
        /// COUNT
        /// </summary>
        /// <param name="paramWhere">WHERE条件文</param>
        /// <returns>抽出件数</returns>
        // Ruleset違反を回避：CA1031 一般例外キャッチ差異
        // 根拠：問題コードであるため一般例外で良い
        // 使用場所／スコープ：当メソッド全体
        #pragma warning disable CA1031
        protected internal long DoCount(string paramWhere = null)
        {
            KentanFutanLibrary.Class.ClsCommonRecordset rs = null;
            try
            {
                // ------------------------------------------------
                // SQL生成
                // ------------------------------------------------
                string strSql = string.Format("SELECT COUNT(*) FROM {0}", TableName);
                // The optional condition is treated as in DoSelect: a leading "where" is removed
                // and a keyword-only condition throws.
                if (!KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere))
                {
                    paramWhere = System.Text.RegularExpressions.Regex.Replace(paramWhere.Trim(), @"^where +", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
                    if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramWhere)) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("条件文が不正。"); }
                    strSql = strSql + " WHERE " + paramWhere;
                }

                // ------------------------------------------------
                // 実体取得
                // ------------------------------------------------
                rs = Conn.SQLSelect(strSql);
                // COUNT(*) always produces one row, so any other row count is treated as a failed
                // query.
                if (rs == null || rs.RecordCount != 1) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("件数抽出に失敗。"); }

                long lngReturn = -1;
                // The count is read from the first column by position, since the COUNT(*) column
                // has no name chosen by this code.
                object objValue = rs.Value(0);

                // エラーチェック
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(objValue) || !long.TryParse(objValue.ToString(), out lngReturn) || lngReturn < 0) { throw new KentanFutanLibrary.Class.Error.ExCommonSystem("検索件数が不正。"); }

                // The value has been checked to be a non-negative long; DoUpdateOne uses it to
                // demand exactly one matching row.
                return lngReturn;
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;

                throw new Exception(strMsg, ex);
            }
            finally
            {
                // rs解放
                KentanFutanLibrary.Class.Static.SClsCommonUtil.CloseRecordset(ref rs);
            }
        }
        #pragma warning restore CA1031
        #endregion
        #endregion
    }
}
