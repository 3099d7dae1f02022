/*
 * Checks library rules that need no database or form: era conversion, the check digit, start-up
 * parameters, encoding of backup files and the password rules. Only the backup test touches the
 * disk, in a temporary folder it deletes afterwards. The class is outside the KentanFutan.db
 * collection, so xUnit may run it alongside the other tests.
 */
namespace KentanFutan.Tests
{
    using System;
    using System.IO;
    using KentanFutanLibrary.Class.Singleton;
    using KentanFutanLibrary.Class.Static;
    using Xunit;

    /// <summary>
    /// ライブラリの規則（和暦、チェックデジット、起動パラメータ、バックアップ伏字、パスワード）
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void Wareki_ConvertsAcrossHeiseiReiwaBoundary()
        {
            STClsCommonWareki wareki = STClsCommonWareki.GetInstance();
            Assert.Equal("平成31年04月30日", wareki.ConvWarekiJapanese(new DateTime(2019, 4, 30)));
            // Passing false drops the day, and the year keeps two digits, 01.
            Assert.Equal("令和01年05月", wareki.ConvWarekiJapanese(new DateTime(2019, 5, 1), false));
            // The number form is the era code, a two-digit year, then month and day: 4, 31, 0430.
            Assert.Equal("4310430", wareki.ConvWarekiNumber(new DateTime(2019, 4, 30), null));
            Assert.Equal("5010501", wareki.ConvWarekiNumber(new DateTime(2019, 5, 1), null));

            string gengo = null;
            int year = 0, month = 0, day = 0;
            // SplitWareki parses the text form back into the era name and plain numbers, dropping
            // leading zeros.
            Assert.True(SClsCommonUtil.SplitWareki("令和01年05月01日", ref gengo, ref year, ref month, ref day));
            Assert.Equal(("令和", 1, 5, 1), (gengo, year, month, day));
        }

        [Fact]
        public void CheckDigit_IsModulus10Weights21()
        {
            // 県13＋点数表1＋医療機関コード123456 → 9、保険者番号 0613001 → 7
            Assert.Equal("9", SClsCommonUtil.GetCheckDigit("131123456"));
            // Digits are weighted 2, 1, 2… from the right and the digits of each product summed:
            // for 0613001, 2+0+0+3+2+6+0 = 13, and 10 − 3 = 7, which makes the insurer 06130017
            // used in the entry tests.
            Assert.Equal("7", SClsCommonUtil.GetCheckDigit("0613001"));
        }

        [Fact]
        public void CmdParm_ReadsOldPidAndDebug()
        {
            STClsCmdParm parm = STClsCmdParm.GetInstance(new[] { "/OldPid=4321", "/Debug" });
            Assert.Equal(4321, parm.OldPid);
            Assert.True(parm.Debug);

            // A second call with no arguments gives the defaults, so GetInstance takes its values
            // from each call's arguments.
            parm = STClsCmdParm.GetInstance(new string[0]);
            Assert.Equal(0, parm.OldPid);
            Assert.False(parm.Debug);
        }

        [Fact]
        public void BackupFile_EncodeThenDecodeRestoresContent()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "1311234569_202404_202405bk_202406011230.bk");
            string text = "\"JYUKYUSHASHO_NO\",\"NAME\"\r\n\"12100000012\",\"山田　太郎\"\r\n";
            File.WriteAllText(path, text, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);
            string[] result = new string[] { "", "" };
            try
            {
                // Encoding rewrites the file in place under the key, so the plain header must be
                // gone.
                SClsCommonFile.FileEncode(path, "key");
                Assert.DoesNotContain("JYUKYUSHASHO_NO", File.ReadAllText(path, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS));

                // Decoding writes the plain text to the file named in result[1]; result[0] names
                // the folder that the finally block removes.
                SClsCommonFile.FileDecode(path, "key", ref result);
                Assert.Equal(text, File.ReadAllText(result[1], SClsCommonInfo.GCST_ENCODE_SHIFT_JIS));
                // A wrong key fails with an exception rather than giving wrong text.
                Assert.ThrowsAny<Exception>(() => SClsCommonFile.FileDecode(path, "other", ref result));
            }
            finally
            {
                Directory.Delete(dir, true);
                SClsCommonDirectory.DirectoryDelete(result[0], true, false);
            }
        }

        [Fact]
        public void Password_AcceptsHalfWidthAlphanumericsOnlyAndEncodes()
        {
            Assert.True(SClsCommonUtil.IsPasswordValidChar("Abc123"));
            Assert.False(SClsCommonUtil.IsPasswordValidChar("abc 123"));
            Assert.False(SClsCommonUtil.IsPasswordValidChar("ＡＢＣ"));
            Assert.False(SClsCommonUtil.IsPasswordValidChar(""));

            string encoded = SClsCommonUtil.PasswordEncode2("1311234569");
            // Encoding gives the same result for the same input, changes when one digit changes,
            // and does not contain the plain text.
            Assert.Equal(encoded, SClsCommonUtil.PasswordEncode2("1311234569"));
            Assert.NotEqual(encoded, SClsCommonUtil.PasswordEncode2("1311234568"));
            Assert.DoesNotContain("1311234569", encoded);
        }
    }
}
