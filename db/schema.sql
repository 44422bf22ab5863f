-- The item screen's tables, loaded into an empty database by db/start.sh.
CREATE TABLE HyLbXp (LbBM VARCHAR(20) PRIMARY KEY, LbMc VARCHAR(50));

-- box-managed items; sl is the balance, ph the batch
CREATE TABLE YpxxbXp (
  Fid INT AUTO_INCREMENT PRIMARY KEY, Code VARCHAR(50), Barcode VARCHAR(50), YpMc VARCHAR(100),
  YpMcSimpleSpell VARCHAR(50), YpLb VARCHAR(50), QyMc VARCHAR(100), YpLbBm VARCHAR(20), Jybz TINYINT(1),
  BM VARCHAR(20), JLDW VARCHAR(20), JJ VARCHAR(20), LSJ DECIMAL(18,4), sl DECIMAL(18,2), ph VARCHAR(50),
  WBDM VARCHAR(50), ZDY1 VARCHAR(50), ZYBZ TINYINT(1), USES VARCHAR(20), MIN_AMT DECIMAL(18,2),
  MAX_AMT DECIMAL(18,2), PAR_SA VARCHAR(20), PAR_CODE VARCHAR(20), ZT VARCHAR(20));

-- piece-managed items; YpFid is the box item each belongs to
CREATE TABLE YpxxbFw (
  Fid INT AUTO_INCREMENT PRIMARY KEY, YpFid INT, FwDj DECIMAL(18,4), Barcode VARCHAR(50), YpMc VARCHAR(100),
  YpMcSimpleSpell VARCHAR(50), YpLb VARCHAR(50), QyMc VARCHAR(100), YpLbBm VARCHAR(20), Jybz TINYINT(1),
  BM VARCHAR(20), JLDW VARCHAR(20), JJ VARCHAR(20), LSJ DECIMAL(18,4), WBDM VARCHAR(50), ZDY1 VARCHAR(50),
  ZYBZ TINYINT(1), USES VARCHAR(20), MIN_AMT DECIMAL(18,2), MAX_AMT DECIMAL(18,2), PAR_SA VARCHAR(20),
  PAR_CODE VARCHAR(20), ZT VARCHAR(20));

-- stock movements
CREATE TABLE dp09 (
  Fid INT AUTO_INCREMENT PRIMARY KEY, rq DATE, bm VARCHAR(20), jj DECIMAL(18,4), lsj DECIMAL(18,4),
  sl DECIMAL(18,2), je DECIMAL(18,2), bz VARCHAR(200), rlx VARCHAR(20), phid INT DEFAULT -1, Rid INT);

-- operator rights: Qx is a right (a button's Name, or a named right) on a form
CREATE TABLE CzyQx (Czy VARCHAR(20), FormName VARCHAR(50), Qx VARCHAR(50), PRIMARY KEY (Czy, FormName, Qx));
INSERT INTO CzyQx VALUES ('admin', 'FrmHyYpxxbBrow', 'ButNew'), ('admin', 'FrmHyYpxxbBrow', 'ButEdit'),
  ('admin', 'FrmHyYpxxbBrow', 'ButDel'), ('admin', 'FrmHyYpxxbBrow', 'toolStripButton3'),
  ('admin', 'FrmHyYpxxb', '不跳过生产品种');

-- dictionaries: units are dictionary 999003
CREATE TABLE ZdXp (ZdLb INT, ZdMc VARCHAR(50), PRIMARY KEY (ZdLb, ZdMc));

CREATE TABLE SyList (Sy_BM VARCHAR(10) PRIMARY KEY, Sy_Name VARCHAR(20), Sy_LB VARCHAR(20));
INSERT INTO SyList VALUES ('1', '药品', NULL), ('2', '耗材', NULL), ('3', '其他', NULL);

-- grid layouts by key, in the grids' column-info form
CREATE TABLE GridLayout (GridKey VARCHAR(50) PRIMARY KEY, ColumnInfo VARCHAR(500));

-- character codes (character, pinyin, wubi); the site fills it
CREATE TABLE HzPyWb (Hz VARCHAR(4), Py VARCHAR(20), Wb VARCHAR(10));
