-- atlas.sdf: countries, provinces, cities, their DST history, and the graha dates store.
-- Encodings (see SYMEVIOCore.Atlas): tblcity.longitude/latitude in arc seconds, longitude positive west, latitude positive
-- north; timezone in minutes, positive west (UT = local time + timezone - DST); zoneindex > 0 = a DST history in tbldst,
-- 0 = no DST. The city list below gives the usual degrees east/north and the offset to UTC in minutes east.
CREATE TABLE tblcountry (id int PRIMARY KEY, name nvarchar(100) NOT NULL);
CREATE TABLE tblprovince (id int PRIMARY KEY, name nvarchar(100) NOT NULL, countryid int NOT NULL);
CREATE TABLE tblcity (id INTEGER PRIMARY KEY, name nvarchar(100) NOT NULL, countryid int NOT NULL, provinceid int NOT NULL,
  longitude int NOT NULL, latitude int NOT NULL, timezone int NOT NULL, zoneindex int NOT NULL);
-- From the local clock time jd (Julian day to 6 decimals, read on the clock valid just before the change) on, dst hours apply.
CREATE TABLE tbldst (zoneindex int NOT NULL, jd float NOT NULL, dst int NOT NULL);
CREATE INDEX ixdst ON tbldst (zoneindex, jd);
-- Graha event dates (GDB.GrahaEventsDBCreator): graha and EventTyp values, the event's Julian day (UT) and value.
CREATE TABLE tblgrahadates (id INTEGER PRIMARY KEY AUTOINCREMENT, graha int NOT NULL, eventtyp int NOT NULL,
  jd float NOT NULL, value int NOT NULL);

INSERT INTO tblcountry VALUES (1, 'Deutschland'), (2, 'Österreich'), (3, 'Schweiz'), (4, 'India'), (5, 'United States'),
  (6, 'United Kingdom');
INSERT INTO tblprovince VALUES (1, 'Berlin', 1), (2, 'Bayern', 1), (3, 'Hamburg', 1), (4, 'Nordrhein-Westfalen', 1),
  (5, 'Hessen', 1), (6, 'Baden-Württemberg', 1), (7, 'Wien', 2), (8, 'Steiermark', 2), (9, 'Salzburg', 2), (10, 'Tirol', 2),
  (11, 'Zürich', 3), (12, 'Bern', 3), (13, 'Genève', 3), (14, 'Basel-Stadt', 3), (15, 'Delhi', 4), (16, 'Maharashtra', 4),
  (17, 'West Bengal', 4), (18, 'Tamil Nadu', 4), (19, 'Karnataka', 4), (20, 'Uttar Pradesh', 4), (21, 'New York', 5),
  (22, 'Illinois', 5), (23, 'California', 5), (24, 'Colorado', 5), (25, 'Arizona', 5), (26, 'England', 6),
  (27, 'Scotland', 6), (28, 'Wales', 6);

-- zones: 1 Germany, 2 Austria, 3 Switzerland, 4 United Kingdom, 5 United States, 6 India
WITH c(id, name, country, province, east, north, utc, zone) AS (VALUES
  (1, 'Berlin', 1, 1, 13.4050, 52.5200, 60, 1), (2, 'München', 1, 2, 11.5755, 48.1372, 60, 1),
  (3, 'Hamburg', 1, 3, 9.9937, 53.5511, 60, 1), (4, 'Köln', 1, 4, 6.9603, 50.9375, 60, 1),
  (5, 'Frankfurt am Main', 1, 5, 8.6821, 50.1109, 60, 1), (6, 'Stuttgart', 1, 6, 9.1829, 48.7758, 60, 1),
  (7, 'Wien', 2, 7, 16.3738, 48.2082, 60, 2), (8, 'Graz', 2, 8, 15.4395, 47.0707, 60, 2),
  (9, 'Salzburg', 2, 9, 13.0550, 47.8095, 60, 2), (10, 'Innsbruck', 2, 10, 11.4041, 47.2692, 60, 2),
  (11, 'Zürich', 3, 11, 8.5417, 47.3769, 60, 3), (12, 'Bern', 3, 12, 7.4474, 46.9480, 60, 3),
  (13, 'Genève', 3, 13, 6.1432, 46.2044, 60, 3), (14, 'Basel', 3, 14, 7.5886, 47.5596, 60, 3),
  (15, 'New Delhi', 4, 15, 77.2090, 28.6139, 330, 6), (16, 'Mumbai', 4, 16, 72.8777, 19.0760, 330, 6),
  (17, 'Kolkata', 4, 17, 88.3639, 22.5726, 330, 6), (18, 'Chennai', 4, 18, 80.2707, 13.0827, 330, 6),
  (19, 'Bengaluru', 4, 19, 77.5946, 12.9716, 330, 6), (20, 'Varanasi', 4, 20, 82.9739, 25.3176, 330, 6),
  (21, 'New York', 5, 21, -74.0060, 40.7128, -300, 5), (22, 'Chicago', 5, 22, -87.6298, 41.8781, -360, 5),
  (23, 'Los Angeles', 5, 23, -118.2437, 34.0522, -480, 5), (24, 'Denver', 5, 24, -104.9903, 39.7392, -420, 5),
  (25, 'Phoenix', 5, 25, -112.0740, 33.4484, -420, 0), (26, 'London', 6, 26, -0.1278, 51.5074, 0, 4),
  (27, 'Manchester', 6, 26, -2.2426, 53.4808, 0, 4), (28, 'Edinburgh', 6, 27, -3.1883, 55.9533, 0, 4),
  (29, 'Cardiff', 6, 28, -3.1791, 51.4816, 0, 4))
INSERT INTO tblcity SELECT id, name, country, province, round(-east * 3600), round(north * 3600), -utc, zone FROM c;

-- Yearly rules: from year y1 to y2 the change falls on the first weekday wd (0 = Sunday) on or after the day MM-DD,
-- at the local clock hour given.
CREATE TEMP TABLE years (n int);
WITH RECURSIVE y(n) AS (SELECT 1961 UNION ALL SELECT n + 1 FROM y WHERE n < 2050) INSERT INTO years SELECT n FROM y;
CREATE TEMP TABLE rules (zone int, y1 int, y2 int, day text, wd int, hour int, dst int);
INSERT INTO rules VALUES
  (1, 1981, 2050, '03-25', 0, 2, 1), (1, 1980, 1995, '09-24', 0, 3, 0), (1, 1996, 2050, '10-25', 0, 3, 0),
  (2, 1981, 2050, '03-25', 0, 2, 1), (2, 1981, 1995, '09-24', 0, 3, 0), (2, 1996, 2050, '10-25', 0, 3, 0),
  (3, 1981, 2050, '03-25', 0, 2, 1), (3, 1981, 1995, '09-24', 0, 3, 0), (3, 1996, 2050, '10-25', 0, 3, 0),
  (4, 1961, 1963, '03-25', 0, 2, 1), (4, 1964, 1967, '03-19', 0, 2, 1), (4, 1961, 1967, '10-23', 0, 3, 0),
  (4, 1972, 1980, '03-16', 0, 2, 1), (4, 1972, 1980, '10-23', 0, 3, 0), (4, 1981, 2050, '03-25', 0, 1, 1),
  (4, 1981, 1989, '10-23', 0, 2, 0), (4, 1990, 1995, '10-22', 0, 2, 0), (4, 1996, 2050, '10-25', 0, 2, 0),
  (5, 1967, 1973, '04-24', 0, 2, 1), (5, 1976, 1986, '04-24', 0, 2, 1), (5, 1987, 2006, '04-01', 0, 2, 1),
  (5, 1967, 2006, '10-25', 0, 2, 0), (5, 2007, 2050, '03-08', 0, 2, 1), (5, 2007, 2050, '11-01', 0, 2, 0);
INSERT INTO tbldst SELECT zone, round(julianday(date(n || '-' || day, 'weekday ' || wd)) + hour / 24.0, 6), dst
  FROM years JOIN rules ON n BETWEEN y1 AND y2;
-- Single changes (war and post-war years, 1968-1971 British Standard Time, 1974/75 US energy crisis)
WITH s(zone, t, dst) AS (VALUES
  (1, '1940-04-01 02:00', 1), (1, '1942-11-02 03:00', 0), (1, '1943-03-29 02:00', 1), (1, '1943-10-04 03:00', 0),
  (1, '1944-04-03 02:00', 1), (1, '1944-10-02 03:00', 0), (1, '1945-04-02 02:00', 1), (1, '1945-05-24 02:00', 2),
  (1, '1945-09-24 03:00', 1), (1, '1945-11-18 03:00', 0), (1, '1946-04-14 02:00', 1), (1, '1946-10-07 03:00', 0),
  (1, '1947-04-06 03:00', 1), (1, '1947-05-11 03:00', 2), (1, '1947-06-29 03:00', 1), (1, '1947-10-05 03:00', 0),
  (1, '1948-04-18 02:00', 1), (1, '1948-10-03 03:00', 0), (1, '1949-04-10 02:00', 1), (1, '1949-10-02 03:00', 0),
  (1, '1980-04-06 02:00', 1), (2, '1980-04-06 00:00', 1), (2, '1980-09-28 00:00', 0),
  (3, '1941-05-05 01:00', 1), (3, '1941-10-06 02:00', 0), (3, '1942-05-04 01:00', 1), (3, '1942-10-05 02:00', 0),
  (4, '1968-02-18 02:00', 1), (4, '1971-10-31 03:00', 0), (5, '1942-02-09 02:00', 1), (5, '1945-09-30 02:00', 0),
  (5, '1974-01-06 02:00', 1), (5, '1975-02-23 02:00', 1),
  (6, '1941-10-01 00:00', 1), (6, '1942-05-15 00:00', 0), (6, '1942-09-01 00:00', 1), (6, '1945-10-15 00:00', 0))
INSERT INTO tbldst SELECT zone, round(julianday(t), 6), dst FROM s;
