-- KentanFutan.db template: schema and seed rows (built into the "KentanFutan" resource with sqlite3).
-- Declared types follow System.Data.SQLite's mapping: INT -> Int32 (read with (int)), INTEGER -> Int64,
-- BOOLEAN -> Boolean (read with (bool)), TEXT -> String (codes with leading zeros, yyyyMM, yyyyMMdd).

-- 連名簿
CREATE TABLE TBL_RENMEIBO (
  Seq INTEGER PRIMARY KEY AUTOINCREMENT,
  JyukyushashoNo TEXT,
  JushinYMD TEXT,
  HokenshaNo TEXT,
  HokenshaNoDigit INT,
  HiHokenshashoKigo TEXT,
  HiHokenshashoNo TEXT,
  JyukyushaName TEXT,
  SeibtCd INT,
  BirthYMD TEXT,
  BirthNengoCd INT,
  ShinryoYM TEXT,
  ShinryoNengoCd INT,
  SeikyuYm TEXT,
  SeikyuNengoCd INT,
  NyugaiKbCd INT,
  ShohoIryoKikanCd TEXT,
  IcbFtnGk INT,
  MadoFtnGk INT,
  MadoFtnCheck BOOLEAN,
  KyoseCheck BOOLEAN,
  DispBirthYMD TEXT
);

-- コードマスタ
CREATE TABLE TBL_CODE_MST (
  CdGroupNo INT,
  Id INT,
  Naiyo TEXT,
  ShortNaiyo TEXT,
  DispNaiyo TEXT,
  PRIMARY KEY (CdGroupNo, Id)
);

-- 市町村マスタ
CREATE TABLE TBL_SKCS_MST (
  SkcsCd TEXT PRIMARY KEY,
  SkcsName TEXT,
  SkcsLargeName TEXT
);

-- システム情報
CREATE TABLE TBL_SYS_INFO (
  Version TEXT,
  SeikyuYM TEXT,
  DataOutYmd TEXT,
  SysUpdateYmd TEXT,
  DataBackupYmd TEXT,
  IryokikanCd TEXT,
  IryokikanName TEXT,
  TensuhyoCd INT,
  KyoKeiCd INT,
  KenCd TEXT,
  Nengo INT,
  UpdateProgramUrl TEXT,
  KokuhoZipCode TEXT,
  KokuhoAddress TEXT,
  KokuhoDanName TEXT,
  KokuhoKaNameProg TEXT,
  KokuhoKaNamePrint TEXT,
  KokuhoTelProg TEXT,
  KokuhoTelPrint TEXT,
  LastVerupFolder TEXT
);

-- パスワード情報 (column order matters: NowPassword is the 2nd column)
CREATE TABLE TBL_PASS_INFO (
  MasPassword TEXT,
  NowPassword TEXT,
  IniPassword TEXT
);

-- 負担額マスタ
CREATE TABLE TBL_FTNGK_MST (
  KenCd TEXT,
  SkcsCd TEXT,
  JigyoCd TEXT,
  NyugaiKbCd INT,
  NenreiSanCd INT,
  StartDt TEXT,
  EndDt TEXT,
  GenbutuFlg INT,
  MadoMaxFtngk INT,
  Yobi1 TEXT,
  Yobi2 TEXT
);

-- 年号西暦マスタ (wareki year = western year - Seireki)
CREATE TABLE TBL_NENSEI_MST (
  ShinryoNengoCd INT PRIMARY KEY,
  Seireki INT,
  StartDate TEXT,
  EndDate TEXT
);

-- Seed rows

-- KenCd: the prefecture this installation serves (nothing in the program writes it).
INSERT INTO TBL_SYS_INFO (Version, SeikyuYM, KenCd, Nengo) VALUES ('1.0.0.0', '202504', '13', 5);

-- Initial password "0000", stored as SClsCommonUtil.PasswordEncode2 stores it (SHA-256, upper-case hex).
-- NowPassword = IniPassword, so the first start asks for a change.
INSERT INTO TBL_PASS_INFO (MasPassword, NowPassword, IniPassword) VALUES (NULL,
  '9AF15B336E6A9619928537DF30B2E6A2376569FCF9D7E773ECCEDE65606529A0',
  '9AF15B336E6A9619928537DF30B2E6A2376569FCF9D7E773ECCEDE65606529A0');

INSERT INTO TBL_CODE_MST (CdGroupNo, Id, Naiyo, ShortNaiyo, DispNaiyo) VALUES
  (1, 1, '医科', '医', '医科'),
  (1, 3, '歯科', '歯', '歯科'),
  (1, 4, '薬局', '薬', '薬局'),
  (1, 6, '訪問看護ステーション', '訪', '訪問看護ステーション'),
  (2, 8, '協定登録', '協定', '協定登録'),
  (2, 9, '契約登録', '契約', '契約登録'),
  (3, 1, '入院', '入', '入院'),
  (3, 2, '入院外', '外', '入院外'),
  (4, 1, '男', '男', '男'),
  (4, 2, '女', '女', '女'),
  (5, 1, '明治', '明', '明治'),
  (5, 2, '大正', '大', '大正'),
  (5, 3, '昭和', '昭', '昭和'),
  (5, 4, '平成', '平', '平成'),
  (5, 5, '令和', '令', '令和'),
  (6, 1, '明治', '明', '明治'),
  (6, 2, '大正', '大', '大正'),
  (6, 3, '昭和', '昭', '昭和'),
  (6, 4, '平成', '平', '平成'),
  (6, 5, '令和', '令', '令和');

INSERT INTO TBL_NENSEI_MST (ShinryoNengoCd, Seireki, StartDate, EndDate) VALUES
  (1, 1867, '18680101', '19120729'),
  (2, 1911, '19120730', '19261224'),
  (3, 1925, '19261225', '19890107'),
  (4, 1988, '19890108', '20190430'),
  (5, 2018, '20190501', NULL);

INSERT INTO TBL_SKCS_MST (SkcsCd, SkcsName, SkcsLargeName) VALUES
  ('011', 'Ａ市', 'Ａ市'),
  ('012', 'Ｂ町', 'Ｂ町');

-- One plain cap row (Yobi1/Yobi2 empty) per municipality of the seeded prefecture, 事業コード, 入外区分 and 算定用年齢;
-- school-age children (算定用年齢 12, 15, 18) have twice the cap of the others.
INSERT INTO TBL_FTNGK_MST (KenCd, SkcsCd, JigyoCd, NyugaiKbCd, NenreiSanCd, StartDt, EndDt, GenbutuFlg, MadoMaxFtngk)
SELECT (SELECT KenCd FROM TBL_SYS_INFO), s.column1, j.column1, n.column1, a.column1, '20160801', '99991231', 1,
       CASE WHEN a.column1 IN (12, 15, 18) THEN n.column2 * 2 ELSE n.column2 END
FROM (VALUES ('011'), ('012')) AS s,
     (VALUES ('10'), ('20'), ('31'), ('32'), ('33'), ('41'), ('42'), ('43'), ('60'), ('65'),
             ('70'), ('81'), ('82'), ('83'), ('91'), ('92'), ('93'), ('94'), ('95'), ('96')) AS j,
     (VALUES (1, 1000), (2, 500)) AS n,
     (VALUES (0), (6), (12), (15), (18)) AS a;
