/*
 * Puts the calendar image on one or more WinForms buttons and draws it over each button's whole
 * client area on every paint. The constructor records the non-null buttons, sets their Image and
 * hooks one Paint handler of this instance to each. Dispose unhooks that handler from the same
 * recorded list. The Image property itself stays set after Dispose, so only the stretched overlay
 * goes away.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Properties;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class {
    /// <summary>
    /// カレンダーアイコン付与クラス
    /// </summary>
    internal sealed class ClsButtonCalendarImage : IDisposable {
        /// <summary>
        /// 対象値
        /// </summary>
        private readonly List<Button> _listButton;
        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="paramButton">対象ボタン</param>
        internal ClsButtonCalendarImage(Button paramButton)
            : this(new Button[] { paramButton }) {
        }
        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="paramButtons">対象ボタン</param>
        internal ClsButtonCalendarImage(Button[] paramButtons) {
            try {
                // An array that is null or empty is refused. An array holding only nulls passes,
                // however, and leaves the list null, which Dispose tolerates.
                if (paramButtons == null || paramButtons.Length < 1) {
                    throw new ExCommonParameter();
                }
                foreach (Button wButton in paramButtons) {
                    // Null entries are skipped silently, so a mixed array applies the image only
                    // to the real buttons.
                    if (wButton != null) {
                        if (_listButton == null) {
                            _listButton = new List<Button>();
                        }
                        _listButton.Add(wButton);
                        wButton.Image = Resources.ImgCalendar;
                        // Removing before adding keeps this instance's handler attached once per
                        // button, even if the same button appears twice in the array. The list
                        // then records it twice, and Dispose removes it once per entry, which does
                        // no harm.
                        wButton.Paint -= EventButtonPaint;
                        wButton.Paint += EventButtonPaint;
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
        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose() {
            try {
                // Only buttons recorded by the constructor are unhooked; handlers added by other
                // instances stay attached.
                if (_listButton != null
                    && _listButton.Count > 0) {
                    foreach (Button wButton in _listButton) {
                        wButton.Paint -= EventButtonPaint;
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
        /// <summary>
        ///  ボタンの描画イベント
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントオブジェクト</param>
        private void EventButtonPaint(object sender, PaintEventArgs e) {
            try {
                // Any sender that is not a Button is refused and rethrown wrapped; the handler is
                // only ever attached to buttons.
                if (sender == null || !(sender is Button)) {
                    throw new ExCommonParameter();
                }
                Button wButton = (Button)sender;
                // The image is stretched to fill the client rectangle, so a 16×16 image on a 75×23
                // button is drawn at 75×23. If the Image has been cleared elsewhere, DrawImage
                // throws and the error is rethrown wrapped from inside the paint event.
                e.Graphics.DrawImage(wButton.Image, wButton.ClientRectangle);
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
