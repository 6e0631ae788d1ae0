-- userdata.sdf: the user's own data (clients, their dates, places, prashnas, BTR events, folders, user cities).
-- Places of client 0 are the user's own places (ConfigForm); atlascityid points into atlas tblcity (isusercity 0)
-- or into tblusercity (isusercity 1). Encodings of tblusercity: see SYMEVIOCore.Atlas.
CREATE TABLE tblclientnodes (nodeid INTEGER PRIMARY KEY AUTOINCREMENT, parentid int NOT NULL DEFAULT 0,
  caption nvarchar(100) NOT NULL, description nvarchar(255));
CREATE TABLE tblclients (id INTEGER PRIMARY KEY AUTOINCREMENT, lastname nvarchar(100) NOT NULL, firstname nvarchar(100),
  middlename nvarchar(100), gender int NOT NULL DEFAULT 0, occupation nvarchar(100), marital int NOT NULL DEFAULT 0,
  swarank int NOT NULL DEFAULT 0, bt_source int NOT NULL DEFAULT 0, bt_rely int NOT NULL DEFAULT 0, biography ntext,
  notizen ntext, nodeid int);
CREATE TABLE tbllastclients (id INTEGER PRIMARY KEY AUTOINCREMENT, clientid int NOT NULL);
CREATE TABLE tbldates (dateid INTEGER PRIMARY KEY AUTOINCREMENT, clientid int NOT NULL, jddate float NOT NULL,
  isbirth tinyint NOT NULL DEFAULT 0, description nvarchar(255));
CREATE TABLE tblpositions (posid INTEGER PRIMARY KEY AUTOINCREMENT, clientid int NOT NULL, city nvarchar(100),
  province nvarchar(100), country nvarchar(100), atlascityid int NOT NULL DEFAULT -1, isusercity tinyint NOT NULL DEFAULT 0,
  isbirth tinyint NOT NULL DEFAULT 0, isgochardefault tinyint NOT NULL DEFAULT 0);
CREATE TABLE tblprashnas (prashnaid INTEGER PRIMARY KEY AUTOINCREMENT, clientid int NOT NULL DEFAULT 0, jddate float NOT NULL,
  frage nvarchar(255) NOT NULL, werdegang ntext, num_kun int NOT NULL DEFAULT 0, posid int NOT NULL);
CREATE TABLE tblbtr (id INTEGER PRIMARY KEY AUTOINCREMENT, clientid int NOT NULL, jddate float NOT NULL, tz float NOT NULL,
  dst int NOT NULL, description nvarchar(255));
CREATE TABLE tblusercity (id INTEGER PRIMARY KEY AUTOINCREMENT, cityname nvarchar(100) NOT NULL, provincename nvarchar(100),
  countryname nvarchar(100), countryid int NOT NULL DEFAULT -1, provinceid int NOT NULL DEFAULT -1, longitude int NOT NULL,
  latitude int NOT NULL, zoneindex int NOT NULL, timezone float NOT NULL, atlasid int);
