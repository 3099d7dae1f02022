namespace KentanFutan
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using KentanFutan.Class.Singleton;
	using KentanFutan.Class.Static;
	using KentanFutan.Window.MainFrm;

	using KentanFutanLibrary.Class.Error;
	using KentanFutanLibrary.Class.Singleton;
	using KentanFutanLibrary.Class.Static;
	using KentanFutanLibrary.Class.Struct;

	internal static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		/// <param name="args">コマンドパラメータ</param>
		[STAThread]
		internal static void Main(string[] args)
		{
			STClsCommonLog _stClsCommonLog = null;
			STClsCmdParm _stClsCmdParm = null;
			bool _bolStart = false;

			try
			{
				Application.SetCompatibleTextRenderingDefault(false);

				// 日付の文字列は日本語環境の書式（yyyy/MM/dd）で扱う
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-JP");

				// コマンドパラメータ処理
				_stClsCmdParm = STClsCmdParm.GetInstance(args);

				// 二重起動チェック

				#region 二重起動チェック

				Int32 _intPid = Process.GetCurrentProcess().Id;
				Int32 _intOtherPid = -1;
				Process[] pList = Process.GetProcesses();
				if ((pList != null) && (pList.Length > 0))
				{
					foreach (Process p in pList)
					{
						// Mono names every other mono process after the runtime ("mono"), so there the
						// program's name is read from its command line; a process that ended after the
						// list was taken is skipped.
						string _strName;
						try
						{
							_strName = p.ProcessName;
							if (_strName.StartsWith("mono") && File.Exists("/proc/" + p.Id.ToString("0") + "/cmdline"))
							{
								_strName = Path.GetFileNameWithoutExtension(File.ReadAllText("/proc/" + p.Id.ToString("0") + "/cmdline").Split('\0').Skip(1).FirstOrDefault(s => !s.StartsWith("-")) ?? _strName);
							}
						}
						catch (InvalidOperationException)
						{
							continue;
						}
						catch (IOException)
						{
							continue;
						}

						if ((_strName.Equals(Process.GetCurrentProcess().ProcessName)) && (_intPid != p.Id))
						{
							// A second match means at least three copies including this one, which
							// is treated as an error rather than a restart.
							if (_intOtherPid > 0)
							{
								// 自分以外にも同じプログラムが起動中
								throw new ExCommonSystem("３つ以上の同一プログラムが起動中です。パソコンの再起動を行い、同じメッセージエラーが出る場合はシステム管理者に連絡願います。");
							}
							else
							{
								_intOtherPid = p.Id;
							}
						}
					}
				}

				// The old copy of a restart is also found by its PID where its name does not match.
				if ((_intOtherPid < 0) && (_stClsCmdParm.OldPid > 0) && Array.Exists(Process.GetProcesses(), x => x.Id == _stClsCmdParm.OldPid)) { _intOtherPid = _stClsCmdParm.OldPid; }

				// A positive OldPid marks a restart: one other copy may still be running, but only
				// if it has exactly that PID; a different PID is an error, and no other copy lets
				// startup continue.
				if (_stClsCmdParm.OldPid > 0)
				{
					// コマンドパラメータにPIDが存在(再起動の可能性あり)
					if (_intOtherPid > 0)
					{
						// 二重起動している

						// 想定している「先に起動しているプロセスのPID」と実際に「先に起動しているプロセスのPID」が違う
						if (_stClsCmdParm.OldPid != _intOtherPid)
						{
							// 想定している「先に起動しているプロセスのPID」が、そもそも二重起動しているプロセスじゃない
							// プロセスが存在しない等
							throw new ExCommonSystem("起動パラメータとプロセスIDが不一致。[Param:{0}][Ohter:{1}]", _stClsCmdParm.OldPid.ToString("0"), _intOtherPid.ToString("0"));
						}

						try
						{
							// Waits up to 30000 ms for the old copy to exit; a timeout aborts
							// startup through the outer catch.
							// (Under Mono WaitForExit does not wait for a process that is not a child: HasExited is polled.)
							Process _oldProcess = Process.GetProcessById(_stClsCmdParm.OldPid);
							for (int _intWait = 0; (_intWait < 300) && !_oldProcess.HasExited; _intWait++) { System.Threading.Thread.Sleep(100); }
							bool _bolExit = _oldProcess.HasExited;
							if (_bolExit == false)
							{
								// 第１プロセスが30秒待ったが終了しない場合
								throw new ExCommonTimeout(30000);
							}
						}
						catch (ArgumentException)
						{
							// PIDがプロセスの中にない。
							// 直前まで２重起動状態で、今の１つが正常状態の場合に呼ばれる経路。
						}
						catch (Exception ex)
						{
							// それ以外の例外
							throw ex;
						}
					}
					else
					{
						// 想定している「先に起動しているプロセスのPID」が、そもそも二重起動しているプロセスじゃない

						// プロセスが存在しない等
						// ここはアプリ落とさずに進行
					}

				}
				else
				{
					// Without a restart PID, any other copy is refused and Main returns before the
					// work folder is touched.
					if (_intOtherPid > 0)
					{
						// 自分以外にも同じプログラムが起動中
						SClsCommonUtil.MsgBoxAbnormal("二重起動はできません。");
						return;
					}
				}
				#endregion

				// Set only after the duplicate checks, so the finally block deletes the work
				// folder only for a copy that actually started.
				_bolStart = true;

				//作業ディレクトリの全ファイル削除
				SClsCommonDirectory.DirectoryDeleteWorkAll();

				_stClsCommonLog = STClsCommonLog.GetInstance();
				_stClsCommonLog.Output("▼{0}起動▼", "県単独医療費助成\u3000一部負担金管理システム", false);

				Application.Run(new MainFrm());
			}
			catch (Exception ex)
			{
				// The log may not exist yet if the failure came before it was created.
				if (_stClsCommonLog != null)
				{
					_stClsCommonLog.Output(ex.Message, false);
				}

				SClsCommonUtil.MsgBoxAbnormal(ex.Message);
				GC.ReRegisterForFinalize(ex);
				ex = null;
			}
			finally
			{
				#region 開いているフォームを閉じる

				FormCollection fcOpen = Application.OpenForms;
				if (fcOpen != null && fcOpen.Count > 0)
				{
					// Walks backwards because closing a form removes it from OpenForms.
					for (int i = fcOpen.Count - 1; i >= 0; i--)
					{
						Form f = fcOpen[i];
						f.Close();
						f.Dispose();

						GC.ReRegisterForFinalize(f);
						f = null;
					}
				}
				#endregion

				SClsUtil.DisposeSingleton();
				SClsCommonUtil.DisposeSingleton(false);

				if (_stClsCommonLog != null)
				{
					_stClsCommonLog.Output("▲{0}終了▲", "県単独医療費助成\u3000一部負担金管理システム", false);
				}
				STClsCommonLog.DoDispose();
				if (_bolStart == true)
				{
					//この層で作業ディレクトリ削除
					SClsCommonDirectory.DirectoryDeleteWork();
				}
				GC.Collect();
			}
		}
	}
}
