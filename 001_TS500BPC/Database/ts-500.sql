-- TS-500BPC テンプレートデータベース (ts-500.db) の定義と初期データ
-- ビルド時に sqlite3 でこのスクリプトから bin\Debug\ts-500.db を作る (TS-500BPC.csproj の MakeTemplateDb)。
-- 初回起動時に frmInitialSelect.InitSetDb が実行フォルダの ts-500.db を %APPDATA%\FENTEBEX\TS-500BPC\Reg へコピーする。
-- 列は TS-500PC\Entities の [Table]/[Column] 属性、初期値は ProgramBase (cNameDef.cs) の DEFAULT_* 定数による。
-- t_Setting / t_Line / t_Group / t_Message / t_Daypattern はプログラムが UPDATE しかしないため、全行をここで用意する。

BEGIN TRANSACTION;

CREATE TABLE "t_Setting" (
    "Section"      VARCHAR(20)  NOT NULL,
    "KeyName"      VARCHAR(20)  NOT NULL,
    "KeyValue"     VARCHAR(256) NOT NULL,
    "DefaultValue" VARCHAR(256) NOT NULL,
    PRIMARY KEY ("Section", "KeyName")
);

CREATE TABLE "t_Line" (
    "LineId"           INT NOT NULL,
    "UseFlag"          INT NOT NULL,
    "GroupId"          INT NOT NULL,
    "LineType"         INT NOT NULL,
    "BellOnTime"       INT NOT NULL,
    "BellOffTime"      INT NOT NULL,
    "BellNoFixTime"    INT NOT NULL,
    "DialActiveGuard"  INT NOT NULL,
    "ParaTel"          INT NOT NULL,
    "ParaTelDeley"     INT NOT NULL,
    "TalkEndDeley"     INT NOT NULL,
    "MessageDeley"     INT NOT NULL,
    "Cpc"              INT NOT NULL,
    "CpcTime"          INT NOT NULL,
    "BusyDetectMethod" INT NOT NULL,
    "BusyOnDeley"      INT NOT NULL,
    "BusyOffDeley"     INT NOT NULL,
    "BusyJudgCount"    INT NOT NULL,
    "BusyDetectFreq"   INT NOT NULL,
    "BusyEchoCancel"   INT NOT NULL,
    "DisconnectCheck"  INT NOT NULL,
    "LineLevel"        INT NOT NULL,
    "BellCount"        INT NOT NULL,
    "ReverseCheck"     INT NOT NULL,
    "BusyToneCheck"    INT NOT NULL,
    PRIMARY KEY ("LineId")
);

CREATE TABLE "t_Group" (
    "GroupId"          INT NOT NULL,
    "GroupName"        VARCHAR(40) NOT NULL,
    "MessageChannelId" INT NOT NULL,
    PRIMARY KEY ("GroupId")
);

CREATE TABLE "t_Message" (
    "MessageId"             INT NOT NULL,
    "MessageChannelId"      INT NOT NULL,
    "MessageChannelName"    VARCHAR(30) NOT NULL,
    "MessageChannelNamePBS" VARCHAR(30) NOT NULL,
    "WaveFile"              VARCHAR(200) NOT NULL,
    "RecordLength"          INT NOT NULL,
    "ViewColor"             INT NOT NULL,
    "HoyaFlag"              INT NOT NULL,
    "UseFlag"               INT NOT NULL,
    "ExistFlag"             INT NOT NULL,
    "Format"                INT NOT NULL,
    PRIMARY KEY ("MessageId")
);

CREATE TABLE "t_Daypattern" (
    "GroupId"        INT NOT NULL,
    "PatternId"      INT NOT NULL,
    "PatternName"    VARCHAR(40) NOT NULL,
    "PatternNamePBS" VARCHAR(40) NOT NULL,
    "StepFlag"       INT NOT NULL,
    "UseFlag"        INT NOT NULL,
    PRIMARY KEY ("GroupId", "PatternId")
);

CREATE TABLE "t_Daystep" (
    "GroupId"          INT NOT NULL,
    "PatternId"        INT NOT NULL,
    "StartHour"        INT NOT NULL,
    "StartMinute"      INT NOT NULL,
    "EndHour"          INT NOT NULL,
    "EndMinute"        INT NOT NULL,
    "MessageChannelId" INT NOT NULL,
    PRIMARY KEY ("GroupId", "PatternId", "StartHour", "StartMinute")
);

CREATE TABLE "T_Holiday" (
    "Category"               INT NOT NULL,
    "Month"                  INT NOT NULL,
    "Day"                    INT NOT NULL,
    "Name"                   VARCHAR(20) NOT NULL,
    "NationalHolidayPattern" INT NOT NULL,
    "MondayPattern"          INT NOT NULL,
    "SundayPattern"          INT NOT NULL,
    PRIMARY KEY ("Category", "Month", "Day")
);

CREATE TABLE "t_Year" (
    "GroupId"      INT NOT NULL,
    "ScheduleType" INT NOT NULL,
    "Priority"     INT NOT NULL,
    "Year"         INT NOT NULL,
    "Month"        INT NOT NULL,
    "Day"          INT NOT NULL,
    "WeekNum"      INT NOT NULL,
    "Week"         INT NOT NULL,
    "PatternId"    INT NOT NULL,
    "Comment"      VARCHAR(40) NOT NULL,
    PRIMARY KEY ("GroupId", "Priority", "Year", "Month", "Day", "WeekNum", "Week")
);

CREATE TABLE "t_Calendar" (
    "GroupId"      INT NOT NULL,
    "Year"         INT NOT NULL,
    "Month"        INT NOT NULL,
    "Day"          INT NOT NULL,
    "WeekNum"      INT NOT NULL,
    "Week"         INT NOT NULL,
    "ScheduleType" INT NOT NULL,
    "Priority"     INT NOT NULL,
    "HolidayFlag"  INT NOT NULL,
    "PatternId"    INT NOT NULL,
    "Comment"      VARCHAR(40) NOT NULL,
    PRIMARY KEY ("GroupId", "Year", "Month", "Day")
);

-- 設定 (KeyValue = DefaultValue = ProgramBase.DEFAULT_INIT_*)
INSERT INTO "t_Setting" ("Section", "KeyName", "KeyValue", "DefaultValue") VALUES
    ('Base', 'MachineName', 'TS-500B', 'TS-500B'),
    ('Base', 'DataName', '', ''),
    ('Base', 'Mode', '4', '4'),
    ('Base', 'LastDataUse', '1', '1'),
    ('Base', 'Group', '0', '0'),
    ('Base', 'Timer', '0', '0'),
    ('Base', 'MessageTime', '1', '1'),
    ('Base', 'ReservationTime', '30', '30'),
    ('Base', 'DisconnectCheck', '0', '0'),
    ('Base', 'PreMessage', '0', '0'),
    ('Base', 'HolidayInLieu', '1', '1'),
    ('Base', 'DatabaseVer', '1.2.1.0', '1.2.1.0'),
    ('Network', 'IpAddress', '192.168.0.100', '192.168.0.100'),
    ('Network', 'ControlPort', '55100', '55100'),
    ('Account', 'TimeAccount', '0', '0'),
    ('Account', 'DayAccount', '1', '1'),
    ('Account', 'WeekAccount', '1', '1'),
    ('Account', 'MonthAccount', '1', '1'),
    ('Account', 'Overwrite', '1', '1'),
    ('AutoAccount', 'AutoAccount', '0', '0'),
    ('AutoAccount', 'AutoStartMode', '0', '0'),
    ('AutoAccount', 'AutoStartWeek', '0', '0'),
    ('AutoAccount', 'AutoStartTimeHour', '0', '0'),
    ('AutoAccount', 'AutoStartTimeMinute', '0', '0'),
    ('TimeCorrection', 'CorrectionWay', '0', '0'),
    ('TimeCorrection', 'MakeTime', '0', '0'),
    ('TimeCorrection', 'NtpIpAddress', '', ''),
    ('TimeCorrection', 'NtpHour', '0', '0'),
    ('TimeCorrection', 'NtpMinute', '30', '30'),
    ('Snmp', 'SnmpTrap', '0', '0'),
    ('Snmp', 'TrapIpAddress1', '', ''),
    ('Snmp', 'TrapIpAddress2', '', ''),
    ('Snmp', 'TrapPort', '162', '162'),
    ('Snmp', 'PollingPort', '161', '161'),
    ('Snmp', 'Community', 'public', 'public'),
    ('BaseBF', 'BousaiGuideTime', '300', '300'),
    ('BaseBF', 'SelectGuideUse', '1', '1'),
    ('BaseBF', 'SelectAlarmUse', '0', '0'),
    ('BaseBF', 'OperatGuideUse', '0', '0'),
    ('BaseBF', 'FastPlaybackUse', '0', '0'),
    ('BaseBF', 'BousaiRecPriority', '1', '1'),
    ('BaseBF', 'BousaiRecMethod', '0', '0'),
    ('BaseBF', 'TimeStampUse', '0', '0'),
    ('BaseBF', 'PauseTime', '10', '10'),
    ('BaseBF', 'SelectSignalDigits', '2', '2'),
    ('BaseBF', 'RecCount', '6', '6'),
    ('BaseBF', 'RecStart', '0', '0'),
    ('BaseBF', 'SelectDisableStartTime', '0', '0'),
    ('BaseBF', 'SelectDisableEndTime', '0', '0'),
    ('BaseBF', 'EmergencyAllDelete', '0', '0'),
    ('BaseBF', 'DeleteTimer', '1', '1'),
    ('BaseBF', 'IndivisualDelete', '1', '1'),
    ('BaseBF', 'BulkDeleteHour1', '255', '255'),
    ('BaseBF', 'BulkDeleteMin1', '255', '255'),
    ('BaseBF', 'BulkDeleteHour2', '255', '255'),
    ('BaseBF', 'BulkDeleteMin2', '255', '255'),
    ('BaseBF', 'BulkDeleteHour3', '255', '255'),
    ('BaseBF', 'BulkDeleteMin3', '255', '255'),
    ('BaseBF', 'Command1', '#1', '#1'),
    ('BaseBF', 'Command2', '#2', '#2'),
    ('BaseBF', 'Command3', '#3', '#3'),
    ('BaseBF', 'Command4', '#0', '#0'),
    ('BaseBF', 'Command5', '#9', '#9'),
    ('BaseBF', 'Command6', '#7', '#7'),
    ('BaseBF', 'Command7', '#8', '#8'),
    ('BaseBF', 'Command8', '*1', '*1'),
    ('BaseBF', 'Command9', '*0', '*0'),
    ('BaseBF', 'Command10', '', ''),
    ('Hoya', 'Volume', '100', '100'),
    ('Hoya', 'Speed', '100', '100'),
    ('Hoya', 'Pitch', '100', '100'),
    ('Hoya', 'PouseShort', '300', '300'),
    ('Hoya', 'PouseMiddle', '800', '800'),
    ('Hoya', 'PouseLong', '1000', '1000'),
    ('Security', 'PasswordUse', '0', '0'),
    ('Security', 'Password', '', ''),
    ('Security', 'PasswordCheck', '', ''),
    ('Security', 'StartTime', '', ''),
    ('Security', 'EndTime', '', ''),
    ('Security', 'LogoffTime', '0', '0'),
    ('Security', 'PasswordLimit', '0', '0'),
    ('Security', 'PasswordPeriod', '30', '30'),
    ('User1', 'UserUse', '0', '0'),
    ('User1', 'Password', '', ''),
    ('User1', 'PasswordCheck', '', ''),
    ('User1', 'StartTime', '', ''),
    ('User1', 'EndTime', '', ''),
    ('User1', 'Auth1', '0', '0'),
    ('User1', 'Auth2', '0', '0'),
    ('User1', 'Auth3', '0', '0'),
    ('User1', 'Auth4', '0', '0'),
    ('User1', 'Auth5', '0', '0'),
    ('User1', 'Auth6', '0', '0'),
    ('User1', 'Auth7', '0', '0'),
    ('User1', 'Auth8', '0', '0'),
    ('User1', 'Auth9', '0', '0'),
    ('User1', 'Auth10', '0', '0'),
    ('User1', 'Auth11', '0', '0'),
    ('User1', 'Auth12', '0', '0'),
    ('User1', 'Auth13', '0', '0'),
    ('User2', 'UserUse', '0', '0'),
    ('User2', 'Password', '', ''),
    ('User2', 'PasswordCheck', '', ''),
    ('User2', 'StartTime', '', ''),
    ('User2', 'EndTime', '', ''),
    ('User2', 'Auth1', '0', '0'),
    ('User2', 'Auth2', '0', '0'),
    ('User2', 'Auth3', '0', '0'),
    ('User2', 'Auth4', '0', '0'),
    ('User2', 'Auth5', '0', '0'),
    ('User2', 'Auth6', '0', '0'),
    ('User2', 'Auth7', '0', '0'),
    ('User2', 'Auth8', '0', '0'),
    ('User2', 'Auth9', '0', '0'),
    ('User2', 'Auth10', '0', '0'),
    ('User2', 'Auth11', '0', '0'),
    ('User2', 'Auth12', '0', '0'),
    ('User2', 'Auth13', '0', '0'),
    ('PatternNameTemplate', 'PatternNameTemplate1', '平日', '平日'),
    ('PatternNameTemplate', 'PatternNameTemplate2', '休日', '休日'),
    ('PatternNameTemplate', 'PatternNameTemplate3', '祝日', '祝日'),
    ('PatternNameTemplate', 'PatternNameTemplate4', '土日祝日', '土日祝日'),
    ('PatternNameTemplate', 'PatternNameTemplate5', 'ゴールデンウィーク', 'ゴールデンウィーク'),
    ('PatternNameTemplate', 'PatternNameTemplate6', '夏期休暇', '夏期休暇'),
    ('PatternNameTemplate', 'PatternNameTemplate7', 'シルバーウィーク', 'シルバーウィーク'),
    ('PatternNameTemplate', 'PatternNameTemplate8', '年末年始', '年末年始'),
    ('PatternNameTemplate', 'PatternNameTemplate9', '社員研修', '社員研修'),
    ('PatternNameTemplate', 'PatternNameTemplate10', '臨時休業', '臨時休業');

-- 回線 1～32 (MAX_LINE_COUNT, DEFAULT_LINE_*)
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 32)
INSERT INTO "t_Line"
SELECT i, 1, 1, 0, 100, 700, 3000, 0, 1, 1000, 1000, 1000, 1, 600, 0, 60, 60, 4, 400, 1, 0, 0, 1, 1, 1 FROM n;

-- グループ 1～10 (MAX_GROUP_COUNT, DEFAULT_GROUP_*)
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 10)
INSERT INTO "t_Group" SELECT i, '', 0 FROM n;

-- 日課パターン グループ 1～10 × パターン 1～20 (MAX_PATTERN_COUNT, DEFAULT_DAYPATTERN_*)
WITH RECURSIVE g(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM g WHERE i < 10),
               p(j) AS (SELECT 1 UNION ALL SELECT j + 1 FROM p WHERE j < 20)
INSERT INTO "t_Daypattern" SELECT i, j, '', '', 0, 0 FROM g, p;

-- メッセージ (MessageId: CChannelLogic が読む範囲, MessageChannelId: CDefines のチャンネル番号(設定値))
-- 名称は CChannelLogic.GetDefaultChannelName、表示色は DEFAULT_MESSAGE_VIEWCOLOR (外部音源のみ 0xE1E298)
INSERT INTO "t_Message" VALUES (0, 0, '停止', '停止', '', 0, 16777215, 0, 0, 0, 0);
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 99)
INSERT INTO "t_Message" SELECT i, i, 'メッセージ' || i, 'メッセージ' || i, printf('ch%03d.bin', i), 0, 16777215, 0, 0, 0, 0 FROM n;
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 10)
INSERT INTO "t_Message" SELECT 100 + i, i, '通常案内' || i, '通常案内' || i, printf('ch%03d.bin', i), 0, 16777215, 0, 0, 0, 0 FROM n;
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 30)
INSERT INTO "t_Message" SELECT 150 + i, i, '情報メッセージ' || i, '情報メッセージ' || i, printf('ch%03d.bin', i), 0, 16777215, 0, 0, 0, 0 FROM n;
INSERT INTO "t_Message" VALUES (200, 200, '新規メッセージ', '新規メッセージ', 'ch200.bin', 0, 16777215, 0, 0, 0, 0);
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 20)
INSERT INTO "t_Message" SELECT 200 + i, 200 + i, '防災案内' || i, '防災案内' || i, printf('ch%03d.bin', 200 + i), 0, 16777215, 0, 0, 0, 0 FROM n;
INSERT INTO "t_Message" VALUES
    (300, 300, '挨拶メッセージ', '挨拶メッセージ', 'ch300.bin', 0, 16777215, 0, 0, 0, 0),
    (310,  80, '案内メッセージ', '案内メッセージ', 'ch080.bin', 0, 16777215, 0, 0, 0, 0),
    (320,  90, '終了案内',       '終了案内',       'ch090.bin', 0, 16777215, 0, 0, 0, 0),
    (330, 330, '緊急案内',       '緊急案内',       'ch330.bin', 0, 16777215, 0, 0, 0, 0),
    (340, 340, '防災案内なし',   '防災案内なし',   'ch340.bin', 0, 16777215, 0, 0, 0, 0),
    (341, 341, '選択案内',       '選択案内',       'ch341.bin', 0, 16777215, 0, 0, 0, 0),
    (342, 342, '選択アラーム',   '選択アラーム',   'ch342.bin', 0, 16777215, 0, 0, 0, 0),
    (343, 343, '操作案内',       '操作案内',       'ch343.bin', 0, 16777215, 0, 0, 0, 0),
    (350, 350, '外部音源',       '外部音源',       'ch350.bin', 0, 14803608, 0, 0, 0, 0);

-- 祝日 (Category 0:初期祭日(マスタ) 1:デフォルト 2:祝日設定)
-- Day: 1～31 固定日, 35 春分・秋分, 36 国民の休日 (Month 13), 41～87 変動日 ((第n週 + 3) * 10 + 曜日 [日=1,月=2…])
WITH c(k) AS (VALUES (0), (1), (2)),
     h(m, d, name) AS (VALUES
        (1,  1,  '元日'),
        (1,  52, '成人の日'),
        (2,  11, '建国記念の日'),
        (2,  23, '天皇誕生日'),
        (3,  35, '春分の日'),
        (4,  29, '昭和の日'),
        (5,  3,  '憲法記念日'),
        (5,  4,  'みどりの日'),
        (5,  5,  'こどもの日'),
        (7,  62, '海の日'),
        (8,  11, '山の日'),
        (9,  62, '敬老の日'),
        (9,  35, '秋分の日'),
        (10, 52, 'スポーツの日'),
        (11, 3,  '文化の日'),
        (11, 23, '勤労感謝の日'),
        (13, 36, '国民の休日'))
INSERT INTO "T_Holiday" SELECT k, m, d, name, 0, 0, 0 FROM c, h;

COMMIT;
