-- Stand-in for a Unity Connection server's directory database (unitydirdb): the views the program reads,
-- with the columns it reads, and three sample call handlers that give every output item a value.
-- Loaded by ./start into PostgreSQL; Unity Connection itself is not rebuilt.

CREATE TABLE vw_Version (VersionString varchar(40), IsCoResident smallint);
INSERT INTO vw_Version VALUES ('12.5.1.10000-12', 0);

CREATE TABLE vw_Location (ObjectID varchar(36) PRIMARY KEY, DisplayName varchar(64));
CREATE TABLE vw_Partition (ObjectID varchar(36) PRIMARY KEY, Name varchar(64));
CREATE TABLE vw_ScheduleSet (ObjectID varchar(36) PRIMARY KEY, DisplayName varchar(64));
CREATE TABLE vw_MediaSwitch (ObjectID varchar(36) PRIMARY KEY, DisplayName varchar(64));
CREATE TABLE vw_TimeZone (TimeZoneId integer PRIMARY KEY, DisplayName varchar(64));
CREATE TABLE vw_Subscriber (ObjectID varchar(36) PRIMARY KEY, Alias varchar(64));
CREATE TABLE vw_DistributionList (ObjectID varchar(36) PRIMARY KEY, Alias varchar(64));
CREATE TABLE vw_User (ObjectID varchar(36) PRIMARY KEY, Alias varchar(64));
CREATE TABLE vw_Role (ObjectID varchar(36) PRIMARY KEY, RoleName varchar(64));
CREATE TABLE vw_Policy (UserObjectID varchar(36), RoleObjectID varchar(36), TargetHandlerObjectID varchar(36));

CREATE TABLE vw_CallHandler (
    ObjectID varchar(36) PRIMARY KEY, DisplayName varchar(64), DTMFAccessID varchar(40), CreationTime timestamp,
    EditMsg smallint, DispatchDelivery smallint, LocationObjectID varchar(36), MaxMsgLen integer,
    PartitionObjectID varchar(36), PlayPostGreetingRecording smallint, ScheduleSetObjectID varchar(36),
    SendSecureMsg smallint, SendPrivateMsg smallint, SendUrgentMsg smallint, MediaSwitchObjectID varchar(36),
    TimeZone integer, VoiceName varchar(64), Recipient_SubscriberObjectID varchar(36),
    Recipient_DistributionListObjectID varchar(36), AfterMessage_Action integer,
    AfterMessage_TargetConversation varchar(40), AfterMessage_TargetHandlerObjectID varchar(36), Language integer);

-- TransferOptionType: 0 standard, 1 alternate, 2 off hours
CREATE TABLE vw_TransferOption (CallHandlerObjectID varchar(36), TransferOptionType smallint,
    TransferHoldingMode smallint, TransferRings integer, Extension varchar(40), TransferType smallint);
CREATE TABLE vw_MenuEntry (ObjectID varchar(40) PRIMARY KEY, CallHandlerObjectID varchar(36), TouchToneKey char(1),
    Action integer, TargetConversation varchar(40), TargetHandlerObjectID varchar(36), TransferNumber varchar(40));
CREATE TABLE vw_Greeting (CallHandlerObjectID varchar(36), GreetingType varchar(20), TimeExpires timestamp,
    AfterGreeting_Action integer, AfterGreeting_TargetConversation varchar(40), AfterGreeting_TargetHandlerObjectID varchar(36));
CREATE TABLE vw_GreetingStreamFile (CallHandlerObjectID varchar(36), GreetingType varchar(20), StreamFile varchar(64));
CREATE TABLE vw_StreamFile (FileName varchar(64) PRIMARY KEY, Data bytea, MarkedDeleted smallint);

INSERT INTO vw_Location VALUES ('10000000-0000-0000-0000-000000000001', 'cuc-pub');
INSERT INTO vw_Partition VALUES ('20000000-0000-0000-0000-000000000001', 'cuc-pub Partition');
INSERT INTO vw_ScheduleSet VALUES ('30000000-0000-0000-0000-000000000001', 'Weekdays'),
                                  ('30000000-0000-0000-0000-000000000002', 'All Hours');
INSERT INTO vw_MediaSwitch VALUES ('40000000-0000-0000-0000-000000000001', 'CUCM Cluster');
INSERT INTO vw_TimeZone VALUES (35, '(GMT-05:00) Eastern Time (US & Canada)'), (110, '(GMT+01:00) Brussels, Copenhagen, Madrid, Paris');
INSERT INTO vw_Subscriber VALUES ('50000000-0000-0000-0000-000000000001', 'operator'),
                                 ('50000000-0000-0000-0000-000000000002', 'mjones');
INSERT INTO vw_DistributionList VALUES ('60000000-0000-0000-0000-000000000001', 'sales-team');
INSERT INTO vw_User VALUES ('50000000-0000-0000-0000-000000000001', 'operator'),
                           ('50000000-0000-0000-0000-000000000002', 'mjones'),
                           ('50000000-0000-0000-0000-000000000003', 'jsmith');
INSERT INTO vw_Role VALUES ('70000000-0000-0000-0000-000000000001', 'Greeting Administrator'),
                           ('70000000-0000-0000-0000-000000000002', 'Audio Text Administrator');

INSERT INTO vw_CallHandler VALUES
 ('c0000000-0000-0000-0000-000000000001', 'Opening Greeting', '1000', '2019-03-01 09:00:00', 1, 0,
  '10000000-0000-0000-0000-000000000001', 300, '20000000-0000-0000-0000-000000000001', 0,
  '30000000-0000-0000-0000-000000000001', 0, 0, 0, '40000000-0000-0000-0000-000000000001', 35,
  'opening_voicename.wav', '50000000-0000-0000-0000-000000000001', NULL, 1, NULL, NULL, 1033),
 ('c0000000-0000-0000-0000-000000000002', 'Sales', '2000', '2020-06-15 14:30:00', 0, 1,
  '10000000-0000-0000-0000-000000000001', 120, '20000000-0000-0000-0000-000000000001', 1,
  '30000000-0000-0000-0000-000000000002', 1, 1, 2, '40000000-0000-0000-0000-000000000001', 110,
  'sales_voicename.wav', NULL, '60000000-0000-0000-0000-000000000001', 2, 'PHGreeting',
  'c0000000-0000-0000-0000-000000000001', 1036),
 ('c0000000-0000-0000-0000-000000000003', 'Support', '3000', '2021-11-02 08:15:00', 1, 0,
  '10000000-0000-0000-0000-000000000001', 600, '20000000-0000-0000-0000-000000000001', 0,
  '30000000-0000-0000-0000-000000000001', 2, 0, 1, '40000000-0000-0000-0000-000000000001', 35,
  'support_voicename.wav', '50000000-0000-0000-0000-000000000002', NULL, 4, NULL, NULL, 33801);

INSERT INTO vw_Policy VALUES
 ('50000000-0000-0000-0000-000000000001', '70000000-0000-0000-0000-000000000001', 'c0000000-0000-0000-0000-000000000001'),
 ('50000000-0000-0000-0000-000000000003', '70000000-0000-0000-0000-000000000001', 'c0000000-0000-0000-0000-000000000002'),
 ('50000000-0000-0000-0000-000000000002', '70000000-0000-0000-0000-000000000001', 'c0000000-0000-0000-0000-000000000002'),
 ('50000000-0000-0000-0000-000000000002', '70000000-0000-0000-0000-000000000001', 'c0000000-0000-0000-0000-000000000003'),
 ('50000000-0000-0000-0000-000000000003', '70000000-0000-0000-0000-000000000002', 'c0000000-0000-0000-0000-000000000003');

-- three transfer rules for each handler: holding mode, rings and type differ by rule, the extension by handler
INSERT INTO vw_TransferOption
SELECT h.ObjectID, t, t, 4 + t, h.DTMFAccessID::integer + 1 + t, t % 2 FROM vw_CallHandler h, generate_series(0, 2) t;

-- the same twelve caller input keys on each handler, covering every action
INSERT INTO vw_MenuEntry
SELECT h.ObjectID || '-' || k.key, h.ObjectID, k.key, k.action, k.conversation, k.target, k.number
FROM vw_CallHandler h, (VALUES
 ('#', 0, NULL, NULL, NULL), ('*', 2, 'SubSignIn', NULL, NULL),
 ('0', 2, 'PHTransfer', 'c0000000-0000-0000-0000-000000000001', NULL),
 ('1', 2, 'PHGreeting', 'c0000000-0000-0000-0000-000000000002', NULL),
 ('2', 2, 'PHGreeting', 'c0000000-0000-0000-0000-000000000003', NULL),
 ('3', 7, NULL, NULL, '5551234'), ('4', 4, NULL, NULL, NULL), ('5', 5, NULL, NULL, NULL),
 ('6', 6, NULL, NULL, NULL), ('7', 8, NULL, NULL, NULL), ('8', 1, NULL, NULL, NULL), ('9', 3, NULL, NULL, NULL)
) AS k(key, action, conversation, target, number);

-- seven greetings for each handler; Sales' alternate greeting has expired, every holiday greeting is off
-- (expired in 1972, as Connection marks a disabled greeting) and every internal greeting is on until 2099
INSERT INTO vw_Greeting
SELECT h.ObjectID, g.type,
       CASE WHEN g.type = 'Alternate' AND h.DisplayName = 'Sales' THEN timestamp '2020-01-01'
            WHEN g.type = 'Holiday' THEN timestamp '1972-01-01'
            WHEN g.type = 'Internal' THEN timestamp '2099-12-31' END,
       g.action, CASE WHEN g.action = 2 THEN 'PHGreeting' END,
       CASE WHEN g.action = 2 THEN 'c0000000-0000-0000-0000-000000000001' END
FROM vw_CallHandler h, (VALUES ('Alternate', 2), ('Busy', 4), ('Error', 2), ('Holiday', 1), ('Internal', 4),
                               ('Off Hours', 5), ('Standard', 4)) AS g(type, action);

INSERT INTO vw_GreetingStreamFile
SELECT CallHandlerObjectID, GreetingType, right(CallHandlerObjectID, 1) || '_' || replace(lower(GreetingType), ' ', '') || '.wav'
FROM vw_Greeting;

-- small 8 kHz 8-bit WAV files, each with its own sample value
CREATE FUNCTION wav(sample integer) RETURNS bytea LANGUAGE sql AS $$
SELECT decode('524946463400000057415645666d74201000000001000100401f0000401f0000010008006461746110000000'
              || repeat(lpad(to_hex(sample % 256), 2, '0'), 16), 'hex') $$;
INSERT INTO vw_StreamFile
SELECT name, wav(row_number() OVER (ORDER BY name)::integer), 0
FROM (SELECT StreamFile AS name FROM vw_GreetingStreamFile UNION SELECT VoiceName FROM vw_CallHandler) AS files;
