-- Tables of the data-access layer, in SQL that SQLite and MariaDB both take.

CREATE TABLE An_anjianxinxi (
    Anjianid VARCHAR(64) NOT NULL PRIMARY KEY,
    Gengxinshijian DATETIME
);

CREATE TABLE An_anyouxinxi (
    Anjianid VARCHAR(64) NOT NULL PRIMARY KEY
);

CREATE TABLE An_duanluo (
    Duanluoid VARCHAR(64) NOT NULL PRIMARY KEY,
    Shujuid VARCHAR(64)
);

CREATE TABLE An_fengxicanshu (
    Fl_id VARCHAR(64) NOT NULL PRIMARY KEY
);

CREATE TABLE an_jiegoushujucunchu (
    Jiegoushujucunchuid VARCHAR(64) NOT NULL PRIMARY KEY,
    Shujuid VARCHAR(64),
    Cunchuleixing VARCHAR(255),
    Wenjianid VARCHAR(64)
);

CREATE TABLE an_shujuneirong (
    Shujuid VARCHAR(64) NOT NULL PRIMARY KEY,
    Anjianid VARCHAR(64),
    Sf_id VARCHAR(64),
    Shujuyuanbianhao VARCHAR(255)
);

CREATE TABLE An_anjiancunchu (
    Anjiancunchuid VARCHAR(64) NOT NULL PRIMARY KEY,
    Anjianid VARCHAR(64),
    Cunchuleixing VARCHAR(255),
    Wenjianid VARCHAR(64)
);

CREATE TABLE Fenxiliuchengguanli (
    Peizhiid VARCHAR(64) NOT NULL PRIMARY KEY,
    Anjianleixing VARCHAR(255),
    Juanzongcode VARCHAR(255),
    Zhixingleixing INT,
    Yonghuid VARCHAR(64),
    Liuchengbianhao VARCHAR(255),
    Charushijian DATETIME,
    Gengxinshijian DATETIME
);

CREATE TABLE Fenxirizhi (
    Fenxiid VARCHAR(64) NOT NULL PRIMARY KEY,
    RenwuId VARCHAR(64),
    Anhao VARCHAR(255),
    Anjianleixing VARCHAR(255),
    Anyou VARCHAR(255),
    Fayuandaizi VARCHAR(255),
    Fayuanid VARCHAR(64),
    Shijian DATETIME,
    Fenxijieguo INT,
    Yichang INT,
    Yichangxiangqing TEXT,
    Zhuangtai INT
);

CREATE TABLE Guanlianjuanzong (
    Renwuid VARCHAR(64)
);

CREATE TABLE Guizexinxi (
    Guizeid VARCHAR(64) NOT NULL PRIMARY KEY,
    Xinxiid VARCHAR(64),
    Xuhao VARCHAR(255),
    Leixing INT,
    Guizemingcheng VARCHAR(255)
);

CREATE TABLE Juanzongduanluo (
    Juanzongduanluoid VARCHAR(64) NOT NULL PRIMARY KEY,
    Fl_id VARCHAR(64),
    Anhao VARCHAR(255),
    Duanluobianhao VARCHAR(255),
    Juanzongbianhao VARCHAR(255),
    Panduanjieguo INT,
    Duanluoneirong TEXT
);

CREATE TABLE Juanzongliebiao (
    Fl_id VARCHAR(64)
);

CREATE TABLE Renwuxinxi (
    Renwuid VARCHAR(64) NOT NULL PRIMARY KEY,
    Yonghuid VARCHAR(64),
    Zhuangtai INT,
    Renwufangshi INT,
    Renwuleixing INT,
    Shijian DATETIME
);

CREATE TABLE Shujujiegouxiangqing (
    Xiangqingid VARCHAR(64) NOT NULL PRIMARY KEY,
    Leixingid INT,
    Juanzongbianhao VARCHAR(255),
    Anjianleixing VARCHAR(255),
    Anyouid VARCHAR(64),
    Anhao VARCHAR(255),
    Fl_id VARCHAR(64),
    Lujing VARCHAR(255),
    Jiedianid VARCHAR(64)
);

CREATE TABLE SYS_CaseType (
    CaseTypeID VARCHAR(64) NOT NULL PRIMARY KEY,
    CT_Code VARCHAR(255),
    CT_ParentID VARCHAR(64)
);

CREATE TABLE SYS_CaseType_DocType (
    CD_ID VARCHAR(64) NOT NULL PRIMARY KEY,
    CD_Code VARCHAR(255),
    CD_DocType INT
);

CREATE TABLE SYS_CaseTypeDocRel (
    CT_Code VARCHAR(255),
    CD_Code VARCHAR(255),
    CDR_IsAnalysableDoc INT
);

CREATE TABLE SYS_CaseCause (
    CC_ID VARCHAR(64) NOT NULL PRIMARY KEY,
    CC_NodeType INT,
    AllParentId VARCHAR(64),
    XmlPath VARCHAR(255)
);

CREATE TABLE SYS_Casetype_CaseCauseRel (
    CaseTypeID VARCHAR(64),
    CC_ID VARCHAR(64)
);

CREATE TABLE SYS_Express_Source (
    CC_ID VARCHAR(64),
    Source_ID VARCHAR(64)
);

CREATE TABLE SYS_Court (
    CourtID VARCHAR(64) NOT NULL PRIMARY KEY,
    CH_Name VARCHAR(255),
    CH_Province VARCHAR(255)
);

CREATE TABLE SYS_District (
    DT_ParentID VARCHAR(64),
    DT_Level INT
);

CREATE TABLE RuleInfoUnit (
    RIU_ID VARCHAR(64) NOT NULL PRIMARY KEY,
    RIU_Code VARCHAR(255)
);

CREATE TABLE ExtractFeature (
    RIUID VARCHAR(64),
    EXIID VARCHAR(64),
    EFFeatureName VARCHAR(255)
);

CREATE TABLE ExtractInfo (
    EXIID VARCHAR(64) NOT NULL PRIMARY KEY,
    EXIXmlPath VARCHAR(255),
    EXIModuleCode VARCHAR(255)
);

CREATE TABLE Hsjc_Shouaxx (
    Anjid VARCHAR(64)
);

CREATE TABLE SYS_CaseType_DocType_LogicParag (
    CDLID VARCHAR(64) NOT NULL PRIMARY KEY,
    CDLParentID VARCHAR(64),
    CDID VARCHAR(64),
    CDLName VARCHAR(255),
    CDLCode VARCHAR(255),
    CDLShowIndex INT
);
