// Stand-in for the Windows Script Host COM interop assembly IWshRuntimeLibrary, which exists only
// on Windows. Only the shortcut members the program calls are here. Save() writes the shortcut file
// for real, but as a small INI-like text file (not a binary Windows .lnk) holding the target path,
// working folder, window style and description, creating the folder when it is missing (a Linux
// desktop folder may not exist yet). The objects are plain managed objects, not COM objects.
using System.IO;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Windows Script Host シェル（代替）
    /// </summary>
    public interface WshShell
    {
        /// <summary>
        /// ショートカット作成
        /// </summary>
        /// <param name="PathLink">[IN]ショートカットファイルのパス</param>
        /// <returns>IWshShortcut</returns>
        object CreateShortcut(string PathLink);
    }

    /// <summary>
    /// ショートカット（代替）
    /// </summary>
    public interface IWshShortcut
    {
        /// <summary>リンク先</summary>
        string TargetPath { get; set; }

        /// <summary>作業フォルダー</summary>
        string WorkingDirectory { get; set; }

        /// <summary>ウィンドウ表示形式(1:通常)</summary>
        int WindowStyle { get; set; }

        /// <summary>説明</summary>
        string Description { get; set; }

        /// <summary>
        /// ショートカットファイルの保存
        /// </summary>
        void Save();
    }

    /// <summary>
    /// Windows Script Host シェル（代替）
    /// </summary>
    public class WshShellClass : WshShell
    {
        /// <summary>
        /// ショートカット作成
        /// </summary>
        /// <param name="PathLink">[IN]ショートカットファイルのパス</param>
        /// <returns>IWshShortcut</returns>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    /// <summary>
    /// ショートカット（代替）
    /// </summary>
    internal sealed class WshShortcut : IWshShortcut
    {
        /// <summary>ショートカットファイルのパス</summary>
        private readonly string _pathLink;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pathLink">[IN]ショートカットファイルのパス</param>
        internal WshShortcut(string pathLink)
        {
            _pathLink = pathLink;
        }

        public string TargetPath { get; set; }

        public string WorkingDirectory { get; set; }

        public int WindowStyle { get; set; }

        public string Description { get; set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_pathLink.Replace('\\', Path.DirectorySeparatorChar)));
            File.WriteAllLines(_pathLink, new string[]
            {
                "[Shortcut]",
                "TargetPath=" + TargetPath,
                "WorkingDirectory=" + WorkingDirectory,
                "WindowStyle=" + WindowStyle,
                "Description=" + Description,
            });
        }
    }
}
