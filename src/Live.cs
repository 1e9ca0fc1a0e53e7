/*
 * Defines the shapes for live sensor readings and dashboard summaries, with no behaviour of their
 * own. SensorLive is the per-sensor record, and SensorLiveResp and its WELVAVIO variant wrap lists
 * of it. SensorLiveResp2, its WELVAVIO variant and SensorinfoResp instead carry SensorLive2 rows
 * plus string lists named after states. Mobile dashboards nest region and device entries over
 * sensor id, name and value items, and sensorStatus reports per-state counts with device IDs.
 * Unset reference members are null, bools false and ints zero, so consumers must tolerate absent
 * lists.
 */
using System.Collections.Generic;

namespace IoTAPI.Models
{
    /// <summary>
    /// Has no members, so an instance carries no data.
    /// </summary>
    public class Live
    {

    }
    /// <summary>
    /// One sensor's current reading. value and time are strings, so their format is fixed by
    /// whoever fills them, while the bool flags default to false and order to 0 when not set.
    /// </summary>
    public class SensorLive
    {
        public string deviceId { get; set; }
        public string shortCode { get; set; }
        public string deviceNo { get; set; }
        public string snsrId { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        public bool valueState { get; set; }
        public string time { get; set; }
        public string icon { get; set; }
        public string uom { get; set; }
        public bool rwType { get; set; }
        public bool binaryType { get; set; }
        public bool showTrend { get; set; }
        public string sensorType { get; set; }
        public bool biVal { get; set; }
        /// <summary>
        /// writeRange is a plain list of strings, and nothing here limits its length or parses its
        /// items as numbers.
        /// </summary>
        public List<string> writeRange { get; set; }
        public bool isReporting { get; set; }
        public int order { get; set; }
        /// <summary>
        /// dfdDetails reuses dfdPos from Sensor.cs, the same element type as keyValueType.dFdPos,
        /// so position-name pairs can be copied across without mapping.
        /// </summary>
        public List<dfdPos> dfdDetails { get; set; }
    }

    /// <summary>
    /// Groups a device name with its tile sensors, each an Skey and SName string pair in
    /// tileSnrDetails.
    /// </summary>
    public class tileSnsr
    {
        public string deviceName { get; set; }
        public List<tileSnrDetails> tileSensor { get; set; }
    }
    public class tileSnrDetails
    {
        public string Skey { get; set; }
        public string SName { get; set; }
    }
    /// <summary>
    /// Wraps a list of tileLiveDetails name-value strings with a status string sts.
    /// </summary>
    public class tileLive
    {
        public string sts { get; set; }
        public List<tileLiveDetails> live { get; set; }
    }
    public class tileLiveDetails
    {
        public string sensorName { get; set; }
        public string sensorValue { get; set; }
    }
    /// <summary>
    /// total is a string rather than a number, so a consumer that needs a count must parse it;
    /// mobileShow adds loose key-value pairs alongside the sensor list.
    /// </summary>
    public class SensorLiveResp
    {
        public string sts { get; set; }
        public List<SensorLive> live { get; set; }
        public string total { get; set; }
        public string mqttPubTopic { get; set; }
        public List<mobileShow> mobileShow { get; set; }
    }
    /// <summary>
    /// Splits sensors across many lists: live and setpoints first, then five fault/op group pairs,
    /// each list with its own icon string. The first pair has no numeric suffix and the rest run 2
    /// to 5, so adding a sixth group would mean two more list properties and two more icon
    /// properties here.
    /// </summary>
    public class SensorLiveRespWELVAVIO
    {
        public string sts { get; set; }
        public List<SensorLive> live { get; set; }
        public List<SensorLive> setpoints { get; set; }
        public List<SensorLive> fault { get; set; }
        public string faultIcon { get; set; }
        public List<SensorLive> op { get; set; }
        public string opIcon { get; set; }
        public List<SensorLive> fault2 { get; set; }
        public string fault2Icon { get; set; }
        public List<SensorLive> op2 { get; set; }
        public string op2Icon { get; set; }
        public List<SensorLive> fault3 { get; set; }
        public string fault3Icon { get; set; }
        public List<SensorLive> op3 { get; set; }
        public string op3Icon { get; set; }
        public List<SensorLive> fault4 { get; set; }
        public string fault4Icon { get; set; }
        public List<SensorLive> op4 { get; set; }
        public string op4Icon { get; set; }
        public List<SensorLive> fault5 { get; set; }
        public string fault5Icon { get; set; }
        public List<SensorLive> op5 { get; set; }
        public string op5Icon { get; set; }
        public string total { get; set; }
        public string mqttPubTopic { get; set; }
        public List<mobileShow> mobileShow { get; set; }
    }
    public class mobileShow
    {
        public string key { get; set; }
        public string value { get; set; }
    }
    /// <summary>
    /// Three levels of nesting: mobileDB holds mobileDashboard entries, each with region, model and
    /// device fields, and each of those holds sensorMBDB id, name and value strings.
    /// </summary>
    public class mobileDB
    {
        public string sts { get; set; }
        public List<mobileDashboard> details { get; set; }
    }
    public class mobileDashboard
    {
        public string regionId { get; set; }
        public string regionName { get; set; }
        public string model { get; set; }
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public List<sensorMBDB> sensor { get; set; }
    }
    public class sensorMBDB
    {
        public string sensorId { get; set; }
        public string sensorName { get; set; }
        public string sensorValue { get; set; }
    }

    /// <summary>
    /// Unlike SensorLiveResp, rows arrive grouped: liveDetails holds LiveData groups, each a
    /// solution string over its own SensorLive2 list. Polling, NR, good, warning and critical are
    /// separate string lists, and nothing here makes them disjoint or ties their sizes to total or
    /// hiddendCount, both of which are strings.
    /// </summary>
    public class SensorLiveResp2
    {
        public string sts { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
        public List<LiveData> liveDetails { get; set; }
        public string total { get; set; }
        public string hiddendCount { get; set; }
        public List<string> Polling { get; set; }
        public List<string> NR { get; set; }
        public List<string> good { get; set; }
        public List<string> warning { get; set; }
        public List<string> critical { get; set; }
        /// <summary>
        /// rcTemp is a single chartSensor rather than a list, so the response carries only one
        /// device's two-sensor pair.
        /// </summary>
        public chartSensor rcTemp { get; set; }
        public List<hwMBDB> mbdb { get; set; }
    }
    /// <summary>
    /// Lists sensor id and name pairs for one model, with no values.
    /// </summary>
    public class hwMBDB
    {
        public string model { get; set; }
        public List<mbdbSensor> sensor { get; set; }
    }
    public class mbdbSensor
    {
        public string sensorId { get; set; }
        public string sensorName { get; set; }
    }
    /// <summary>
    /// Has the same fields as SensorLiveResp2, except that SensorLive2 rows sit in one flat live
    /// list and there is no mbdb list.
    /// </summary>
    public class SensorLiveResp2WELVAVIO
    {
        public string sts { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
        public List<SensorLive2> live { get; set; }
        public string total { get; set; }
        public string hiddendCount { get; set; }
        public List<string> Polling { get; set; }
        public List<string> NR { get; set; }
        public List<string> good { get; set; }
        public List<string> warning { get; set; }
        public List<string> critical { get; set; }
        public chartSensor rcTemp { get; set; }
    }
    public class LiveData
    {
        public string solution { get; set; }
        public List<SensorLive2> live { get; set; }
    }
    /// <summary>
    /// Matches SensorLiveResp2WELVAVIO field for field and adds one more state list, reporting.
    /// </summary>
    public class SensorinfoResp
    {
        public string sts { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
        public List<SensorLive2> live { get; set; }
        public string total { get; set; }
        public string hiddendCount { get; set; }
        public List<string> Polling { get; set; }
        public List<string> NR { get; set; }
        public List<string> good { get; set; }
        public List<string> warning { get; set; }
        public List<string> critical { get; set; }
        public List<string> reporting { get; set; }
        public chartSensor rcTemp { get; set; }
    }
    /// <summary>
    /// Holds exactly two sensor id/value pairs for one device, so a third sensor would need new
    /// properties.
    /// </summary>
    public class chartSensor
    {
        public string deviceId { get; set; }
        public string sensorId1 { get; set; }
        public string sensorVal1 { get; set; }
        public string sensorId2 { get; set; }
        public string sensorVal2 { get; set; }
    }
    /// <summary>
    /// snsr and snsrVal are independent lists, and the type does not keep their lengths equal, so
    /// code that pairs them by index must check both counts. sensorTime is a double, unlike the
    /// string time fields elsewhere in these models.
    /// </summary>
    public class SensorLive2
    {
        public string index { get; set; }
        public string deviceId { get; set; }
        public string regionId { get; set; }
        public string status { get; set; }
        public List<string> snsr { get; set; }
        public List<string> snsrVal { get; set; }
        public double sensorTime { get; set; }
    }

    public class respSensorStatus
    {
        public string sts { get; set; }
        public List<sensorStatus> snsr { get; set; }
    }

    /// <summary>
    /// Gives per-sensor counts across five states. Each statusDetails holds Cnt as a string beside
    /// a DeviceId list, and nothing keeps Cnt equal to DeviceId.Count.
    /// </summary>
    public class sensorStatus
    {
        public string snsrName { get; set; }
        public string total { get; set; }
        public string uom { get; set; }
        public statusDetails critical { get; set; }
        public statusDetails warning { get; set; }
        public statusDetails ok { get; set; }
        public statusDetails NR { get; set; }
        public statusDetails reporting { get; set; }
    }
    public class statusDetails
    {
        public string Cnt { get; set; }
        public List<string> DeviceId { get; set; }
    }

    /// <summary>
    /// SensorName and SensorValue each wrap a single string.
    /// </summary>
    public class SensorName
    {
        public string Name { get; set; }
    }

    public class SensorValue
    {
        public string Val { get; set; }
    }
    /// <summary>
    /// publishCmd pairs a topic name with a command string, while commandtoSend carries only a
    /// device ID.
    /// </summary>
    public class publishCmd
    {
        public string topicName { get; set; }
        public string command { get; set; }
    }
    public class commandtoSend
    {
        public string deviceId { get; set; }
    }
}
