/*
 * Reads rows from one SQLite view into lists of entity objects of type T. The constructor creates
 * a temporary T to learn the view name and column list, caches those column names, and disposes
 * the temporary entity. DoSelect composes a SELECT over the view from optional WHERE, ORDER BY and
 * LIMIT parts, then builds one new T per row and copies each cached column into it through the
 * entity's SetValue conversion. DoCount composes a matching COUNT(*) query. Both methods close the
 * recordset in finally and rethrow failures wrapped with location details.
 */
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using KentanFutan.Class.Singleton;
using KentanFutan.Class.Static;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

namespace KentanFutan.Class.Abstract
{
    /// <summary>
    /// マスタビュークラス抽象
    /// = 単一のViewにSELECTし、列定義（Entityクラス）に応じて値を取得します。
    /// </summary>
    internal abstract class AClsMasterView<T> : IDisposable where T : AClsEntityView
    {
        #region fields

        /// <summary>
        /// Column names are taken from T once, at construction. DoSelect copies exactly these
        /// columns from each row, and IsColumn checks membership in this list.
        /// </summary>
        private readonly List<string> _listColumn;

        #endregion

        /// <summary>
        /// Creating T runs AClsEntityView's validation constructor, so a badly declared entity
        /// class makes this constructor throw.
        /// </summary>
        protected AClsMasterView()
        {
            T obj = null;

            try
            {
                // init
                Conn = STClsSQLiteConnect.GetInstance();
                // The singletons are fetched before the entity is created, so subclasses can use
                // them even though this constructor only needs Conn later.
                Log = STClsCommonLog.GetInstance();
                DateCalc = STClsCommonDateCalc.GetInstance();
                ConvString = STClsCommonString.GetInstance();

                // 単一テーブル取得
                obj = SClsUtil.NewInstanceEntity<T>();
                if (obj == null)
                {
                    throw new ExCommonSystem("インスタンス生成に失敗。");
                }

                // 取得テーブルの確定
                ViewName = obj.ViewName;

                // 取得対象列確定
                string[] arrCol = obj.GetColumnsAll();
                // An entity with no usable column properties is rejected here, because DoSelect
                // would have nothing to copy.
                if ((arrCol == null) || (arrCol.Length < 1))
                {
                    throw new ExCommonSystem("列定義が見つかりません。");
                }
                _listColumn = new List<string>(arrCol);
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
            finally
            {
                // Runs on both success and failure, so the temporary entity is always passed to
                // SClsUtil.DisposeEntity.
                SClsUtil.DisposeEntity(ref obj);
            }
        }

        public void Dispose()
        {
            // no process.
        }

        /// <summary>
        /// 列が存在するかチェック
        /// </summary>
        /// <param name="paramColumn">対象列名</param>
        /// <returns>結果</returns>
        /// <exception cref="ExCommonParameter">引数エラー</exception>
        protected bool IsColumn(string paramColumn)
        {
            try
            {
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter(null);
                }

                if (_listColumn == null || _listColumn.Count < 1)
                {
                    return false;
                }

                foreach (var sCol in _listColumn)
                {
                    // The comparison ignores case, so 'code' matches a cached 'Code'; unlike the
                    // entity's IsColumn, no reflection is done here.
                    if (sCol.ToUpper().Equals(paramColumn.ToUpper()))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        #region fields.property

        /// <summary>
        /// DB接続
        /// </summary>
        protected STClsSQLiteConnect Conn { get; private set; }

        /// <summary>
        /// 日付計算
        /// </summary>
        protected STClsCommonDateCalc DateCalc { get; private set; }

        /// <summary>
        /// ログ操作
        /// </summary>
        protected STClsCommonLog Log { get; private set; }

        /// <summary>
        /// 文字列操作
        /// </summary>
        protected STClsCommonString ConvString { get; private set; }

        /// <summary>
        /// 対象ビュー名
        /// </summary>
        protected string ViewName { get; private set; }

        #endregion

        #region method.db

        /// <summary>
        /// SELECT実行
        /// </summary>
        /// <param name="paramWhere">条件（WHERE句）</param>
        /// <param name="paramOrderBy">並び（ORDER BY句）</param>
        /// <param name="paramLimit">上限件数</param>
        /// <returns>エンティティ一覧</returns>
        /// <exception cref="ExCommonSystem">引数エラー</exception>
        protected internal List<T> DoSelect(string paramWhere = null, string paramOrderBy = null, long paramLimit = -1L)
        {
            ClsCommonRecordset rs = null;

            try
            {
                #region param

                // nullチェック
                if ((_listColumn == null) || (_listColumn.Count < 1))
                {
                    // Guards the column list the constructor fills; without it, no values could be
                    // copied into entities.
                    throw new ExCommonNullInstance(null);
                }

                #endregion

                #region make sql

                // The view name is placed directly into the SQL text. The caller's WHERE and ORDER
                // BY strings are appended after the clean-up below.
                var sSql = string.Format("SELECT * FROM {0}", ViewName);

                // WHERE条件有
                if (!SClsCommonUtil.IsNullValue(paramWhere))
                {
                    // A leading 'where' keyword followed by spaces is removed so callers may pass
                    // either form; e.g. 'WHERE id = 1' becomes 'id = 1'. If nothing remains, the
                    // query is rejected.
                    paramWhere = Regex.Replace(paramWhere.Trim(), "^where +", string.Empty, RegexOptions.IgnoreCase).Trim();
                    if (SClsCommonUtil.IsNullValue(paramWhere))
                    {
                        throw new ExCommonSystem("条件文が不正。");
                    }
                    sSql = sSql + " WHERE " + paramWhere;
                }

                // ソート
                if (!SClsCommonUtil.IsNullValue(paramOrderBy))
                {
                    // 空白トリム
                    paramOrderBy = paramOrderBy.Trim();

                    // キーワード排除
                    paramOrderBy = Regex.Replace(paramOrderBy.Trim(), "^order +by +", string.Empty, RegexOptions.IgnoreCase).Trim();

                    // 記号排除
                    paramOrderBy = Regex.Replace(paramOrderBy, "['\\[\\]`]", string.Empty).Trim();
                    // The leading 'order by' keywords, quote, bracket and backtick characters, and
                    // the character held in GCST_CHAR_DOUBLEQUOTATION are removed; e.g. 'ORDER BY
                    // [name] DESC' becomes 'name DESC'.
                    paramOrderBy = Regex.Replace(paramOrderBy, Regex.Escape(SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION), string.Empty).Trim();
                }

                // Checked again after clean-up, so an input reduced to nothing adds no ORDER BY
                // clause.
                if (!SClsCommonUtil.IsNullValue(paramOrderBy))
                {
                    sSql = string.Format("{0} ORDER BY {1}", sSql, paramOrderBy);
                }

                // The default of -1, and 0, both mean no LIMIT; a value of 50 appends ' LIMIT 50'.
                if (paramLimit > 0L)
                {
                    sSql = string.Format("{0} LIMIT {1}", sSql, paramLimit.ToString("0"));
                }

                #endregion

                // SQL実行
                rs = Conn.SQLSelect(sSql);
                // No rows yields null rather than an empty list, so callers must test for null.
                if ((rs == null) || (rs.RecordCount < 1))
                {
                    return null;
                }

                List<T> li = null;

                rs.MoveFirst();

                while (rs.EOF == false)
                {
                    // A fresh entity is created per row, and each one reruns the entity validation
                    // constructor. Values are then copied column by column through SetValue, which
                    // converts them to each property's type.
                    var entity = SClsUtil.NewInstanceEntity<T>();

                    // 取得対象列で全件ループ
                    foreach (var sCol in _listColumn)
                    {
                        // Valueを変換しつつ、エンティティにセット
                        entity.SetValue(sCol, rs.Value(sCol));
                    }

                    // リストインスタンス（初回のみ生成）
                    if (li == null)
                    {
                        li = new List<T>();
                    }

                    li.Add(entity);

                    rs.MoveNext();
                }

                // li is non-null here whenever at least one row was read.
                return ((li != null) && (li.Count >= 1)) ? li : null;
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
            finally
            {
                SClsCommonUtil.CloseRecordset(ref rs);
            }
        }

        /// <summary>
        /// SELECT実行（件数取得）
        /// </summary>
        /// <param name="paramWhere">条件（WHERE句）</param>
        /// <exception cref="ExCommonSystem">引数エラー</exception>
        /// <returns>件数</returns>
        protected internal long DoCount(string paramWhere = null)
        {
            ClsCommonRecordset rs = null;

            try
            {
                #region make sql

                // Uses the same view and the same WHERE clean-up as DoSelect, so a count matches
                // the row count DoSelect would return without LIMIT.
                var sSql = string.Format("SELECT COUNT(*) FROM {0}", ViewName);

                // WHERE条件有
                if (!SClsCommonUtil.IsNullValue(paramWhere))
                {
                    paramWhere = Regex.Replace(paramWhere.Trim(), "^where +", string.Empty, RegexOptions.IgnoreCase).Trim();
                    if (SClsCommonUtil.IsNullValue(paramWhere))
                    {
                        throw new ExCommonSystem("条件文が不正。");
                    }
                    sSql += " WHERE " + paramWhere;
                }

                #endregion

                // SQL実行
                rs = Conn.SQLSelect(sSql);
                // COUNT(*) without GROUP BY yields exactly one row, so any other row count is
                // treated as a failure.
                if ((rs == null) || (rs.RecordCount != 1))
                {
                    throw new ExCommonSystem("件数抽出に失敗。");
                }

                long lCount = -1L;
                var obj = rs.Value(0);
                // The value must be present, parse as a long and be non-negative; e.g. a value of
                // '12' returns 12.
                if (SClsCommonUtil.IsNullValue(obj) || long.TryParse(obj.ToString(), out lCount) == false || lCount < 0L)
                {
                    throw new ExCommonSystem("検索件数が不正。");
                }

                return lCount;
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
            finally
            {
                // Runs whether the count succeeded or threw, so the recordset is always closed.
                SClsCommonUtil.CloseRecordset(ref rs);
            }
        }

        #endregion
    }
}
