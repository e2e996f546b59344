-- Stand-in for the SQL Server database Lyyenroll, for PostgreSQL: the tables, settings and procedure that the
-- program reads, then a few sample rows. stubs/db.sh creates the database "Lyyenroll" afresh from this file.
CREATE SCHEMA dbo;
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

CREATE TABLE dbo."T_DSJ_DXPT_UserCS" (ID int PRIMARY KEY, QY text NOT NULL);
CREATE TABLE dbo."T_DSJ_DXPT_UserQX" ("QXID" int NOT NULL, "UserID" text NOT NULL);
CREATE TABLE dbo.velmetra_config (type int PRIMARY KEY, value text NOT NULL);
CREATE TABLE dbo."Velmetra_MTMX" (MTID text PRIMARY KEY, MTName text NOT NULL, MTLX text NOT NULL, RS int, GXR text);
CREATE TABLE dbo."Velmetra_BMMX" (ID serial PRIMARY KEY, 姓名 text, identity int, 大区 text, 手机号 text, 身份证 text,
    网点 text, 报名时间 timestamp NOT NULL, MTID text);
CREATE TABLE dbo."Velmetra_MTRY" (MTID text NOT NULL, ID int NOT NULL, CZR text NOT NULL);
CREATE TABLE dbo."Velmetra_MTLOG" (MTID text NOT NULL, ID int NOT NULL, CZR text NOT NULL, CZSJ timestamp DEFAULT now());

-- 83: the people enrolled in the regions that user {0} may see; RYGL appends its filters after the trailing space.
INSERT INTO dbo.velmetra_config VALUES (83, $$select  A.ID, A.姓名, A.[identity] as 人员类型, A.大区, A.手机号, A.身份证, A.网点, A.报名时间  from [dbo].[Velmetra_BMMX] A  where A.大区 in (select QY from [dbo].[T_DSJ_DXPT_UserCS] where ID in (select [QXID] from [dbo].[T_DSJ_DXPT_UserQX] where [UserID]='{0}')) $$);
-- 86: links the ID list {2} to meeting {0} for user {1}: three rows a person.
INSERT INTO dbo.velmetra_config VALUES (86, $$insert into [dbo].[Velmetra_MTRY] (MTID, ID, CZR) select '{0}', ID, '{1}' from [dbo].[Velmetra_BMMX] where ID in {2};
update [dbo].[Velmetra_BMMX] set MTID='{0}' where ID in {2};
insert into [dbo].[Velmetra_MTLOG] (MTID, ID, CZR) select '{0}', ID, '{1}' from [dbo].[Velmetra_BMMX] where ID in {2};$$);

CREATE PROCEDURE dbo."Velmetra_Meeting_GX"(meeting text, username text) LANGUAGE sql AS $$
    UPDATE dbo."Velmetra_MTMX" SET RS = (SELECT count(*) FROM dbo."Velmetra_MTRY" WHERE MTID = meeting), GXR = username
    WHERE MTID = meeting;
$$;

INSERT INTO dbo."T_DSJ_DXPT_UserCS" VALUES (1, '华北大区'), (2, '华东大区'), (3, '华南大区');
INSERT INTO dbo."T_DSJ_DXPT_UserQX" VALUES (1, 'admin'), (2, 'admin');
INSERT INTO dbo."Velmetra_MTMX" (MTID, MTName, MTLX) VALUES ('M1', '春季订货会', '经销商会议');
INSERT INTO dbo."Velmetra_BMMX" (姓名, identity, 大区, 手机号, 身份证, 网点, 报名时间) VALUES
    ('张伟', 0, '华北大区', '13800000001', '110101199001010011', '石家庄网点', now() - interval '1 day'),
    ('李娜', 2, '华北大区', '13800000002', '110101198502020022', '保定网点', now() - interval '3 days'),
    ('王芳', 1, '华东大区', '13900000003', '320101199203030033', '南京网点', now() - interval '5 days'),
    ('陈强', 3, '华南大区', '13700000004', '440101198804040044', '广州网点', now() - interval '2 days'),
    ('赵磊', 0, '华东大区', '13900000005', '320101197905050055', '苏州网点', now() - interval '20 days');
