-- Schema of DB/pagedata130722.db (SQLite). The build makes the database from this file beside
-- TaobaoSEO.exe (DB/pagedata130722.db and the seed copy pagedata130722.db) when it is absent.
-- Every table, view and column the SQL in the code uses. With it in place,
-- SQLiteDBHelper.UpdateDB() changes nothing: t_word_property and t_tbgoods exist and the
-- CREATE text of words holds "remark1".

PRAGMA foreign_keys = OFF;

-- Keyword rows of a keyword library ("词库"). bbkuid = bbCK.id.
-- Same definition as SQLiteDBHelper.cs:663/696.
CREATE TABLE IF NOT EXISTS [words](
  [id] INTEGER PRIMARY KEY,
  [word] NVARCHAR(30),
  [ssrs] NVARCHAR,          -- search people (搜索人数), text
  [bbsl] NVARCHAR(15),      -- item count
  [pjcj] NVARCHAR(15),      -- average deal price
  [zgcj] NVARCHAR(15),      -- highest deal price
  [zdcj] NVARCHAR(15),      -- lowest deal price
  [dgl] NVARCHAR(15),       -- 低估率
  [zhulujzd] NVARCHAR(15),  -- competition (竞争度)
  [yxlm] NVARCHAR(100),     -- preferred category (优先类目)
  [bbkuid] INTEGER,         -- -> bbCK.id
  [doufuk] NVARCHAR(15),
  [remark1] VARCHAR(200)    -- marker column UpdateDB looks for
);

-- Per-word flags. Same as SQLiteDBHelper.cs:597.
CREATE TABLE IF NOT EXISTS [t_word_property](
  [id] INTEGER PRIMARY KEY,
  [state] INT,
  [wid] INT,                -- -> words.id
  [leve] INT,
  [remark] VARCHAR
);

-- SQLiteDBHelper.cs:603 (named "tigger_words" in the code).
CREATE TRIGGER IF NOT EXISTS [tigger_words] AFTER DELETE ON [words] FOR EACH ROW
BEGIN
  DELETE FROM t_word_property WHERE wid = old.id;
END;

-- SQLiteDBHelper.cs:608 (created by UpdateDB, read by nothing).
CREATE VIEW IF NOT EXISTS [v_word_property] AS
  SELECT * FROM words AS a LEFT JOIN (SELECT * FROM t_word_property) AS b ON a.id = b.wid;

-- Item (宝贝) / keyword-library header. Not created by UpdateDB.
CREATE TABLE IF NOT EXISTS [bbCK](
  [id] INTEGER PRIMARY KEY,     -- read back with "select max(id) from bbCK"
  [bbId] VARCHAR,               -- shop item id (queried as bbId and bbid)
  [ckName] VARCHAR,             -- library name, default '未命名'
  [bbName] VARCHAR,             -- item title
  [bbUrl] VARCHAR,
  [bbTuUrl] VARCHAR,            -- picture url
  [bbLm] VARCHAR,               -- category
  [createDate] DATETIME,
  [updateDate] DATETIME,        -- 004 sets datetime('now','localtime')
  [updateTitleDate] DATETIME,
  [XJSJ] DATETIME,              -- 下架时间 (delisting time)
  [bbtag] INT,                  -- 0 = active library, 1 = title-only record
  [userName] VARCHAR            -- UserSession.DataFolder, or 'admin' for built-in lists
);

-- Alternative titles per item. tag 0/1 (1 = "big title").
CREATE TABLE IF NOT EXISTS [bbbyNames](
  [id] INTEGER PRIMARY KEY,
  [Name] VARCHAR,
  [tag] INT,
  [bbkuid] INTEGER              -- -> bbCK.id
);

-- Item property words / noise terms. tag '0','1' (unselected/selected property), '2' (noise list).
CREATE TABLE IF NOT EXISTS [NoSXC](
  [id] INTEGER PRIMARY KEY,
  [keyWord] VARCHAR,
  [tag] INT,
  [bbkuid] INTEGER
);

-- Read only (BabyWordEditor.ItemLoad.cs:626); nothing in the repo writes it.
CREATE TABLE IF NOT EXISTS [JDBbSXC](
  [id] INTEGER PRIMARY KEY,
  [keyWord] VARCHAR,
  [tag] INT,
  [bbkuid] INTEGER
);

-- Only counted and deleted by bbkuid in the present code (UDownBBControl.cs:268, RadForm1.Lifecycle.cs:160);
-- its other columns are unknown (the reader, UDGVControl, is missing).
CREATE TABLE IF NOT EXISTS [LZCK](
  [id] INTEGER PRIMARY KEY,
  [word] VARCHAR,               -- guess
  [bbkuid] INTEGER
);

-- Common keyword list (UCommonControl).
CREATE TABLE IF NOT EXISTS [commonCK](
  [id] INTEGER PRIMARY KEY,
  [keyWord] VARCHAR,
  [userName] VARCHAR
);

-- Category keyword list (ULMCommonControl).
CREATE TABLE IF NOT EXISTS [LMcommonCK](
  [id] INTEGER PRIMARY KEY,
  [keyWord] VARCHAR,
  [ssrs] VARCHAR,
  [sscs] VARCHAR,
  [djcs] VARCHAR,
  [sczb] VARCHAR,
  [djlv] VARCHAR,
  [zhlv] VARCHAR,
  [cjbs] VARCHAR,
  [ztc] VARCHAR,
  [yxlm] VARCHAR,
  [userName] VARCHAR
);

-- Saved category hosts (UHostControl).
CREATE TABLE IF NOT EXISTS [LMHostCK](
  [id] INTEGER PRIMARY KEY,
  [lmName] VARCHAR,
  [url] VARCHAR,
  [userName] VARCHAR
);

-- "Must contain" words (UFilterControl, via SQLiteDBHelper.saveBrand(list,"baohan",user)).
CREATE TABLE IF NOT EXISTS [baohan](
  [id] INTEGER PRIMARY KEY,
  [keyWord] VARCHAR,
  [userName] VARCHAR
);

-- Only SQLiteDBHelper.deleteZaoci (unused) touches it; same shape as baohan for saveBrand.
CREATE TABLE IF NOT EXISTS [zaoci](
  [id] INTEGER PRIMARY KEY,
  [keyWord] VARCHAR,
  [userName] VARCHAR
);

-- Queue of search words for updateData (written by SQLiteDBHelper.saveDateByUpdateInfo).
CREATE TABLE IF NOT EXISTS [updateinfo](
  [id] INTEGER PRIMARY KEY,
  [word] VARCHAR,
  [bbkuid] INTEGER,
  [bupdate] INT
);

-- Shop traffic per item. As SQLiteDBHelper.cs:619 except reamrk2 (sic): the code writes
-- "yyyy-MM-dd HH:mm:ss" text there (FeeArea.cs:259, RadForm1.HotItems.cs:394), so VARCHAR instead
-- of DECIMAL (with DECIMAL the ADO reader turns it into a number such as 2024).
CREATE TABLE IF NOT EXISTS [t_tbgoods](
  [id] INTEGER PRIMARY KEY,
  [title] VARCHAR,
  [imgurl] VARCHAR,
  [pcvisitor] INT,
  [pcviews] INT,
  [pcmoney] DECIMAL,
  [pcbuyer] INT,
  [pcrate] DECIMAL,
  [itemid] VARCHAR,
  [remark1] INT,                -- device: 0 all, 1 PC, other wireless
  [reamrk2] VARCHAR,            -- timestamp text (UpdateDB: decimal)
  [remark3] VARCHAR             -- DateTime.Now.ToShortDateString() (culture dependent)
);

-- Visitor source records. Same as SQLiteDBHelper.cs:623.
CREATE TABLE IF NOT EXISTS [t_tbkeysvisit](
  [id] INTEGER PRIMARY KEY,
  [keysource] VARCHAR,          -- ref_type, e.g. '淘宝搜索'
  [pagetitle] VARCHAR,
  [keysword] VARCHAR,
  [tbgoodid] VARCHAR,
  [url] VARCHAR,
  [states] INT,                 -- sort code 1..9
  [curtime] DATETIME,           -- "yyyy-MM-dd HH:mm:ss"
  [remark1] INT,
  [remark2] DATETIME,
  [remark3] VARCHAR             -- ToShortDateString()
);

-- SQLiteDBHelper.cs:627; read by nothing.
CREATE TABLE IF NOT EXISTS [t_tbsource](
  [id] INTEGER PRIMARY KEY,
  [sname] VARCHAR,
  [state] INT
);

-- Keyword analysis results, insert only (RadForm1.ItemDetails.cs:144 uses all 13 columns,
-- KeyWordsAnalyse.cs:569 uses 10). Not created by UpdateDB.
CREATE TABLE IF NOT EXISTS [t_analyse](
  [id] INTEGER PRIMARY KEY,
  [keyswords] VARCHAR,
  [kitemid] VARCHAR,
  [kzongh] VARCHAR,
  [kxiaol] VARCHAR,
  [krenq] VARCHAR,
  [kxiny] VARCHAR,
  [kzuix] VARCHAR,
  [kjiag] VARCHAR,
  [ktianm] VARCHAR,
  [kleim] VARCHAR,
  [ktmall] VARCHAR,
  [curtime] VARCHAR,            -- ToShortDateString()/ToLongDateString() text, so not DATETIME
  [remark1] VARCHAR
);

-- Views. The code filters v_tbgood_total and v_tbgood_total_info by remark3
-- (RadForm1.KeywordSources.cs:174,571; KeyWordsAnalyse.cs:42,772) and reads tbid, tbnum, pagetitle /
-- title, imgurl; the definitions in UpdateDB (SQLiteDBHelper.cs:633,638) have no remark3
-- column, so these are widened versions grouped per item and day.
CREATE VIEW IF NOT EXISTS [v_tbgood_total] AS
  SELECT max(pagetitle) AS pagetitle,
         tbgoodid       AS tbgoodid,
         tbgoodid       AS tbid,
         count(*)       AS tbnum,
         remark3        AS remark3
  FROM t_tbkeysvisit
  WHERE keysource = '淘宝搜索' AND states <> 0
  GROUP BY tbgoodid, remark3;

CREATE VIEW IF NOT EXISTS [v_tbgood_total_info] AS
  SELECT a.title, a.imgurl, a.itemid, b.tbid, b.tbnum, b.remark3
  FROM (SELECT itemid, max(imgurl) AS imgurl, max(title) AS title FROM t_tbgoods GROUP BY itemid) AS a,
       v_tbgood_total AS b
  WHERE a.itemid = b.tbid;

-- SQLiteDBHelper.cs:643; read by nothing.
CREATE VIEW IF NOT EXISTS [v_tbselect] AS
  SELECT * FROM t_tbkeysvisit WHERE keysource = '淘宝搜索';

-- Used by RadForm1.ItemDetails.cs:287,418,503,615 (filters tbgoodid, remark3; reads keysword, states,
-- url); created nowhere in the repo. Name suggests 淘宝/天猫/类目 sources; the exact
-- keysource filter is unknown, so all counted visits are kept.
CREATE VIEW IF NOT EXISTS [v_tb_tm_lm] AS
  SELECT * FROM t_tbkeysvisit WHERE states <> 0;

-- Users of the keyword analysis (KeyWordsAnalyse.EnsureUser, on UserSession.string_3, this database).
CREATE TABLE IF NOT EXISTS [UserTB](
  [id] INTEGER PRIMARY KEY,
  [UserName] VARCHAR
);
