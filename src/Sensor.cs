/*
 * Holds the data shapes for device registration, device and sensor type lists, and per-sensor key
 * configuration, with no behaviour. keyValueType is the central record for one sensor key and
 * links to bit-level entries and to dfdPos position-name pairs, which Live.cs also reuses. Several
 * response types mix public fields with auto-properties.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using System.Data.SqlClient;
using log4net;


namespace IoTAPI.Models
{
    /// <summary>
    /// Five underscore-prefixed strings, including an _ifTrue and _ifFalse pair alongside _type.
    /// </summary>
    public class DataFromat
    {
        public string _key { get; set; }
        public string _name { get; set; }
        public string _type { get; set; }
        public string _ifTrue { get; set; }
        public string _ifFalse { get; set; }
    }

    public class bug
    {
        public string title { get; set; }
        public string area { get; set; }
    }
    #region ---Device Register---
    public class Sensor
    {

    }
    public class DeviceSts
    {
        public string sts { get; set; }
    }

    /// <summary>
    /// Pairs a list of users with a list of devices in one response.
    /// </summary>
    public class UnAssignSensor
    {
        public List<UserIds> users { get; set; }
        public List<deviceResponse> devices { get; set; }
    }
    #endregion

    #region ---Device Type Add---
    /// <summary>
    /// types, sensorTypes and sensorUoM are public fields rather than properties, so reflection
    /// over properties alone, such as Type.GetProperties, will not find them.
    /// </summary>
    public class NewTypeResp
    {
        public List<NewType> types;
        public List<SensorType> sensorTypes;
        public List<SensorUoM> sensorUoM;
        public string sts { get; set; }
        public List<string> icons { get; set; }
        public List<mathFunction> mathFunctions { get; set; }
        public List<sensorState> sensorState { get; set; }
    }

    //sensorState
    public class sensorState
    {
        public string sensorId { get; set; }
        public string stateId { get; set; }
        public string state { get; set; }
    }

    //mathFunction
    public class mathFunction
    {
        public string mathId { get; set; }
        public string functionName { get; set; }
    }

    /// <summary>
    /// Every member is a string, including savemode and dataformat, so their allowed values are set
    /// by the code that reads them.
    /// </summary>
    public class NewType
    {
        public string clientDB { get; set; }
        public string TypeName { get; set; }
        public string TypeValue { get; set; }
        public string UoM { get; set; }
        public string OS { get; set; }
        public string ShortCode { get; set; }
        public string ModelNo { get; set; }
        public string Make { get; set; }
        public string Vendor { get; set; }
        public string savemode { get; set; }
        public string dataformat { get; set; }
    }

    public class rawdata
    {
        public string data { get; set; }
        public string time { get; set; }
    }

    #endregion

    #region -- Types--
    /// <summary>
    /// DeviceTypes, HubTypes and HardwareTypes derive from DtTypes without adding members, so all
    /// three carry only TypeId and TypeName and differ only by type.
    /// </summary>
    public class DtTypes
    {
        public string TypeId { get; set; }
        public string TypeName { get; set; }
    }
    public class DeviceTypes : DtTypes
    {
    }
    public class HubTypes : DtTypes
    {
    }
    public class HardwareTypes : DtTypes
    {
    }

    /// <summary>
    /// The SensorTypes list holds DeviceTypes items. Both lists are fields, while sts and msg are
    /// properties.
    /// </summary>
    public class TypeResp
    {
        public List<DeviceTypes> SensorTypes;
        public List<HubTypes> HubCategory;
        public string sts { get; set; }
        public string msg { get; set; }
    }
    #endregion

    /// <summary>
    /// All four members are public fields, with no properties at all.
    /// </summary>
    public class SensorResponse
    {
        public List<SensorDetails> SensorDetails;
        public List<DeviceTypes> SensorTypes;
        public List<HubTypes> HubCategory;
        public List<HardwareTypes> HardwareType;
    }

    #region Sensor Key Value Type
    /// <summary>
    /// Configuration for one sensor key. Every scalar is a string, including the limits smin, smax
    /// and stolerance and flag-like members such as show and readWrite, so parsing rules belong to
    /// the consumer. It links two child lists, bitDetails and dFdPos.
    /// </summary>
    public class keyValueType
    {
        public string sensorId { get; set; }
        public string shortCode { get; set; }
        public string sensorName { get; set; }
        public string key { get; set; }
        public string keyName { get; set; }
        public string typeOfData { get; set; }
        public string description { get; set; }
        public string bool1 { get; set; }
        public string bool0 { get; set; }
        public string convertion { get; set; }
        public string uom { get; set; }
        public string show { get; set; }
        public string iconName { get; set; }
        public string readWrite { get; set; }
        public string mathFunctions { get; set; }
        public string sensorStates { get; set; }
        public string showTrend { get; set; }
        public string WriteRange { get; set; }
        public string OrderNo { get; set; }
        public string clientDB { get; set; }
        public string showinMBDB { get; set; }
        public string orderinMBDB { get; set; }
        public string showInSensorDB { get; set; }
        public List<bitiwise> bitDetails { get; set; }
        public List<dfdPos> dFdPos { get; set; }
        public string exceptionVal { get; set; }
        public string sensorDisableVal { get; set; }
        public string smin { get; set; }
        public string smax { get; set; }
        public string stolerance { get; set; }
        public string alarmText { get; set; }
    }

    public class bitWiseReq
    {
        public string key { get; set; }
        public string clientDB { get; set; }
        public string shortCode { get; set; }
        public List<bitiwise> bitDetails { get; set; }
    }
    /// <summary>
    /// Shares key, clientDB and shortCode with bitWiseReq, but its bitDetails list holds dfdPos
    /// items rather than bitiwise, so the same property name carries a different element type in
    /// the two requests.
    /// </summary>
    public class dfdDetails
    {
        public string key { get; set; }
        public string clientDB { get; set; }
        public string shortCode { get; set; }
        public List<dfdPos> bitDetails { get; set; }
    }
    /// <summary>
    /// One position-name string pair, used by SensorLive.dfdDetails, keyValueType.dFdPos and
    /// dfdDetails.bitDetails.
    /// </summary>
    public class dfdPos
    {
        public string pos { get; set; }
        public string name { get; set; }
    }
    #endregion
}
