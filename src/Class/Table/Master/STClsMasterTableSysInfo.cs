/*
 * Reads and updates the single row of the system information table through a lazily created shared
 * instance. DoSelectOne returns that row, returns null when the table is empty, and throws when
 * more than one row exists. Each update method follows the same sequence: check the arguments,
 * load the row or create a new entity when none exists, optionally start a transaction, set the
 * columns and save them with DoUpdateOne. It then commits only on a Normal result, rolls back
 * otherwise, and disposes the entity. Every method wraps any exception in a new one that carries
 * the method name, the stack line, the type and the message.
 */
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.EnumCommon;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

namespace KentanFutan.Class.Table.Master
{
    using Table = KentanFutan.Class.Table.Entity;

    /// <summary>
    /// 【マスタ】システム情報テーブルアクセスクラスを定義します。
    /// </summary>
    internal sealed class STClsMasterTableSysInfo : Abstract.AClsMasterTable<Table.ClsEntityTableSysInfo>
    {
        #region シングルトンパターン

        /// <summary>
        /// クラスインスタンスを定義します。
        /// </summary>
        private static STClsMasterTableSysInfo _clsInstance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsMasterTableSysInfo() : base()
        {
        }

        /// <summary>
        /// インスタンスを取得する。
        /// </summary>
        /// <returns>クラスインスタンス</returns>
        internal static STClsMasterTableSysInfo GetInstance()
        {
            try
            {
                // The instance is created on the first call and reused until DoDispose clears it.
                if (_clsInstance == null)
                {
                    ///初回実行
                    _clsInstance = new STClsMasterTableSysInfo();
                }

                ///インスタンスを返す
                return _clsInstance;
            }
            catch (Exception ex)
            {
                // Builds the same text of location, stack line, type and message that every catch
                // block in this class uses; the original exception is kept as the inner exception.
                string strMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
        }

        /// <summary>
        /// インスタンスを破棄する。
        /// </summary>
        internal static void DoDispose()
        {
            try
            {
                // Once disposed, the field is set back to null, so the next GetInstance call
                // builds a fresh instance.
                if (_clsInstance != null)
                {
                    ///リソースを開放してメモリを解放
                    _clsInstance.Dispose();

                    ///強制破棄でなくデストラクタに任せる。
                    GC.ReRegisterForFinalize(_clsInstance);

                    ///変数クリア
                    _clsInstance = null;
                }
                else { }
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
        }

        #endregion

        #region 抽出処理

        /// <summary>
        /// システム情報を抽出する。
        /// </summary>
        /// <remarks>テーブルにレコードが１件のみ存在する前提の処理。</remarks>
        /// <returns>抽出したレコード</returns>
        internal Table.ClsEntityTableSysInfo DoSelectOne()
        {
            List<Table.ClsEntityTableSysInfo> lstEntity;

            try
            {
                // DoSelect comes from the base table class; this method only enforces the
                // single-row rule on its result.
                lstEntity = DoSelect();

                ///【レコード0件】とりあえず、NULL返却
                if (lstEntity == null || lstEntity.Count < 1) { return null; }

                ///【複数レコード存在】テーブルは１件のみ存在履行が無いとダメ
                else if (lstEntity.Count != 1)
                {
                    // More than one row is treated as a system error, and this exception is
                    // wrapped by the catch below like any other.
                    throw new ExCommonSystem("レコードが複数存在。");
                }
                else { }

                ///結果返却
                return lstEntity[0];
            }
            catch (Exception ex)
            {
                string strMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
        }

        #endregion

        #region 更新処理

        /// <summary>
        /// 日付列を更新する。
        /// </summary>
        /// <param name="paramColumn">列名</param>
        /// <param name="paramDate">日時（未指定時は、ジャストのパソコン日時）</param>
        /// <param name="paramInsideTransaction">処理内でトランザクション実行（追加/更新のトランザクション中の実行時に指定）</param>
        /// <returns>処理結果</returns>
        internal FuncResult DoUpdateDate(string paramColumn, DateTime paramDate = default(DateTime), bool paramInsideTransaction = true)
        {
            // Starts as Failure, so the finally block rolls back unless DoUpdateOne returns
            // Normal.
            Table.ClsEntityTableSysInfo clsEntity = null;
            FuncResult enumResult = FuncResult.Failure;

            // When paramInsideTransaction is false, this method neither starts nor ends a
            // transaction, and commit and rollback are left to the caller's enclosing transaction.
            try
            {
                #region ＜パラメタバリデート＞

                ///【列名未指定、該当列名が存在しない】引数不正のため、処理終了
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramColumn)) { throw new ExCommonParameter(); }
                // A blank name, or a name that is not a column of this table, is rejected before
                // any database work.
                if (!IsColumn(paramColumn)) { throw new ExCommonSystem("テーブルに列が存在しません。[{0}.{1}]", TableName, paramColumn); }

                ///【引数日時：EmptyDate】パソコン日時設定
                paramDate = KentanFutanLibrary.Class.Static.SClsCommonUtil.IsEmptyDate(paramDate) ? DateTime.Now : paramDate;

                #endregion

                #region ＜初期化＞
                ///「システム情報」エンティティ取得
                clsEntity = DoSelectOne();
                ///【NULL時】新規
                if (clsEntity == null) { clsEntity = KentanFutan.Class.Static.SClsUtil.NewInstanceEntity<Table.ClsEntityTableSysInfo>(); }

                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction) { StartTransaction(); }
                #endregion

                #region ＜ファンクション処理呼出＞

                ///更新情報設定
                clsEntity.SetValue(paramColumn, paramDate, false);

                /// 更新
                enumResult = DoUpdateOne(clsEntity);
                #endregion

                // The transaction starts only after DoSelectOne, so the read happens outside it;
                // the commit or rollback happens in finally, after this return value has been
                // determined.
                return enumResult;
            }
            catch (Exception ex)
            {
                // Setting Failure here makes the finally block roll back for any exception.
                enumResult = FuncResult.Failure;

                string strMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
            finally
            {
                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction)
                {
                    ///【処理エラー】ロールバック
                    if (enumResult != FuncResult.Normal) { Rollback(); }
                    ///【処理正常】コミット
                    else { Commit(); }
                }
                else { }

                // Runs on every path, after the commit or rollback, so the entity is released even
                // when the update failed.
                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref clsEntity);
            }
        }

        /// <summary>
        /// システムのバージョンを更新する。
        /// </summary>
        /// <param name="paramVersion">バージョン</param>
        /// <param name="paramInsideTransaction">処理内でトランザクション実行（追加/更新のトランザクション中の実行時に指定）</param>
        /// <returns>処理結果</returns>
        internal FuncResult DoUpdateSystemVersion(decimal paramVersion, bool paramInsideTransaction = true)
        {
            Table.ClsEntityTableSysInfo clsEntity = null;
            FuncResult enumResult = FuncResult.Failure;

            // The lowest version accepted; CompareTo below rejects anything under 1.0, while 1.0
            // itself passes.
            decimal decVersionMaster = new decimal(1.0);

            try
            {
                #region ＜パラメタバリデート＞

                ///【引数不正】引数不正のため、処理終了
                if (paramVersion.CompareTo(decVersionMaster) < 0) { throw new ExCommonParameter(); }

                #endregion

                #region ＜初期化＞

                ///「システム情報」エンティティ取得
                clsEntity = DoSelectOne();
                ///【NULL時】新規
                if (clsEntity == null) { clsEntity = KentanFutan.Class.Static.SClsUtil.NewInstanceEntity<Table.ClsEntityTableSysInfo>(); }

                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction) { StartTransaction(); }

                #endregion

                #region ＜ファンクション処理呼出＞

                ///更新情報設定
                clsEntity.Version = paramVersion;

                /// 更新
                enumResult = DoUpdateOne(clsEntity);

                #endregion

                // Only the Version column is set on the loaded or new entity, so the other columns
                // keep their stored values.
                return enumResult;
            }
            catch (Exception ex)
            {
                enumResult = FuncResult.Failure;

                string strMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
            finally
            {
                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction)
                {
                    ///【処理エラー】ロールバック
                    if (enumResult != FuncResult.Normal) { Rollback(); }
                    ///【処理正常】コミット
                    else { Commit(); }
                }
                else { }

                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref clsEntity);
            }
        }

        /// <summary>
        /// 請求年月を更新する。
        /// </summary>
        /// <param name="paramSeikyuYm">対象提供年月（西暦）</param>
        /// <param name="paramNengo">対象提供年月の年号</param>
        /// <param name="paramInsideTransaction">処理内でトランザクション実行（追加/更新のトランザクション中の実行時に指定）</param>
        /// <returns>処理結果</returns>
        internal FuncResult DoUpdateSeikyuYm(string paramSeikyuYm, int paramNengo, bool paramInsideTransaction = true)
        {
            Table.ClsEntityTableSysInfo clsEntity = null;
            FuncResult enumResult = FuncResult.Failure;

            try
            {
                #region ＜パラメタバリデート＞

                // The year-month must be exactly six digits, in yyyyMM form, and the era id must
                // be at least 1; otherwise a parameter error is thrown before the row is read.
                string strYm = paramSeikyuYm;

                ///【引数不正】引数不正のため、処理終了
                if (KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(strYm) || !Regex.IsMatch(strYm, @"^\d{6}$") || 1 > paramNengo) { throw new ExCommonParameter(); }

                #endregion

                #region ＜初期化＞

                ///「システム情報」エンティティ取得
                clsEntity = DoSelectOne();
                ///【NULL時】新規
                if (clsEntity == null) { clsEntity = KentanFutan.Class.Static.SClsUtil.NewInstanceEntity<Table.ClsEntityTableSysInfo>(); }

                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction) { StartTransaction(); }

                #endregion

                #region ＜ファンクション処理呼出＞

                ///更新情報設定
                clsEntity.SeikyuYM = paramSeikyuYm;
                ///更新情報設定
                clsEntity.Nengo = paramNengo;

                /// 更新
                enumResult = DoUpdateOne(clsEntity);

                #endregion

                // The year-month and the era are written in one DoUpdateOne call, so when the
                // transaction is run inside this method they are committed or rolled back
                // together.
                return enumResult;
            }
            catch (Exception ex)
            {
                enumResult = FuncResult.Failure;

                string strMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
            finally
            {
                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction)
                {
                    ///【処理エラー】ロールバック
                    if (enumResult != FuncResult.Normal) { Rollback(); }
                    ///【処理正常】コミット
                    else { Commit(); }
                }
                else { }

                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref clsEntity);
            }
        }

        /// <summary>
        /// システムの医療機関情報を更新する。
        /// </summary>
        /// <param name="paramTensuhyoCd">診療行為情報　点数表コード</param>
        /// <param name="paramIryokikanCd">診療行為情報　医療機関コード</param>
        /// <param name="paramKyoKeiCd">診療行為情報　教系コード</param>
        /// <param name="paramIryokikanName">診療行為情報　医療機関名称</param>
        /// <param name="paramInsideTransaction">処理内でトランザクション実行（追加/更新のトランザクション中の実行時に指定）</param>
        /// <returns>処理結果</returns>
        internal FuncResult DoUpdateSystemInfo(int paramTensuhyoCd, string paramIryokikanCd, int paramKyoKeiCd, string paramIryokikanName, bool paramInsideTransaction = true)
        {
            Table.ClsEntityTableSysInfo clsEntity = null;
            FuncResult enumResult = FuncResult.Failure;

            // Both codes must be at least 1 and both strings non-blank; the four columns are then
            // written together in a single DoUpdateOne call.
            try
            {
                #region ＜パラメタバリデート＞

                ///【引数不正】引数不正のため、処理終了
                if (paramTensuhyoCd < 1 || KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramIryokikanCd) || paramKyoKeiCd < 1 || KentanFutanLibrary.Class.Static.SClsCommonUtil.IsNullValue(paramIryokikanName)) { throw new ExCommonParameter(); }

                #endregion

                #region ＜初期化＞

                ///「システム情報」エンティティ取得
                clsEntity = DoSelectOne();
                ///【NULL時】新規
                if (clsEntity == null) { clsEntity = KentanFutan.Class.Static.SClsUtil.NewInstanceEntity<Table.ClsEntityTableSysInfo>(); }

                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction) { StartTransaction(); }

                #endregion

                #region ＜ファンクション処理呼出＞

                ///更新情報設定
                clsEntity.TensuhyoCd = paramTensuhyoCd;
                ///更新情報設定
                clsEntity.IryokikanCd = paramIryokikanCd;
                ///更新情報設定
                clsEntity.KyoKeiCd = paramKyoKeiCd;
                ///更新情報設定
                clsEntity.IryokikanName = paramIryokikanName;

                /// 更新
                enumResult = DoUpdateOne(clsEntity);

                #endregion

                return enumResult;
            }
            catch (Exception ex)
            {
                enumResult = FuncResult.Failure;

                string strMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
            finally
            {
                ///　処理内でトランザクション実行の場合
                if (paramInsideTransaction)
                {
                    ///【処理エラー】ロールバック
                    if (enumResult != FuncResult.Normal) { Rollback(); }
                    ///【処理正常】コミット
                    else { Commit(); }
                }
                else { }

                // As in the other update methods, a transaction started here is settled before the
                // entity is disposed.
                KentanFutan.Class.Static.SClsUtil.DisposeEntity(ref clsEntity);
            }
        }
        #endregion
    }
}
