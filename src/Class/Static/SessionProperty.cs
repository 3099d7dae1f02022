/*
 * Keeps in-memory state shared by the whole running program in static fields: the previous screen
 * ID, whether the login password has been authenticated, and whether the exit confirmation is
 * skipped. Each value has a paired getter and setter, so one part of the program writes it and
 * another reads it later. Nothing is saved, so every value resets to its initial value when the
 * process restarts.
 */
using System;

namespace KentanFutan.Class.Static
{
    /// <summary>
    /// 起動中のシステム全体で共有する状態を保持するクラスを定義します。
    /// </summary>
    internal static class SessionProperty
    {
        /// <summary>前画面ID</summary>
        private static string _beforeGamenId = null;

        /// <summary>ログインパスワード認証フラグ</summary>
        private static bool _loginPasswordFlag = false;

        /// <summary>終了確認なしフラグ</summary>
        private static bool _nonConfirmFlag = false;

        /// <summary>
        /// 前画面IDを取得する。
        /// </summary>
        /// <returns>前画面ID（例：G01-01）</returns>
        internal static string GetBeforeGamenId()
        {
            // Returns null until SetBeforeGamenId has been called.
            return _beforeGamenId;
        }

        /// <summary>
        /// 前画面IDを設定する。
        /// </summary>
        /// <param name="gamenId">前画面ID（例：G01-01）</param>
        internal static void SetBeforeGamenId(string gamenId)
        {
            // Stores the value as given, null or empty included, replacing the previous ID.
            _beforeGamenId = gamenId;
        }

        /// <summary>
        /// ログインパスワード認証フラグを取得する。
        /// </summary>
        /// <returns>真：認証済み、偽：未認証</returns>
        internal static bool GetLoginPasswordFlag()
        {
            // False at startup until a caller sets it true.
            return _loginPasswordFlag;
        }

        /// <summary>
        /// ログインパスワード認証フラグを設定する。
        /// </summary>
        /// <param name="flag">真：認証済み、偽：未認証</param>
        internal static void SetLoginPasswordFlag(bool flag)
        {
            _loginPasswordFlag = flag;
        }

        /// <summary>
        /// 終了確認なしフラグを取得する。
        /// </summary>
        /// <returns>真：終了確認を表示しない、偽：表示する</returns>
        internal static bool GetNonConfirmFlag()
        {
            // False at startup, so the exit confirmation is shown unless a caller changes it.
            return _nonConfirmFlag;
        }

        /// <summary>
        /// 終了確認なしフラグを設定する。
        /// </summary>
        /// <param name="flag">真：終了確認を表示しない、偽：表示する</param>
        internal static void SetNonConfirmFlag(bool flag)
        {
            _nonConfirmFlag = flag;
        }

        /// <summary>
        /// システム日時を取得する。
        /// </summary>
        /// <returns>システム日時</returns>
        internal static DateTime GetSystemDateTime()
        {
            // Reads the local clock on every call, so two calls can return different times; keep
            // one result when a single timestamp is needed.
            return DateTime.Now;
        }
    }
}
