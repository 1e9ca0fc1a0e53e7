-- Databases and procedures that SqlHelperTests call through the SQL Server stand-in.
DROP DATABASE IF EXISTS IoTMainData;
DROP DATABASE IF EXISTS IoTBackup;
DROP DATABASE IF EXISTS ClientA;
DROP DATABASE IF EXISTS norvarix_live;
DROP DATABASE IF EXISTS norvarix;
CREATE DATABASE IoTMainData;
CREATE DATABASE IoTBackup;
CREATE DATABASE ClientA;
CREATE DATABASE norvarix_live;
CREATE DATABASE norvarix;

CREATE PROCEDURE IoTMainData.usp_DatabaseName() SELECT DATABASE() AS dbName;
CREATE PROCEDURE IoTBackup.usp_DatabaseName() SELECT DATABASE() AS dbName;
CREATE PROCEDURE ClientA.usp_DatabaseName() SELECT DATABASE() AS dbName;
CREATE PROCEDURE norvarix_live.usp_DatabaseName() SELECT DATABASE() AS dbName;
CREATE PROCEDURE norvarix.usp_DatabaseName() SELECT DATABASE() AS dbName;

USE IoTMainData;
CREATE TABLE readings (
    readingId INT AUTO_INCREMENT PRIMARY KEY,
    deviceId VARCHAR(50) NOT NULL,
    deviceName VARCHAR(100),
    shortCode CHAR(4),
    value INT,
    total BIGINT,
    active BOOLEAN,
    readAt DATETIME(3),
    price DECIMAL(10, 2),
    ratio DOUBLE,
    note VARCHAR(100)
);
INSERT INTO readings (deviceId, deviceName, shortCode, value, total, active, readAt, price, ratio, note)
VALUES ('seed-1', 'Seed meter', 'SD01', 1, 1, FALSE, '2024-01-01 00:00:00', 1.00, 1, 'seeded');

CREATE PROCEDURE usp_AddReading(IN p_deviceId VARCHAR(50), IN p_deviceName VARCHAR(100), IN p_shortCode CHAR(4),
    IN p_value INT, IN p_total BIGINT, IN p_active BOOLEAN, IN p_readAt DATETIME(3), IN p_price DECIMAL(10, 2),
    IN p_ratio DOUBLE, IN p_note VARCHAR(100))
    INSERT INTO readings (deviceId, deviceName, shortCode, value, total, active, readAt, price, ratio, note)
    VALUES (p_deviceId, p_deviceName, p_shortCode, p_value, p_total, p_active, p_readAt, p_price, p_ratio, p_note);
CREATE PROCEDURE usp_GetReadings(IN p_deviceId VARCHAR(50))
    SELECT deviceId, deviceName, shortCode, value, total, active, readAt, price, ratio, note
    FROM readings WHERE deviceId = p_deviceId ORDER BY readingId;
CREATE PROCEDURE usp_CountReadings(IN p_deviceId VARCHAR(50))
    SELECT COUNT(*) FROM readings WHERE deviceId = p_deviceId;
CREATE PROCEDURE usp_GetNothing() SELECT NULL AS nothing;
DELIMITER //
CREATE PROCEDURE usp_TwoSets()
BEGIN
    SELECT deviceId FROM readings WHERE deviceId = 'seed-1';
    SELECT 'second' AS part, 2 AS number;
END//
DELIMITER ;
