/*
 * Runs the upgrade patch methods declared on this class whose versions lie above the version last
 * recorded in the configuration and at or below the running application's version. The constructor
 * finds the work folder, takes the shared connection, log, config and parameter singletons, and
 * turns both versions into twelve-digit numbers. DoPatch then finds the methods named
 * Patch_a_b_c_d by reflection, sorts them by version and invokes each applicable one in order,
 * saving the new version after each. Dispose deletes the work folder, so it belongs after patching
 * is finished.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutan.Class.Singleton;
using KentanFutan.Class.Static;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class {
    /// <summary>
    /// バージョンアップ時のパッチ処理。
    /// </summary>
    internal sealed class ClsVersionUpPatch : IDisposable {
        /// <summary>
        /// SQLite接続クラス
        /// </summary>
        private readonly STClsSQLiteConnect _clsConn;
        /// <summary>
        /// ログファイルクラス
        /// </summary>
        private readonly STClsCommonLog _clsLog;
        /// <summary>
        /// 設定クラス
        /// </summary>
        private readonly STClsConfig _clsConfig;
        /// <summary>
        /// パラメータクラス
        /// </summary>
        private readonly STClsCmdParm _clsParam;
        /// <summary>
        /// 作業用フォルダパス
        /// </summary>
        private readonly string _strDirWork;
        /// <summary>
        /// 前回バージョン番号
        /// </summary>
        private readonly long _lngVerBef;
        /// <summary>
        /// 今回バージョン番号
        /// </summary>
        private readonly long _lngVerNow;
        /// <summary>
        /// インスタンス化
        /// </summary>
        internal ClsVersionUpPatch() {
            // Starting values held until the real versions are read below.
            _lngVerBef = long.MaxValue;
            _lngVerNow = long.MinValue;
            try {
                _strDirWork = SClsCommonDirectory.GetPathWork();
                // Patching needs an existing work folder, so a missing path or folder stops
                // construction.
                if (SClsCommonUtil.IsNullValue(_strDirWork)
                    || !SClsCommonDirectory.IsDirectory(_strDirWork)) {
                    throw new ExCommonSystem("作業用フォルダが不明。");
                }
                SClsCommonDirectory.PathSeparator(ref _strDirWork, false);
                _clsConn = STClsSQLiteConnect.GetInstance();
                _clsLog = STClsCommonLog.GetInstance();
                _clsConfig = STClsConfig.GetInstance();
                _clsParam = STClsCmdParm.GetInstance();
                string wVer = _clsConfig.GetVersionBef();
                if (SClsCommonUtil.IsNullValue(wVer)) {
                    _lngVerBef = 0;
                } else {
                    _lngVerBef = ConvVersion(wVer);
                }
                // The running build's version sets the upper limit for which patches DoPatch may
                // invoke.
                _lngVerNow = ConvVersion(SClsInfo.ICST_VERSION);
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
        }
        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose() {
            try {
                // Removes the work folder that the constructor required; nothing happens when the
                // folder is already gone.
                if (!SClsCommonUtil.IsNullValue(_strDirWork)
                    && SClsCommonDirectory.IsDirectory(_strDirWork)) {
                    SClsCommonDirectory.DirectoryDelete(_strDirWork, true, false);
                }
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
        }
        #region メソッド Ver.0.0.0.0
        /// <summary>
        /// パッチ処理
        /// </summary>
        private void Patch_0_0_0_0() {
        }
        #endregion
        /// <summary>
        /// バージョンを数値化
        /// </summary>
        /// <param name="paramVersion">変換するバージョン</param>
        /// <returns>数値化したバージョン</returns>
        private long ConvVersion(string paramVersion) {
            try {
                if (SClsCommonUtil.IsNullValue(paramVersion)) {
                    throw new ExCommonParameter();
                }
                Match wMtch = Regex.Match(paramVersion,
                    @"(?<V1>\d{1,3})\.(?<V2>\d{1,3})\.(?<V3>\d{1,3})\.(?<V4>\d{1,3})$");
                if (wMtch == null || !wMtch.Success) {
                    throw new ExCommonSystem("バージョン値分割失敗。[{0}]", paramVersion);
                }
                List<string> wLst = new List<string>();
                for (int wCnt = 1; wCnt <= 4; wCnt++) {
                    string wTmp = wMtch.Groups["V" + wCnt.ToString("0")].Value;
                    wTmp = short.Parse(wTmp).ToString("000");
                    wLst.Add(wTmp);
                }
                long wLng = -1;
                if (!long.TryParse(string.Join(string.Empty, wLst.ToArray()), out wLng)
                    || wLng < 0) {
                    throw new ExCommonSystem("バージョン値変換に失敗。[{0}]", paramVersion);
                }
                return wLng;
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
        }
        /// <summary>
        /// バージョンを再構築
        /// </summary>
        /// <param name="paramVersion">変換する数値</param>
        /// <returns>変換したバージョン</returns>
        private string ConvVersion(long paramVersion) {
            string wV1;
            string wV2;
            string wV3;
            string wV4;
            string wAns;
            try {
                if (paramVersion < 0) {
                    throw new ExCommonParameter();
                }
                string wTmp = paramVersion.ToString(SClsCommonUtil.StringRepeat(12, "0"));
                short wShort = short.Parse(wTmp.Substring(0, 3));
                wV1 = wShort.ToString("0");
                wShort = short.Parse(wTmp.Substring(3, 3));
                wV2 = wShort.ToString("0");
                wShort = short.Parse(wTmp.Substring(6, 3));
                wV3 = wShort.ToString("0");
                wShort = short.Parse(wTmp.Substring(9, 3));
                wV4 = wShort.ToString("0");
                wAns = string.Join(".", new string[] { wV1, wV2, wV3, wV4 });
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
            return wAns;
        }
        /// <summary>
        /// パッチ処理を実行する。
        /// </summary>
        /// <remarks>
        /// Method = Ver.m.n.o.p
        /// 今回バージョン &lt; Method 　：　以降のパッチは実行しない
        /// 前回バージョン ≧ Method 　：　摘要外
        /// 前回バージョン &lt; Method ≦ 今回バージョン 　：　実行
        /// </remarks>
        internal void DoPatch() {
            try {
                // After a successful constructor, the previous version is either 0 or a converted
                // version, and both are non-negative.
                if (_lngVerBef < 0) {
                    throw new ExCommonNullInstance();
                }
                // Only methods reachable through the shared method binding flags are examined, so
                // patch methods must fall within those flags to be found.
                MethodInfo[] wMtds = GetType().GetMethods(SClsCommonInfo.GCST_BINDING_FLAGS_METHOD);
                if (wMtds == null || wMtds.Length < 1) {
                    throw new ExCommonSystem("メソッドが見つかりません。");
                }
                List<string> wListMtdVer = new List<string>();
                foreach (MethodInfo wMtd in wMtds) {
                    Match wMtch = Regex.Match(wMtd.Name, @"^Patch_(?<V1>\d{1,3})_(?<V2>\d{1,3})_(?<V3>\d{1,3})_(?<V4>\d{1,3})$");
                    if (wMtch != null && wMtch.Success) {
                        wListMtdVer.Add(string.Join(".", new string[] {
                            wMtch.Groups["V1"].Value, wMtch.Groups["V2"].Value,
                            wMtch.Groups["V3"].Value, wMtch.Groups["V4"].Value
                        }));
                    }
                }
                if (wListMtdVer == null || wListMtdVer.Count < 1) {
                    throw new ExCommonSystem("パッチメソッドが見つかりません。");
                }
                // パッチメソッド小→大ソート
                for (int wCurrHead = 0; wCurrHead < wListMtdVer.Count - 1; wCurrHead++) {
                    for (int wCurrTail = wCurrHead + 1; wCurrTail < wListMtdVer.Count; wCurrTail++) {
                        long wVolH = ConvVersion(wListMtdVer[wCurrHead]);
                        long wVolT = ConvVersion(wListMtdVer[wCurrTail]);
                        if (wVolH > wVolT) {
                            string wVer = wListMtdVer[wCurrHead];
                            wListMtdVer[wCurrHead] = wListMtdVer[wCurrTail];
                            wListMtdVer[wCurrTail] = wVer;
                        }
                    }
                }
                // VER.0.0.0.0パッチ実行のため。
                Patch_0_0_0_0();
                // パッチ実行
                foreach (string wMtdVerName in wListMtdVer.ToArray()) {
                    // Each version goes through both conversions and the method name is rebuilt
                    // from the result. A patch method named with leading zeros, such as
                    // Patch_01_0_0_0, would therefore not be found, and the run would stop with an
                    // error.
                    long wVolMtd = ConvVersion(wMtdVerName);
                    string wStrVerMtd = ConvVersion(wVolMtd);
                    string wStrMtdName = "Patch_" + string.Join("_", Regex.Split(wStrVerMtd, Regex.Escape(".")));
                    MethodInfo wMtd = GetType().GetMethod(wStrMtdName, SClsCommonInfo.GCST_BINDING_FLAGS_METHOD);
                    if (wMtd == null) {
                        throw new ExCommonSystem("実行メソッドが不明。[{0}]", wStrMtdName);
                    }
                    if (wVolMtd > _lngVerNow) {
                        break;
                    } else if (wVolMtd <= _lngVerBef) {
                        _clsLog.Output("※パッチ摘要外：Ver.{0}", wStrVerMtd, false);
                        continue;
                    } else {
                        _clsLog.Output("▼パッチ摘要開始:Ver.{0}▼", wStrVerMtd, false);
                        try {
                            // Invoke wraps a patch's exception in a TargetInvocationException, and
                            // rethrowing the inner exception passes the patch's own exception to
                            // the outer catch.
                            wMtd.Invoke(this, null);
                        } catch (Exception ex) {
                            throw ex.InnerException;
                        }
                        // The version is saved after each patch that succeeds. If a later patch
                        // fails, the last applied version stays recorded, and the constructor's
                        // next read of it skips the patches already done.
                        _clsConfig.SetVersionBef(wStrVerMtd);
                        _clsLog.Output("▲パッチ摘要終了:Ver.{0}▲", wStrVerMtd, false);
                    }
                }
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
        }
    }
}
