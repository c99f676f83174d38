-- The PriroZa database: tables, views, functions, procedures and the rows the program needs before
-- anyone uses it. Batches are separated by GO. Sessions, the warehouse, staff and other working data
-- are made by the users through the program.

CREATE TABLE dbo.servers (
    server_id int NOT NULL PRIMARY KEY,
    comport int NOT NULL DEFAULT 0,
    servertype int NOT NULL DEFAULT 0,
    status varchar(20) NULL,
    ack_received datetime NULL,
    serial varchar(28) NULL,
    firmware varchar(28) NULL,
    servermodule varchar(28) NULL,
    radiomodule varchar(28) NULL,
    imgChksumType int NOT NULL DEFAULT 1
);
CREATE TABLE dbo.settings (
    settings_id int IDENTITY(1,1) PRIMARY KEY,
    code varchar(50) NOT NULL UNIQUE,
    value_int int NULL,
    value_bool bit NULL,
    value_string nvarchar(500) NULL
);
CREATE TABLE dbo.sessions (
    session_id int IDENTITY(1,1) PRIMARY KEY,
    session_state varchar(20) NULL,
    created_date datetime NULL,
    description nvarchar(100) NULL,
    session_start datetime NULL,
    session_end datetime NULL
);
CREATE TABLE dbo.warehouse (
    warehouse_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    warehouse_name nvarchar(50) NULL,
    average_plukker_basket decimal(8,3) NOT NULL DEFAULT 0,
    target_per_person int NOT NULL DEFAULT 0,
    bonus int NOT NULL DEFAULT 0,
    bonus_per_pack_instruction bit NOT NULL DEFAULT 0
);
CREATE TABLE dbo.[lines] (
    line_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    server_id int NOT NULL,
    line_name nvarchar(50) NULL,
    line_num int NOT NULL,
    stations int NOT NULL,
    units_per_station int NOT NULL
);
CREATE TABLE dbo.stations (
    station_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    line_id int NOT NULL,
    station_no int NOT NULL,
    target int NOT NULL DEFAULT 0
);
CREATE TABLE dbo.graders (
    grader_id int IDENTITY(1,1) PRIMARY KEY,
    station_id int NULL,
    network_id smallint NOT NULL,
    status varchar(10) NULL,
    enabled bit NOT NULL DEFAULT 1,
    current_group_id int NULL,
    rfid bit NOT NULL DEFAULT 0,
    ackDateTime datetime NULL,
    clearedDateTime datetime NULL,
    xstDateTime datetime NULL,
    idleDateTime datetime NULL,
    std1 decimal(8,3) NULL, std2 decimal(8,3) NULL, std3 decimal(8,3) NULL, std4 decimal(8,3) NULL,
    std5 decimal(8,3) NULL, std6 decimal(8,3) NULL, std7 decimal(8,3) NULL,
    filter tinyint NULL,
    statsdisplaymode tinyint NULL,
    style tinyint NULL,
    wastetare decimal(8,3) NULL,
    RSSI int NULL,
    serial varchar(28) NULL,
    module varchar(10) NULL,
    firmware varchar(10) NULL
);
CREATE TABLE dbo.grader_pack_instructions (
    grader_pack_instructions_id int IDENTITY(1,1) PRIMARY KEY,
    network_id int NOT NULL,
    pack_library_id int NOT NULL,
    status varchar(20) NULL,
    num int NULL,
    checksum int NOT NULL DEFAULT 0,
    checksumStamp datetime NULL
);
CREATE TABLE dbo.grader_images (
    grader_images_id int IDENTITY(1,1) PRIMARY KEY,
    network_id int NOT NULL,
    material_id int NOT NULL,
    status varchar(20) NULL,
    checksum int NULL,
    session_id int NULL
);
CREATE TABLE dbo.pack_library (
    pack_library_id int IDENTITY(1,1) PRIMARY KEY,
    spec nvarchar(50) NOT NULL DEFAULT '', pack nvarchar(50) NOT NULL DEFAULT '', mark nvarchar(50) NOT NULL DEFAULT '',
    target nvarchar(50) NOT NULL DEFAULT '', hc nvarchar(50) NOT NULL DEFAULT '',
    berry_size_min int NOT NULL DEFAULT 0,
    berry_size_max int NOT NULL DEFAULT 0,
    inventory varchar(20) NULL,
    lim_low decimal(8,3) NOT NULL DEFAULT 0,
    lim_high decimal(8,3) NOT NULL DEFAULT 0,
    tare decimal(8,3) NOT NULL DEFAULT 0,
    image1_id int NOT NULL DEFAULT 0, image2_id int NOT NULL DEFAULT 0, image3_id int NOT NULL DEFAULT 0,
    product_name varchar(8) NULL,
    lockout_range decimal(8,3) NOT NULL DEFAULT 0,
    lockout_delay int NOT NULL DEFAULT 0,
    berry_weight decimal(8,3) NOT NULL DEFAULT 0,
    unit_weight decimal(8,3) NOT NULL DEFAULT 0,
    unitsperpallet int NOT NULL DEFAULT 0,
    unitsperscan int NOT NULL DEFAULT 1,
    bonus_cents_per_instruction int NOT NULL DEFAULT 0,
    material1_include_tare bit NOT NULL DEFAULT 0, material2_include_tare bit NOT NULL DEFAULT 0, material3_include_tare bit NOT NULL DEFAULT 0,
    material1_count int NOT NULL DEFAULT 0, material2_count int NOT NULL DEFAULT 0, material3_count int NOT NULL DEFAULT 0,
    material1_weighs int NOT NULL DEFAULT 0, material2_weighs int NOT NULL DEFAULT 0, material3_weighs int NOT NULL DEFAULT 0,
    weighed bit NOT NULL DEFAULT 0,
    checksum int NOT NULL DEFAULT 0,
    checksumStamp datetime NULL,
    checksumStampImage datetime NULL,
    deleted_datetime datetime NULL,
    modified_datetime datetime NULL
);
CREATE TABLE dbo.material_categories (
    material_category_id int IDENTITY(1,1) PRIMARY KEY,
    category_name nvarchar(50) NULL,
    modified_datetime datetime NULL,
    deleted_datetime datetime NULL
);
CREATE TABLE dbo.materials (
    material_id int IDENTITY(1,1) PRIMARY KEY,
    material_code nvarchar(50) NULL,
    material_description nvarchar(100) NULL,
    stock_left int NOT NULL DEFAULT 0,
    material_category_id int NOT NULL DEFAULT 0,
    material_image varbinary(max) NULL,
    thumb varbinary(max) NULL,
    tare_weight decimal(8,3) NOT NULL DEFAULT 0,
    checksum int NULL,
    checksumStamp datetime NULL,
    modified_datetime datetime NULL,
    deleted_datetime datetime NULL
);
CREATE TABLE dbo.block_info (
    block_info_id int IDENTITY(1,1) PRIMARY KEY,
    year int NOT NULL,
    block_no varchar(5) NULL,
    plant_year varchar(5) NULL,
    variety varchar(30) NULL,
    root_stock varchar(20) NULL,
    between_row decimal(19,9) NULL,
    in_row decimal(19,9) NULL,
    area decimal(19,9) NULL,
    total_stocks int NULL,
    watering varchar(20) NULL,
    shade varchar(30) NULL,
    modified_datetime datetime NULL,
    deleted_datetime datetime NULL
);
CREATE TABLE dbo.groups (
    group_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    group_name nvarchar(50) NULL
);
CREATE TABLE dbo.grader_group (
    grader_group_id int IDENTITY(1,1) PRIMARY KEY,
    group_id int NOT NULL,
    network_id int NOT NULL
);
CREATE TABLE dbo.group_instructions (
    group_instructions_id int IDENTITY(1,1) PRIMARY KEY,
    group_id int NOT NULL,
    instruction_id int NOT NULL,
    block_id int NULL,
    order_id int NOT NULL DEFAULT 0
);
CREATE TABLE dbo.staff (
    staff_id int IDENTITY(1,1) PRIMARY KEY,
    staff_no bigint NOT NULL,
    first_name nvarchar(50) NULL,
    last_name nvarchar(50) NULL,
    idno nvarchar(15) NULL,
    startStation int NULL,
    enabled bit NOT NULL DEFAULT 1,
    modified_datetime datetime NULL,
    rftag nvarchar(6) NULL,
    rfid_number nvarchar(20) NULL,
    status varchar(10) NOT NULL DEFAULT 'Active'
);
CREATE TABLE dbo.staff_timesheet (
    staff_timesheet_id int IDENTITY(1,1) PRIMARY KEY,
    staff_id int NOT NULL,
    session_id int NOT NULL,
    station_no int NULL,
    startDateTime datetime2 NULL,
    endDateTime datetime2 NULL,
    modified_datetime datetime NULL,
    startSource bit NOT NULL DEFAULT 0,
    endSource bit NOT NULL DEFAULT 0,
    startSync bit NOT NULL DEFAULT 0,
    endtSync bit NOT NULL DEFAULT 0
);
CREATE TABLE dbo.staff_groups (
    staff_groups_id int IDENTITY(1,1) PRIMARY KEY,
    staff_id int NOT NULL,
    session_id int NOT NULL,
    group_num int NOT NULL
);
CREATE TABLE dbo.staff_session (
    staff_session_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    station_id int NOT NULL,
    group_num int NULL
);
-- One production record a grader reported (an XST answer): what it packed, when, for which pack
-- instruction and block. cleared marks records from before the grader's stats were last cleared.
CREATE TABLE dbo.logs (
    log_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    network_id smallint NOT NULL,
    station_no int NULL,
    pack_library_id int NOT NULL,
    block_id int NULL,
    units int NOT NULL DEFAULT 0,
    weight decimal(8,3) NOT NULL DEFAULT 0,
    waste decimal(8,3) NOT NULL DEFAULT 0,
    tag varchar(10) NULL,
    recorded datetime NOT NULL,
    log_datetime datetime NULL,
    cleared bit NOT NULL DEFAULT 0
);
CREATE TABLE dbo.orders (
    order_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    pack_library_id int NOT NULL,
    units int NOT NULL,
    modified_datetime datetime NULL
);
CREATE TABLE dbo.barcode_scanners (
    barcode_scanner_id tinyint NOT NULL PRIMARY KEY,
    comport int NOT NULL,
    barcode_scanner_type_id int NOT NULL,
    description nvarchar(50) NULL
);
CREATE TABLE dbo.barcode_batches (
    barcode_batch_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    station_no int NOT NULL,
    pack_library_id int NOT NULL,
    color int NOT NULL,
    amount int NOT NULL,
    generateDateTime datetime NOT NULL,
    generateDate date NOT NULL
);
CREATE TABLE dbo.barcodes (
    barcode_id int IDENTITY(1,1) PRIMARY KEY,
    barcode_batch_id int NOT NULL,
    identifier int NOT NULL,
    barcode varchar(20) NOT NULL UNIQUE,
    scannedDateTime datetime NULL,
    barcode_scanner_id tinyint NULL,
    staff_id int NULL
);
-- The communication log: what the scanners and grader servers sent, and what was sent to the
-- servers (received = 0). port is the scanner's COM port or the server's number.
CREATE TABLE dbo.dblog (
    dblog_id int IDENTITY(1,1) PRIMARY KEY,
    logDateTime datetime NOT NULL,
    source varchar(10) NOT NULL,
    port int NOT NULL,
    message nvarchar(1000) NULL,
    raw nvarchar(1000) NULL,
    received bit NOT NULL
);
CREATE TABLE dbo.grader_staff_sessions (
    grader_staff_sessions_id int IDENTITY(1,1) PRIMARY KEY,
    session_id int NOT NULL,
    network_id int NOT NULL,
    staff_list varchar(40) NOT NULL
);
-- The digits 0 to 9, to number stations without a loop.
CREATE TABLE dbo.digits (
    d int NOT NULL PRIMARY KEY
);
GO

CREATE VIEW dbo.vwLines AS
SELECT l.line_id, l.session_id, l.server_id, l.line_name, l.line_num, l.stations, l.units_per_station, sv.comport
FROM dbo.[lines] l
  INNER JOIN dbo.servers sv ON sv.server_id = l.server_id
GO

CREATE VIEW dbo.vwStations AS
SELECT s.station_id, s.session_id, s.station_no, s.target, s.line_id, l.line_num, l.line_name, l.server_id
FROM dbo.stations s
  INNER JOIN dbo.[lines] l ON l.line_id = s.line_id
GO

CREATE VIEW dbo.vwGraders AS
SELECT g.grader_id, s.session_id, g.network_id, g.station_id, s.station_no, s.line_num, s.line_name, s.server_id,
       g.status, g.enabled, g.current_group_id, g.rfid, g.clearedDateTime, g.xstDateTime, g.ackDateTime, g.idleDateTime,
       g.std1, g.std2, g.std3, g.std4, g.std5, g.std6, g.std7, g.filter, g.statsdisplaymode, g.style, g.wastetare,
       g.RSSI, g.serial, g.module, g.firmware
FROM dbo.graders g
  INNER JOIN dbo.vwStations s ON s.station_id = g.station_id
GO

CREATE FUNCTION dbo.fnSession_Current() RETURNS int AS
BEGIN
    RETURN (SELECT MAX(session_id) FROM dbo.sessions);
END
GO

-- The station of the staff member's newest open timesheet in the current session.
CREATE FUNCTION dbo.fnStaffTimesheet_CurrentStation(@staff_id int) RETURNS int AS
BEGIN
    RETURN (SELECT TOP 1 t.station_no FROM dbo.staff_timesheet t
            WHERE t.staff_id = @staff_id AND t.session_id = dbo.fnSession_Current()
              AND t.startDateTime IS NOT NULL AND t.endDateTime IS NULL
            ORDER BY t.staff_timesheet_id DESC);
END
GO

-- True when another timesheet of the staff member in the current session overlaps start..end (an
-- open end counts as going on).
CREATE FUNCTION dbo.fnStaffTimesheet_Conflict(@staff_id int, @staff_timesheet_id int, @start datetime2, @end datetime2) RETURNS bit AS
BEGIN
    RETURN (CASE WHEN EXISTS (SELECT 1 FROM dbo.staff_timesheet t
                              WHERE t.staff_id = @staff_id AND t.staff_timesheet_id <> @staff_timesheet_id
                                AND t.session_id = dbo.fnSession_Current() AND t.startDateTime IS NOT NULL
                                AND (@end IS NULL OR t.startDateTime < @end)
                                AND (@start IS NULL OR t.endDateTime IS NULL OR t.endDateTime > @start))
                 THEN 1 ELSE 0 END);
END
GO

-- The timesheets in the current session that stand in the way of moving the staff member from
-- currentStation to moveStation at moveDate: those at another station that start at or after it.
-- 0 means the move is free.
CREATE FUNCTION dbo.fnStaffTimesheet_MoveConflict(@staffId int, @currentStation tinyint, @moveStation tinyint, @moveDate datetime2) RETURNS int AS
BEGIN
    RETURN (SELECT COUNT(*) FROM dbo.staff_timesheet t
            WHERE t.staff_id = @staffId AND t.session_id = dbo.fnSession_Current()
              AND t.station_no <> @currentStation AND t.station_no <> @moveStation
              AND t.startDateTime >= @moveDate);
END
GO

-- The pack checksum, the same rule as Globals.CheckSumPackConvert: the character codes of the name,
-- the weights in grams (low, high, total tare, berry weight, lockout range), the lockout delay and the
-- three image ids, added up modulo 65536. The total tare is the tare and the tare of each included
-- material times its count.
CREATE FUNCTION dbo.fnPack_CalculateCheckSumByID(@pack_library_id int) RETURNS int AS
BEGIN
    RETURN (SELECT (ISNULL(ASCII(SUBSTRING(p.product_name, 1, 1)), 0) + ISNULL(ASCII(SUBSTRING(p.product_name, 2, 1)), 0)
                  + ISNULL(ASCII(SUBSTRING(p.product_name, 3, 1)), 0) + ISNULL(ASCII(SUBSTRING(p.product_name, 4, 1)), 0)
                  + ISNULL(ASCII(SUBSTRING(p.product_name, 5, 1)), 0) + ISNULL(ASCII(SUBSTRING(p.product_name, 6, 1)), 0)
                  + ISNULL(ASCII(SUBSTRING(p.product_name, 7, 1)), 0) + ISNULL(ASCII(SUBSTRING(p.product_name, 8, 1)), 0)
                  + ROUND(p.lim_low * 1000, 0) + ROUND(p.lim_high * 1000, 0)
                  + ROUND((p.tare + CASE WHEN p.material1_include_tare = 1 THEN p.material1_count * ISNULL(m1.tare_weight, 0) ELSE 0 END
                                  + CASE WHEN p.material2_include_tare = 1 THEN p.material2_count * ISNULL(m2.tare_weight, 0) ELSE 0 END
                                  + CASE WHEN p.material3_include_tare = 1 THEN p.material3_count * ISNULL(m3.tare_weight, 0) ELSE 0 END) * 1000, 0)
                  + ROUND(p.berry_weight * 1000, 0) + ROUND(p.lockout_range * 1000, 0)
                  + p.lockout_delay + p.image1_id + p.image2_id + p.image3_id) % 65536
            FROM dbo.pack_library p
              LEFT OUTER JOIN dbo.materials m1 ON m1.material_id = p.image1_id
              LEFT OUTER JOIN dbo.materials m2 ON m2.material_id = p.image2_id
              LEFT OUTER JOIN dbo.materials m3 ON m3.material_id = p.image3_id
            WHERE p.pack_library_id = @pack_library_id);
END
GO

-- Every pack instruction with the images of its three materials, its total tare, the checksum the
-- database computes (calcChecksum) and, per image, 1 when the material's image changed after the pack
-- instruction was saved.
CREATE VIEW dbo.vwPack AS
SELECT p.*,
       m1.thumb AS thumb1, m2.thumb AS thumb2, m3.thumb AS thumb3,
       m1.material_image AS image1, m2.material_image AS image2, m3.material_image AS image3,
       p.tare + CASE WHEN p.material1_include_tare = 1 THEN p.material1_count * ISNULL(m1.tare_weight, 0) ELSE 0 END
              + CASE WHEN p.material2_include_tare = 1 THEN p.material2_count * ISNULL(m2.tare_weight, 0) ELSE 0 END
              + CASE WHEN p.material3_include_tare = 1 THEN p.material3_count * ISNULL(m3.tare_weight, 0) ELSE 0 END AS totalTare,
       dbo.fnPack_CalculateCheckSumByID(p.pack_library_id) AS calcChecksum,
       CASE WHEN m1.checksumStamp > p.checksumStamp THEN 1 ELSE 0 END AS Image1Outdated,
       CASE WHEN m2.checksumStamp > p.checksumStamp THEN 1 ELSE 0 END AS Image2Outdated,
       CASE WHEN m3.checksumStamp > p.checksumStamp THEN 1 ELSE 0 END AS Image3Outdated
FROM dbo.pack_library p
  LEFT OUTER JOIN dbo.materials m1 ON m1.material_id = p.image1_id
  LEFT OUTER JOIN dbo.materials m2 ON m2.material_id = p.image2_id
  LEFT OUTER JOIN dbo.materials m3 ON m3.material_id = p.image3_id
GO

-- For every pack instruction, the enabled graders of the current session that lack it, failed to
-- store it or hold it with another checksum.
CREATE VIEW dbo.vwPack_NeedUploadCount AS
SELECT p.pack_library_id,
       (SELECT COUNT(*) FROM dbo.vwGraders g
          INNER JOIN dbo.grader_pack_instructions gpi ON gpi.network_id = g.network_id AND gpi.pack_library_id = p.pack_library_id
        WHERE g.session_id = dbo.fnSession_Current() AND g.enabled = 1
          AND (gpi.status = 'New' OR gpi.status = 'Fail' OR gpi.checksum <> p.checksum)) AS needsUpload
FROM dbo.pack_library p
GO

-- What each staff member packed: the production records of the station they were logged in at,
-- while they were logged in there.
CREATE VIEW dbo.vwStaffProduction AS
SELECT t.session_id, t.staff_id, l.pack_library_id, SUM(l.units) AS units, SUM(l.weight) AS weight
FROM dbo.staff_timesheet t
  INNER JOIN dbo.logs l ON l.session_id = t.session_id AND l.station_no = t.station_no AND l.cleared = 0
    AND l.recorded >= t.startDateTime AND (t.endDateTime IS NULL OR l.recorded <= t.endDateTime)
GROUP BY t.session_id, t.staff_id, l.pack_library_id
GO

-- What each staff member packed, from the barcodes scanned for them.
CREATE VIEW dbo.vwStaffProductionBarcode AS
SELECT b.session_id, c.staff_id, b.pack_library_id, SUM(p.unitsperscan) AS units, SUM(p.unitsperscan * p.unit_weight) AS weight
FROM dbo.barcodes c
  INNER JOIN dbo.barcode_batches b ON b.barcode_batch_id = c.barcode_batch_id
  INNER JOIN dbo.pack_library p ON p.pack_library_id = b.pack_library_id
WHERE c.scannedDateTime IS NOT NULL AND c.staff_id IS NOT NULL
GROUP BY b.session_id, c.staff_id, b.pack_library_id
GO

-- The pay of each staff member in a session: the kg packed (EKW P/P) and the bonus in rand. Under the
-- shed scheme the bonus is warehouse.bonus cents for every kg above warehouse.target_per_person; with
-- bonus_per_pack_instruction it is each pack instruction's bonus cents for every unit packed.
CREATE VIEW dbo.vwStaffBonus AS
SELECT x.session_id, s.staff_id, s.staff_no, s.first_name, s.last_name, SUM(x.weight) AS ekw,
       CASE WHEN w.bonus_per_pack_instruction = 1 THEN SUM(x.units * p.bonus_cents_per_instruction) / 100.0
            WHEN SUM(x.weight) > w.target_per_person THEN (SUM(x.weight) - w.target_per_person) * w.bonus / 100.0
            ELSE 0 END AS bonus,
       SUM(x.units) AS units
FROM dbo.vwStaffProduction x
  INNER JOIN dbo.staff s ON s.staff_id = x.staff_id
  INNER JOIN dbo.pack_library p ON p.pack_library_id = x.pack_library_id
  INNER JOIN dbo.warehouse w ON w.session_id = x.session_id
GROUP BY x.session_id, s.staff_id, s.staff_no, s.first_name, s.last_name, w.bonus_per_pack_instruction, w.target_per_person, w.bonus
GO

CREATE VIEW dbo.vwStaffBonusBarcode AS
SELECT x.session_id, s.staff_id, s.staff_no, s.first_name, s.last_name, SUM(x.weight) AS ekw,
       CASE WHEN w.bonus_per_pack_instruction = 1 THEN SUM(x.units * p.bonus_cents_per_instruction) / 100.0
            WHEN SUM(x.weight) > w.target_per_person THEN (SUM(x.weight) - w.target_per_person) * w.bonus / 100.0
            ELSE 0 END AS bonus,
       SUM(x.units) AS units
FROM dbo.vwStaffProductionBarcode x
  INNER JOIN dbo.staff s ON s.staff_id = x.staff_id
  INNER JOIN dbo.pack_library p ON p.pack_library_id = x.pack_library_id
  INNER JOIN dbo.warehouse w ON w.session_id = x.session_id
GROUP BY x.session_id, s.staff_id, s.staff_no, s.first_name, s.last_name, w.bonus_per_pack_instruction, w.target_per_person, w.bonus
GO

-- When this year has no blocks yet, the blocks of the latest earlier year are copied into it.
CREATE PROCEDURE dbo.sp_block_info_thisyear AS
BEGIN
    INSERT INTO dbo.block_info (year, block_no, plant_year, variety, root_stock, between_row, in_row, area, total_stocks, watering, shade, modified_datetime)
    SELECT YEAR(GETDATE()), b.block_no, b.plant_year, b.variety, b.root_stock, b.between_row, b.in_row, b.area, b.total_stocks, b.watering, b.shade, GETDATE()
    FROM dbo.block_info b
    WHERE b.deleted_datetime IS NULL
      AND b.year = (SELECT MAX(y.year) FROM dbo.block_info y WHERE y.year < YEAR(GETDATE()))
      AND NOT EXISTS (SELECT 1 FROM dbo.block_info c WHERE c.year = YEAR(GETDATE()));
END
GO

-- Copies the stations of a session to a new one, each onto the new session's copy of its line.
CREATE PROCEDURE dbo.clone_station @in_from_session_id int, @in_to_session_id int AS
BEGIN
    INSERT INTO dbo.stations (session_id, line_id, station_no, target)
    SELECT @in_to_session_id, nl.line_id, s.station_no, s.target
    FROM dbo.stations s
      INNER JOIN dbo.[lines] ol ON ol.line_id = s.line_id
      INNER JOIN dbo.[lines] nl ON nl.session_id = @in_to_session_id AND nl.server_id = ol.server_id
                               AND nl.line_num = ol.line_num AND nl.line_name = ol.line_name
    WHERE s.session_id = @in_from_session_id;
END
GO

-- Moves every staff group of the session on to the next group's station: group n works where group
-- n + 1 did, and the last group where the first did.
CREATE PROCEDURE dbo.sp_staff_rotatelines @insessionid int AS
BEGIN
    DECLARE @groups int;
    SET @groups = (SELECT MAX(group_num) FROM dbo.staff_session WHERE session_id = @insessionid);
    UPDATE dbo.staff_session SET group_num = group_num % @groups + 1
    WHERE session_id = @insessionid AND group_num IS NOT NULL AND @groups > 0;
END
GO

-- For every line of the session, in server and line order, stations x units per station stations
-- numbered on from 1, each with one grader whose network id is its station number + 1.
CREATE PROCEDURE dbo.sp_warehouse_createstationsgraders @session_id int AS
BEGIN
    INSERT INTO dbo.stations (session_id, line_id, station_no, target)
    SELECT l.session_id, l.line_id,
           (SELECT ISNULL(SUM(l2.stations * l2.units_per_station), 0) FROM dbo.[lines] l2
            WHERE l2.session_id = l.session_id
              AND (l2.server_id < l.server_id OR (l2.server_id = l.server_id AND l2.line_num < l.line_num))) + n.n, 0
    FROM dbo.[lines] l
      INNER JOIN (SELECT a.d * 100 + b.d * 10 + c.d + 1 AS n FROM dbo.digits a, dbo.digits b, dbo.digits c) n
        ON n.n <= l.stations * l.units_per_station
    WHERE l.session_id = @session_id
      AND NOT EXISTS (SELECT 1 FROM dbo.stations s WHERE s.session_id = @session_id);
    INSERT INTO dbo.graders (station_id, network_id, status, enabled, rfid)
    SELECT s.station_id, s.station_no + 1, 'Load', 1, 0
    FROM dbo.stations s
    WHERE s.session_id = @session_id
      AND NOT EXISTS (SELECT 1 FROM dbo.graders g WHERE g.station_id = s.station_id);
END
GO

CREATE PROCEDURE dbo.sp_warehouse_deletestationsgraders @session_id int AS
BEGIN
    DELETE FROM dbo.graders WHERE station_id IN (SELECT station_id FROM dbo.stations WHERE session_id = @session_id);
    DELETE FROM dbo.stations WHERE session_id = @session_id;
END
GO

INSERT INTO dbo.servers (server_id, comport, servertype, status, imgChksumType) VALUES (1, 0, 0, 'Offline', 1), (2, 0, 0, 'Offline', 1), (3, 0, 0, 'Offline', 1), (4, 0, 0, 'Offline', 1);
INSERT INTO dbo.digits (d) VALUES (0), (1), (2), (3), (4), (5), (6), (7), (8), (9);
INSERT INTO dbo.settings (code, value_int) VALUES
 ('sid_value', 60), ('GeneralD', 0), ('GeneralT', 2000), ('GeneralR', 3),
 ('SaveD', 0), ('SaveT', 2000), ('SaveR', 3),
 ('ImgVerifyD', 0), ('ImgVerifyT', 2000), ('ImgVerifyR', 3),
 ('ImgD', 0), ('ImgT', 0), ('ImgR', 5), ('ImgRe', 4000),
 ('GetParametersD', 0), ('GetParametersT', 15000), ('GetParametersR', 1),
 ('CalibrationGram', 5), ('ScannerIdle', 60), ('XSTMAXPACKKG', 25), ('XSTMAXWASTEKG', 25),
 ('PROJECTORMESSAGEDEFAULTDURATIONSECONDS', 30), ('DATABASESCRIPTNUMBER', 1),
 ('WasteThresholdGreenPercent', 5), ('WasteThresholdYellowPercent', 10),
 ('PackoutThresholdGreenPercent', 90), ('PackoutThresholdYellowPercent', 100);
INSERT INTO dbo.settings (code, value_bool) VALUES
 ('BarcodePrinterPPLB', 0), ('rfidenabled', 0), ('ShowBarcodePackName', 1),
 ('ShowBarcodeWeightName', 1), ('ShowBarcodeBarcodeName', 1), ('ShowBarcodeStationNumber', 1);
INSERT INTO dbo.settings (code, value_string) VALUES
 ('ReportServer', ''), ('BarcodePrinter', ''), ('MarqueeText', ''),
 ('prod_live_chosen_columns', '');
SET IDENTITY_INSERT dbo.materials ON;
INSERT INTO dbo.materials (material_id, material_code, material_description, stock_left, material_category_id, material_image, thumb, tare_weight, checksum, modified_datetime)
VALUES (0, 'BLANK', 'No Material', 0, 0,
        0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000144944415478DA63F84F226018D530AA61F86A0000AFADFD1F6DE8A0CA0000000049454E44AE426082,
        0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000144944415478DA63F84F226018D530AA61F86A0000AFADFD1F6DE8A0CA0000000049454E44AE426082,
        0, 0, GETDATE());
SET IDENTITY_INSERT dbo.materials OFF;
GO
