-- DMS 数据库结构 (PostgreSQL)
-- 目录树:foldertype 0 目录,1 便签本;parentid 0 为根
CREATE TABLE IF NOT EXISTS dms_foldertree (
    id serial PRIMARY KEY,
    parentid int NOT NULL DEFAULT 0,
    foldername varchar(200) NOT NULL,
    folderdesc varchar(500),
    foldertype int NOT NULL DEFAULT 0,
    UNIQUE (parentid, foldertype, foldername)
);

-- 便签:parentid 为所属便签本,0 为不属于任何便签本
CREATE TABLE IF NOT EXISTS dms_notelist (
    id serial PRIMARY KEY,
    parentid int NOT NULL DEFAULT 0,
    notetitle varchar(200),
    notetext text,
    createdate timestamp NOT NULL DEFAULT now(),
    modifydate timestamp,
    attachmentname varchar(260)
);

-- 记事本:每个用户一份文字
CREATE TABLE IF NOT EXISTS dms_note (
    username varchar(100) PRIMARY KEY,
    notetext text
);
