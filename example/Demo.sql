-- The example's demo database: devices, and a procedure that lists the devices of a region.
DROP DATABASE IF EXISTS IoTMainData;
CREATE DATABASE IoTMainData;
USE IoTMainData;
CREATE TABLE devices (
    DeviceId VARCHAR(20) PRIMARY KEY,
    DeviceName VARCHAR(100),
    ShortCode VARCHAR(10),
    regionId VARCHAR(20),
    regionName VARCHAR(100)
);
INSERT INTO devices VALUES
    ('D-100', 'Boiler room meter', 'BRM1', 'North', 'North plant'),
    ('D-101', 'Cold store probe', 'CSP1', 'North', 'North plant'),
    ('D-200', 'Pump station sensor', 'PSS1', 'South', 'South field');
CREATE PROCEDURE usp_GetDevicesByRegion(IN p_regionId VARCHAR(20))
    SELECT DeviceId, DeviceName, ShortCode, regionId, regionName FROM devices WHERE regionId = p_regionId ORDER BY DeviceId;
