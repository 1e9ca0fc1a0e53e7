/*
 * Plain data classes with public get/set auto-properties and no methods, covering sensors,
 * hardware formats, devices, tickets, trends, live readings and controller commands. Container
 * classes hold lists of other classes declared here: SensorDetails holds sensor and hub items,
 * ticketsList holds ticketReq items plus a ticketSummary, trendDetailsResp holds trendDetails and
 * ruleBand items, and expotalbleData holds multiTrendDetailsResp items that in turn hold deviceUA
 * items. Nearly every value is a string, so numbers, flags and dates pass through as text and any
 * parsing or comparison falls to the code that uses them. No collection property has an
 * initializer, so every list starts null until assigned.
 */
using System.Collections.Generic;

namespace IoTAPI.Models
{
    /// <summary>
    /// Holds a name, two alternate text values bit1 and bit0, a bit position kept as text and an
    /// integer order. Because order is an int with no initializer it defaults to 0, so entries
    /// whose order is never set all share 0.
    /// </summary>
    public class bitiwise
    {
        public string dataKey { get; set; }
        public string name { get; set; }
        public string bit1 { get; set; }
        public string bit0 { get; set; }
        public string showtrend { get; set; }
        public string bitPos { get; set; }
        public int order { get; set; }

    }
    public class stateSensors
    {
        public string loginId { get; set; }
        public string timeZone { get; set; }
        public string shortCode { get; set; }

        /// <summary>
        /// An array rather than a List, so its length is fixed once assigned; it is null until set.
        /// </summary>
        public string[] deviceList { get; set; }
    }
    /// <summary>
    /// Carries both collection forms (sensorIds, hubIds) and single-item forms (sensorId, hubId) on
    /// one instance; nothing in the class ties a single id to the lists, so either or both may be
    /// filled.
    /// </summary>
    public class SensorDetails
    {
        public string type { get; set; }
        public List<sensor> sensorIds { get; set; }
        public List<hub> hubIds { get; set; }

        public string sensorId { get; set; }

        public string sensorType { get; set; }
        public string sensorTypeId { get; set; }

        public string hubCategory { get; set; }
        public string hubId { get; set; }

        public string modelNo { get; set; }
        public string vendor { get; set; }
        /// <summary>
        /// An int defaulting to 0, while the neighbouring flags savemode and onBoarded are strings,
        /// so the two kinds of flag are checked differently.
        /// </summary>
        public int isActive { get; set; }
        public string dateOfDelivery { get; set; }
        public string clientDB { get; set; }
        public string savemode { get; set; }
        public string onBoarded { get; set; }
        public string dataFormat { get; set; }

    }

    /// <summary>
    /// Every scalar here is a string, including orderNo, orderinMBDB, smin, smax and stolerance.
    /// Ordering by orderNo as text puts "10" before "9", so numeric ordering needs parsing first.
    /// </summary>
    public class HwFormat
    {
        public string shortCode { get; set; }
        public string sensorKey { get; set; }
        public string sensorType { get; set; }
        public string displayName { get; set; }
        public string convertion { get; set; }
        public string Icon { get; set; }
        public string rwType { get; set; }
        public string uom { get; set; }
        public string showTrend { get; set; }

        public string writeRange { get; set; }

        public string orderNo { get; set; }
        public string showinMBDB { get; set; }
        public string orderinMBDB { get; set; }

        /// <summary>
        /// A list of function names, whereas dataKeyName.mathFunctions is a single string, so
        /// copying between the two needs a join or split.
        /// </summary>
        public List<string> mathFunction { get; set; }

        public List<string> sensorStates { get; set; }

        public string showSensorInDB { get; set; }

        public List<dfdPos> dFdPos { get; set; }
        public string clientDB { get; set; }

        public string exceptionVal { get; set; }

        public string sensorDisableVal { get; set; }

        public string smin { get; set; }

        public string smax { get; set; }

        public string stolerance { get; set; }

        public string alarmText { get; set; }

        public string bool0 { get; set; }
        public string bool1 { get; set; }
    }

    /// <summary>
    /// Same property names and types as the matching pair in SensorDetails, so values can be copied
    /// across without conversion.
    /// </summary>
    public class SensorType
    {
        public string sensorId { get; set; }
        public string sensorType { get; set; }
    }

    /// <summary>
    /// symbol and uomsymbol are separate strings; nothing here derives one from the other.
    /// </summary>
    public class SensorUoM
    {
        public string uomId { get; set; }
        public string sensorId { get; set; }
        public string uom { get; set; }
        public string symbol { get; set; }
        public string uomsymbol { get; set; }
    }

    /// <summary>
    /// Element type of SensorDetails.hubIds. C# names are case-sensitive, so hubid and shortcode
    /// here are different members from hubId in SensorDetails and shortCode elsewhere.
    /// </summary>
    public class hub
    {
        public string hubid { get; set; }
        public string shortcode { get; set; }
    }
    /// <summary>
    /// Element type of SensorDetails.sensorIds; like hub, its lowercase sensorid differs from
    /// sensorId used in other classes.
    /// </summary>
    public class sensor
    {
        public string sensorid { get; set; }
        public string shortcode { get; set; }
    }

    public class userBase
    {
        public string userMailId { get; set; }
    }
    /// <summary>
    /// The response names the address mailId while the request userBase names it userMailId, so
    /// copying one into the other needs an explicit assignment.
    /// </summary>
    public class userBaseResp
    {
        public string userName { get; set; }
        public string mailId { get; set; }
        public string mobileNo { get; set; }
        public string role { get; set; }
    }
    public class DeviceDetails
    {
        public string DeviceName { get; set; }
        public string DeviceId { get; set; }
        /// <summary>
        /// Items share the dataKeyName type with sensorResp.sensorList, so one list can feed the
        /// other directly.
        /// </summary>
        public List<dataKeyName> dataFromat { get; set; }
        public List<string> showKey { get; set; }
        public string loginId { get; set; }
        public string ferquency { get; set; }
        public string mqttPubTopic { get; set; }
        public string latitude { get; set; }
        public string logitude { get; set; }
        public string regionId { get; set; }
        /// <summary>
        /// Integer flag defaulting to 0, unlike deviceResponse.isActive, which is a string;
        /// converting between the two classes needs a parse or ToString.
        /// </summary>
        public int isActive { get; set; }
        public string alertDay { get; set; }
        public string nextDate { get; set; }
        public string lastDate { get; set; }
        public string remarks { get; set; }
        public string instruction { get; set; }
        public string ticketId { get; set; }
        public string installedDate { get; set; }
        public string mobileNo { get; set; }
        public string mailIds { get; set; }

        public string assetName { get; set; }
        public string assetDetails { get; set; }

        public string status { get; set; }

        public string maintainFrequency { get; set; }

        /// <summary>
        /// Same instruction element type used by ticketUpdate and NiotDevice, so instruction lists
        /// move between these three classes unchanged.
        /// </summary>
        public List<instruction> astInstructions { get; set; }

        public string assignId { get; set; }
        public string iotcontroller { get; set; }
        public string alertCount { get; set; }

        public string subClientId { get; set; }

    }
    public class deviceSP
    {
        public string deviceId { get; set; }
        public string sensorId { get; set; }
        /// <summary>
        /// One string rather than a min/max pair, so any bounds inside it must be split out by the
        /// caller.
        /// </summary>
        public string range { get; set; }
    }
    public class subClient
    {
        public string clientId { get; set; }
        public string clientName { get; set; }
        public string financeMail { get; set; }
        public string financeContact { get; set; }
    }

    /// <summary>
    /// Keeps raw and display variants side by side (nextDate/nextDateShow, alertDay/alertDayShow,
    /// ackDate/ackDateShow). They are independent properties, so setting one never updates its
    /// partner and both must be filled when both are read.
    /// </summary>
    public class ticketReq
    {

        public string loginId { get; set; }
        public string type { get; set; }
        public string ticketId { get; set; }
        public string assetId { get; set; }
        public string assetName { get; set; }
        public string assetDetails { get; set; }
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string sensorName { get; set; }
        
        public string nextDate { get; set; }
        public string nextDateShow { get; set; }

        public string alertDay { get; set; }
        public string alertDayShow { get; set; }

        public string status { get; set; }

        public string emailids { get; set; }
        public string mobileNos { get; set; }

        public string remarks { get; set; }

        /// <summary>
        /// assetLst and deviceLst are lists of plain strings, while the single assetId and deviceId
        /// above are separate properties that the class does not keep in step.
        /// </summary>
        public List<string> assetLst { get; set; }
        public List<string> deviceLst { get; set; }

        public string frDate { get; set; }
        public string toDate { get; set; }

        public string timeZone { get; set; }

        public string lattitude { get; set; }
        public string longitude { get; set; }

        public string tktCreated { get; set; }
        public string tktClosed { get; set; }
        public string tktClosedBy { get; set; }

        public List<string> tktImages { get; set; }

        /// <summary>
        /// Each ticketShow item is a free key/value pair, so extra fields can be carried without
        /// adding properties to ticketReq.
        /// </summary>
        public List<ticketShow> showDetails { get; set; }

        public string userName { get; set; }

        public string ackDate { get; set; }
        public string ackDone { get; set; }

        public string ackDateShow { get; set; }
    }
    public class ticketShow
    {
        public string keyName { get; set; }
        public string keyValue { get; set; }
    }

    /// <summary>
    /// Carries the status, remarks and instruction list for one ticket, identified by ticketId and
    /// the user in userId.
    /// </summary>
    public class ticketUpdate
    {
        public string ticketId { get; set; }
        public string status { get; set; }
        public string remarks { get; set; }

        public List<instruction> astInstructions { get; set; }
        public string userId { get; set; }
    }
    /// <summary>
    /// tktCount is text, so it must be parsed before any arithmetic.
    /// </summary>
    public class ticketsCont
    {
        public string sts { get; set; }
        public string tktCount { get; set; }
    }
    public class ticktsIds
    {
        public string ticketId { get; set; }
    }
    /// <summary>
    /// Combines a status string, a list of ticketReq items and one ticketSummary; tktSummary stays
    /// null unless assigned, so readers must check it.
    /// </summary>
    public class ticketsList
    {
        public string sts { get; set; }
        public List<ticketReq> tktList { get; set; }

        public ticketSummary tktSummary { get; set; }

    }
    /// <summary>
    /// Counts are strings; adding open "3" and pending "4" without parsing concatenates to "34"
    /// instead of giving 7.
    /// </summary>
    public class ticketSummary
    {
        public string closed { get; set; }
        public string open { get; set; }
        public string inprogress { get; set; }
        public string pending { get; set; }
    }
    
    /// <summary>
    /// Pairs each date with a display form (alertDayShow, nextDateShow, lastDateShow,
    /// installedDateShow) and keeps two contact pairs, mobileNo/mailIds and cmobileNo/cmailIds, as
    /// separate properties.
    /// </summary>
    public class NiotDevice
    {
        public string DeviceName { get; set; }
        public string DeviceId { get; set; }
        public string loginId { get; set; }
        public string alertDay { get; set; }
        public string alertDayShow { get; set; }
        public string nextDate { get; set; }
        public string nextDateShow { get; set; }
        public string lastDate { get; set; }
        public string lastDateShow { get; set; }
        public string remarks { get; set; }
        public string instruction { get; set; }
        public string assetId { get; set; }
        public string installedDate { get; set; }
        public string installedDateShow { get; set; }
        public string mobileNo { get; set; }
        public string mailIds { get; set; }
        public string cmobileNo { get; set; }
        public string cmailIds { get; set; }

        public string assetName { get; set; }
        public string assetDetails { get; set; }

        public string status { get; set; }

        public string frequency { get; set; }

        public List<instruction> astInstructions { get; set; }

        public string ticketId { get; set; }
    }

    /// <summary>
    /// Element type of the astInstructions lists; each item has its own status and remark text.
    /// </summary>
    public class instruction
    {
        public string instr { get; set; }
        public string status { get; set; }
        public string remark { get; set; }
    }
    /// <summary>
    /// Wraps a status string with a list of NiotDevice items.
    /// </summary>
    public class NiotDevList
    {
        public string sts { get; set; }
        public List<NiotDevice> niotList { get; set; }
    }

    /// <summary>
    /// sensorData and dataChanged are separate lists; nothing here links their items by index or
    /// keeps their lengths equal.
    /// </summary>
    public class deviceTrend
    {
        public string sensorId { get; set; }
        public string deviceId { get; set; }
        public List<devTrend> sensorData { get; set; }

        public List<updateAt> dataChanged { get; set; }
    }
    /// <summary>
    /// time and sensorTime are distinct strings, so a reading can carry two different timestamps.
    /// </summary>
    public class devTrend
    {
        public string time { get; set; }
        public string sensorValue { get; set; }

        public string sensorTime { get; set; }
    }
    public class updateAt
    {
        public string sensorTime { get; set; }
    }
    /// <summary>
    /// Wraps a status string with a list of dataKeyName items.
    /// </summary>
    public class sensorResp
    {
        public string sts { get; set; }
        public List<dataKeyName> sensorList { get; set; }
    }

    /// <summary>
    /// ifTrue and ifFalse hold the two display texts for a boolean reading. mathFunctions is one
    /// string here but a list in HwFormat.
    /// </summary>
    public class dataKeyName
    {
        public string key { get; set; }
        public string keyName { get; set; }

        public string UoM { get; set; }

        public string icon { get; set; }

        public string rwType { get; set; }

        public string ifTrue { get; set; }

        public string ifFalse { get; set; }

        public string sensorTypeId { get; set; }
        public string sensorType { get; set; }

        public string mathFunctions { get; set; }
        public string shortCode { get; set; }
    }

    /// <summary>
    /// isReporting and expired are strings here, while deviceResponse.isReporting is an int, so
    /// values do not copy across without conversion.
    /// </summary>
    public class deviceWithSubClinet
    {
        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string SubClient { get; set; }

        public string financeMailId { get; set; }
        public string financeContactNo { get; set; }

        public string HardwareExpiry { get; set; }
        public string SoftwareExpiry { get; set; }

        public string isReporting { get; set; }
        public string expired { get; set; }
    }
    /// <summary>
    /// icons and devices are independent lists; nothing ties an icon to a device by position.
    /// </summary>
    public class devResp
    {
        public List<string> icons { get; set; }
        public List<deviceResponse> devices { get; set; }
    }
    /// <summary>
    /// Mostly strings, with expiryDate as the only DateTime and isReporting as an int; both have
    /// value-type defaults when unset.
    /// </summary>
    public class deviceResponse
    {
        public string Sensors { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }

        public string ShortCode { get; set; }

        public string icon { get; set; }

        public string frequency { get; set; }
        public string mqttPubTopic { get; set; }
        public string latitude { get; set; }
        public string logitude { get; set; }
        public string regionId { get; set; }
        public string regionName { get; set; }
        public string isActive { get; set; }
        public string alertDay { get; set; }

        public string alertDayShow { get; set; }

        public string nextDate { get; set; }
        public string lastDate { get; set; }
        public string nextDateShow { get; set; }
        public string lastDateShow { get; set; }

        public string onBoardDateShow { get; set; }

        /// <summary>
        /// Defaults to DateTime.MinValue when never assigned, so an unset expiry reads as the
        /// earliest possible date rather than null.
        /// </summary>
        public System.DateTime expiryDate { get; set; }

        public string expiryDateShow { get; set; }
        public string remarks { get; set; }

        public string maintenanceUpdate { get; set; }

        public string instruction { get; set; }

        public string maintainFrequency { get; set; }

        public string tktAssign { get; set; }

        public string iotcontroller { get; set; }
        public string alertCount { get; set; }

        public string nofUsers { get; set; }

        public string assignedUsers { get; set; }

        /// <summary>
        /// Defaults to 0 when unset, which cannot be told apart from an explicit 0.
        /// </summary>
        public int isReporting { get; set; }

        public string subClientId { get; set; }

        public string softwareExpiry { get; set; }
        public string expired { get; set; }
    }
    /// <summary>
    /// Holds a list of ASensor items, each carrying only a devId, together with the single DeviceId
    /// and escalationLevel text. userID and loginID differ in casing from loginId in other classes.
    /// </summary>
    public class assignSensor
    {
        public string userID { get; set; }
        public List<ASensor> assignTracker { get; set; }
        public string loginID { get; set; }
        public string DeviceId { get; set; }

        public string escalationLevel { get; set; }
    }
    /// <summary>
    /// Wraps a status string with one deviceCheck; deviceDetails is null until assigned.
    /// </summary>
    public class deviceCheckDetails
    {
        public string sts { get; set; }
        public deviceCheck deviceDetails { get; set; }
    }

    public class deviceNBIoT
    {
        public string client { get; set; }
        public string deviceId { get; set; }
        public string pwd { get; set; }
    }

    /// <summary>
    /// Pairs a status string with a hexKey string.
    /// </summary>
    public class deviceNBIoTResp
    {
        public string sts { get; set; }
        public string hexKey { get; set; }
    }
    public class deviceCheck
    {
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string frequency { get; set; }
    }

    /// <summary>
    /// Wraps a status string with a list of sensorRange items.
    /// </summary>
    public class sensorRangeDetails
    {
        public string sts { get; set; }

        public List<sensorRange> details { get; set; }
    }

    /// <summary>
    /// sMin, sMax and sTolerance match HwFormat's smin, smax and stolerance in meaning of name
    /// only; the casing differs, so mapping between them is manual.
    /// </summary>
    public class sensorRange
    {
        public string shortCode { get; set; }
        public string sensorId { get; set; }
        public string sensorName { get; set; }
        public string sensorKey { get; set; }
        public string sMin { get; set; }
        public string sMax { get; set; }
        public string sTolerance { get; set; }
        public string uom { get; set; }
    }

    public class ASensor
    {
        public string devId { get; set; }
    }

    /// <summary>
    /// period is an int defaulting to 0, while mutliTrend.period is a string.
    /// </summary>
    public class sensorTrend
    {
        public string deviceId { get; set; }
        public string sensorId { get; set; }

        public string frDate { get; set; }
        public string toDate { get; set; }

        public string reportType { get; set; }

        public string loginId { get; set; }

        public string timeZone { get; set; }
        public int period { get; set; }

        public string shortCode { get; set; }
    }

    /// <summary>
    /// Coordinates are held as strings and need parsing before any numeric use.
    /// </summary>
    public class region
    {
        public string regionId { get; set; }
        public string regionName { get; set; }
        public string regionLat { get; set; }
        public string regionLng { get; set; }
    }

    /// <summary>
    /// deviceIds is one string, not a list, so any separator inside it is set by the caller, not by
    /// this class.
    /// </summary>
    public class mutliTrend
    {
        public string loginID { get; set; }
        public string sensorId { get; set; }
        public string deviceIds { get; set; }

        public string timeZone { get; set; }

        public string period { get; set; }

        public string frDate { get; set; }
        public string toDate { get; set; }

        public string interval { get; set; }

        public string type { get; set; }
        public string dataUA { get; set; }
    }
    /// <summary>
    /// Parallel pairs sensorValue/_expValue and sensorTime/_sensorTime let one row carry two forms
    /// of the same field; the class does not keep them consistent.
    /// </summary>
    public class trendDetails
    {
        public string deviceId { get; set; }
        public string sensorName { get; set; }
        public string sensorFunction { get; set; }
        public string sensorValue { get; set; }
        public string _expValue { get; set; }
        public string sensorTime { get; set; }

        public string _sensorTime { get; set; }

        public string uom { get; set; }
    }

    /// <summary>
    /// trend and report share the trendDetails element type, so rows built for one can be placed in
    /// the other.
    /// </summary>
    public class trendDetailsResp
    {
        public string title { get; set; }
        public string note { get; set; }

        public string frTime { get; set; }
        public string toTime { get; set; }
        public List<trendDetails> trend { get; set; }
        public List<trendDetails> report { get; set; } //for data report
        public List<ruleBand> ruleDetails { get; set; }
    }

    /// <summary>
    /// Same properties as temphumLive except that temphumLive also carries uom.
    /// </summary>
    public class tempLive
    {
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string sensorId { get; set; }
        public string sensorName { get; set; }
        public string SensorValue { get; set; }

        public string colorCode { get; set; }

        public string reporting { get; set; }

        public string sensorTime { get; set; }
        public string shortCode { get; set; }
        public string regionId { get; set; }

    }
    /// <summary>
    /// tempLive's property set plus uom, so a reading can carry its unit alongside the value.
    /// </summary>
    public class temphumLive
    {
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string sensorId { get; set; }
        public string sensorName { get; set; }
        public string SensorValue { get; set; }

        public string colorCode { get; set; }

        public string reporting { get; set; }

        public string sensorTime { get; set; }
        public string shortCode { get; set; }
        public string regionId { get; set; }

        public string uom { get; set; }
    }

    /// <summary>
    /// time, snsr1 and snsr2 are parallel lists read by position; nothing keeps their lengths
    /// equal, so a reader indexing by position must check each list's Count. snrCount is text.
    /// </summary>
    public class rdtrendResp
    {
        public string snrCount { get; set; }
        public string s1Color { get; set; }
        public string s2Color { get; set; }
        public string s1UoM { get; set; }
        public string s2UoM { get; set; }
        public string snsr1Name { get; set; }
        public string snsr2Name { get; set; }
        public string snsr1Val { get; set; }
        public string snsr2Val { get; set; }

        public List<string> time { get; set; }
        public List<string> snsr1 { get; set; }
        public List<string> snsr2 { get; set; }

    }

    /// <summary>
    /// minVal and maxVal bound a band as strings, with minAssign and maxAssign held separately
    /// alongside colorCode and state.
    /// </summary>
    public class ruleBand
    {
        public string ruleId { get; set; }
        public string minVal { get; set; }
        public string maxVal { get; set; }
        public string colorCode { get; set; }
        public string state { get; set; }
        public string minAssign { get; set; }
        public string maxAssign { get; set; }
        public string sensor2 { get; set; }

        public string desc { get; set; }
    }

    /// <summary>
    /// lstMath holds multiTrendDetailsResp items; the show flags and the time range are plain
    /// strings.
    /// </summary>
    public class expotalbleData
    {
        public string userName { get; set; }
        public string region { get; set; }
        public string frTime { get; set; }
        public string toTime { get; set; }

        public string interval { get; set; }

        public string deviceNames { get; set; }

        public List<multiTrendDetailsResp> lstMath { get; set; }

        public string type { get; set; }
        public string dataUA { get; set; }

        public string showMKT { get; set; }
        public string showGeneratedTime { get; set; }

        public string timeZone { get; set; }
    }

    /// <summary>
    /// Like trendDetailsResp but adds the device id and name and a devUA list, and has no report
    /// list.
    /// </summary>
    public class multiTrendDetailsResp
    {
        public string title { get; set; }
        public string note { get; set; }

        public string frTime { get; set; }
        public string toTime { get; set; }

        public string deviceId { get; set; }

        public string deviceName { get; set; }

        public List<trendDetails> trend { get; set; }
        public List<ruleBand> ruleDetails { get; set; }

        public List<deviceUA> devUA { get; set; }
    }


    /// <summary>
    /// Ties one deviceId and sensorId to a reportName with trend rows and rule bands.
    /// </summary>
    public class MathReport
    {
        public string deviceId { get; set; }
        public string sensorId { get; set; }

        public string reportName { get; set; }        

        public List<trendDetails> trend { get; set; }
        public List<ruleBand> ruleDetails { get; set; }
    }

    /// <summary>
    /// One time/value row, both as text.
    /// </summary>
    public class customMathReport
    {
        public string reportTime { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// ShowInLive (string) and _ShowInLive (bool) are separate properties; the bools default to
    /// false when unset.
    /// </summary>
    public class sensorInLive
    {
        public string Skey { get; set; }
        public string SName { get; set; }
        public string ShowInLive { get; set; }
        public bool _ShowInLive { get; set; }
        public string ShortCode { get; set; }

        public bool pinTrend { get; set; }
        public bool pinTile { get; set; }
        public bool showTileChk { get; set; }
    }

    /// <summary>
    /// Carries the loginId and a list of sensorInLive items.
    /// </summary>
    public class updateSSL
    {
        public string loginId { get; set; }
        public List<sensorInLive> SSL { get; set; }
    }

    /// <summary>
    /// iotControl and mobileNo here versus iotcontroller and mobileNos in iotCtrlCommand are
    /// different property names, so values are copied by hand between the two.
    /// </summary>
    public class iotController
    {
        public string iotControl { get; set; }

        public string mobileNo { get; set; }
        public string mqttTopic { get; set; }
        public string deviceIds { get; set; }
    }
    public class iotCtrlCommand
    {
        public string iotcontroller { get; set; }
        public string deviceIds { get; set; }

        public string mobileNos { get; set; }
    }
    public class iotCtrldevices
    {
        public string deviceId { get; set; }
    }

    public class ackdate
    {
        public string deviceId { get; set; }
    }

    /// <summary>
    /// Element type of multiTrendDetailsResp.devUA; duration is text, so it is not computed here
    /// from fromTime and toTime.
    /// </summary>
    public class deviceUA
    {
        public string deviceName { get; set; }
        public string fromTime { get; set; }
        public string toTime { get; set; }

        public string duration { get; set; }
    }
}
