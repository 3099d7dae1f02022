/*
 * Checks the data layer's table classes directly against the database, without any form. The
 * constructor gives each test a fresh database written from the template, so every fact starts
 * from the template's code lists, era table, charge master, password and system info with claim
 * month 令和7年4月. The tests read the master tables, then write and read back the password, the
 * system info and a roster row. The last test checks that optimisation shrinks the file and leaves
 * no free pages.
 */
namespace KentanFutan.Tests
{
    using System;
    using System.Data;
    using System.IO;
    using KentanFutan.Class.Singleton;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Class.Static;
    using KentanFutanLibrary.Class.Static;
    using Xunit;

    /// <summary>
    /// The data layer on a fresh KentanFutan.db written from the template into the run folder.
    /// Tests that open the database share this collection, so they never run side by side.
    /// </summary>
    [Collection("KentanFutan.db")]
    public class DataTests
    {
        private static readonly string DbPath = Path.Combine(Ui.RunDir, "KentanFutan.db");

        public DataTests()
        {
            // xUnit builds a new instance for each test, so this runs before every fact and no
            // test sees another's writes.
            Ui.FreshDatabase();
        }

        [Fact]
        public void CodeMstReadsCodeGroups()
        {
            // Lookups go both ways: from a code group and id to its text, and from a text back to
            // its id.
            Assert.Equal("令和", STClsTblCodeMst.GetNaiyo((int)STClsTblCodeMst.Code.KIHON_NENGO, 5));
            Assert.Equal(4, STClsTblCodeMst.GetIdFromNaiyo(5, "平成"));
            Assert.Equal("入院外", STClsTblCodeMst.GetDispNaiyo(3, 2));
            Assert.Equal(4, STClsTblCodeMst.GetComboBox(1).Rows.Count);
            Assert.True(File.Exists(DbPath));
        }

        [Fact]
        public void NenSeiMstConvertsEras()
        {
            // 2019-04-30 is the last day of 平成 (era 4); 令和 starts the next day, shown as 令和 1年 5月
            // 1日.
            Assert.Equal(4, STClsTblNenSeiMst.GetNengo("20190430"));
            Assert.Equal("令和 1年 5月 1日", STClsTblNenSeiMst.GetWarekiYMD("20190501"));
            // 令和 year 7 is 2018 + 7 = 2025, so era 5 with 0704 gives 202504.
            Assert.Equal("202504", STClsTblNenSeiMst.GetSeirekiYM(5, "0704"));
        }

        [Fact]
        public void FtngkMstFindsCapRow()
        {
            DataTable dt = STClsTblFtngkMst.GetInstance().JyokenSearch("011", "10", 1, "20250401", 6);
            Assert.Single(dt.Rows);
            Assert.Equal(1000, Convert.ToInt32(dt.Rows[0][STClsTblFtngkMstEntity.COL_MADO_MAX_FTNGK]));
            // ToString turns DBNull into an empty string as well, so this holds whether the spare
            // column is empty or null.
            Assert.Equal(string.Empty, dt.Rows[0][STClsTblFtngkMstEntity.COL_YOBI_1].ToString());
        }

        [Fact]
        public void PassInfoChangesAndResetsPassword()
        {
            DataRow row = STClsTblPassInfo.GetDataRow();
            // In the template the current password is the encoded 0000 and equals the initial one;
            // PasswordInit later sets the current one back to the initial one.
            Assert.Equal(SClsCommonUtil.PasswordEncode2("0000"), row[STClsTblPassInfoEntity.COL_NOW_PASSWORD]);
            Assert.Equal(row[STClsTblPassInfoEntity.COL_INI_PASSWORD], row[STClsTblPassInfoEntity.COL_NOW_PASSWORD]);

            STClsTblPassInfo.GetInstance().UpdateNowPassword(SClsCommonUtil.PasswordEncode2("abc123"));
            row = STClsTblPassInfo.GetDataRow();
            Assert.Equal(SClsCommonUtil.PasswordEncode2("abc123"), row[STClsTblPassInfoEntity.COL_NOW_PASSWORD]);

            STClsTblPassInfo.GetInstance().PasswordInit();
            row = STClsTblPassInfo.GetDataRow();
            Assert.Equal(row[STClsTblPassInfoEntity.COL_INI_PASSWORD], row[STClsTblPassInfoEntity.COL_NOW_PASSWORD]);
        }

        [Fact]
        public void SysInfoReadsAndUpdates()
        {
            STClsTblSysInfo sysInfo = STClsTblSysInfo.GetInstance();
            Assert.Equal(SClsInfo.ICST_VERSION, STClsTblSysInfo.GetVersion());
            Assert.Equal("令和 7年 4月", STClsTblSysInfo.GetSysSeikyuYmWareki());

            sysInfo.UpdateSeikyuYm("202505", 5);
            sysInfo.UpdateSysInfo("1", "1312345678", "(null)", "テスト医院");
            sysInfo.UpdateToSysInfoData(STClsTblSysInfoEntity.COL_DATA_OUT_YMD, "20250510");
            // The three updates are written first and read back only after GetReInfomation.
            sysInfo.GetReInfomation();
            Assert.Equal("202505", STClsTblSysInfo.GetSeikyuYm());
            Assert.Equal(1, STClsTblSysInfo.GetTensuhyoCd());
            Assert.Equal(-1, STClsTblSysInfo.GetKyoKeiCd());
            Assert.Equal("テスト医院", STClsTblSysInfo.GetIryokikanName());
            Assert.Equal("20250510", STClsTblSysInfo.GetDataOutYmd());
        }

        [Fact]
        public void RenmeiboInsertsSearchesUpdatesDeletes()
        {
            STClsTblRenmeibo renmeibo = STClsTblRenmeibo.GetInstance();
            renmeibo.InitDataTable();
            DataRow dr = STClsTblRenmeibo.GetDataTable().Clone().NewRow();
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO] = "11101234567";
            dr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD] = "20250410";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO] = "00138156";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT] = 6;
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] = "見本　花子";
            dr[STClsTblRenmeiboEntity.COL_SEIBT_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_BIRTH_YMD] = "20200101";
            dr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_YM] = "202504";
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM] = "202505";
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK] = 1000;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK] = 500;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK] = "False";
            dr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK] = "True";
            dr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD] = "令和 2年 1月 1日";
            renmeibo.InsertOne(dr);

            DataTable found = renmeibo.JyokenSearch("11101234567", "202504", STClsTblRenmeiboEntity.COL_SHINRYO_YM);
            DataRow row = (DataRow)Assert.Single(found.Rows);
            // Read back, 性別 comes as an int and the "True" string stored in 強制 check comes as a
            // bool.
            Assert.Equal(2, (int)row[STClsTblRenmeiboEntity.COL_SEIBT_CD]);
            Assert.True((bool)row[STClsTblRenmeiboEntity.COL_KYOSE_CHECK]);
            // JyokenSearchMadoFtngk gives 500 here, the window charge of the row just stored.
            Assert.Equal(500, renmeibo.JyokenSearchMadoFtngk("11101234567", "00138156", "", "", 2, "202504", null, null));

            row[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] = "見本　一郎";
            renmeibo.UpdateOne(row);
            Assert.Equal("見本　一郎", renmeibo.JyokenSearch("11101234567").Rows[0][STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]);

            // Delete returns the count of removed rows; the one row stored has 請求年月 202505.
            Assert.Equal(1, renmeibo.Delete("202505", "202505"));
        }

        [Fact]
        public void ExitOptimisationVacuumsThroughSqlite3()
        {
            STClsSQLiteConnect conn = STClsSQLiteConnect.GetInstance();
            // 300 rows are written, each with 1000 random bytes as 2,000 hex characters, then
            // deleted, which leaves about 600 KB of free pages in the file.
            conn.SQLExecute("INSERT INTO TBL_SKCS_MST (SkcsCd, SkcsName) WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 300) SELECT 'X' || i, hex(randomblob(1000)) FROM n");
            conn.SQLExecute("DELETE FROM TBL_SKCS_MST WHERE SkcsCd LIKE 'X%'");
            // The size is taken after the delete, so only reclaiming those free pages can make the
            // file smaller.
            long before = new FileInfo(DbPath).Length;

            Assert.True(conn.DoOptimize() > 0);

            Assert.True(new FileInfo(DbPath).Length < before);
            // A freelist count of 0 shows that every free page was given back.
            Assert.Equal("0", conn.SQLSelect("PRAGMA freelist_count").Table.Rows[0][0].ToString());
        }
    }
}
