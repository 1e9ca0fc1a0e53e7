/*
 * Defines criteria and result shapes for sensor, alert and custom reports, all without logic.
 * Report and AlertReport carry selection criteria with string dates and a string page. pdfReport,
 * ruleExresp, reportChart and sensorDataResp are result shapes, several built from the shared
 * chartVals time-value pair. customReport and logReport hold saved report definitions, including
 * mail and schedule fields, and every one of their fields is a string.
 */
using System.Collections.Generic;

namespace IoTAPI.Models
{
    /// <summary>
    /// Selects one device, since DeviceId is a single string, but any number of sensors and
    /// statuses. frDate, toDate and page are strings, so parsing and range checks happen wherever
    /// they are read.
    /// </summary>
    public class Report
    {
        public string loginId { get; set; }
        public string DeviceId { get; set; }
        public List<string> SensorId { get; set; }
        public List<string> status { get; set; }
        public string frDate { get; set; }
        public string toDate { get; set; }
        public string page { get; set; }
        public string snsrName { get; set; }
        public string reportType { get; set; }
        public string timeZone { get; set; }
        public string clientLogo { get; set; }
        public string userName { get; set; }
        public string userEmailId { get; set; }
    }
    public class pdfReport
    {
        public string clientLogo { get; set; }
        public string reportName { get; set; }
        public string fromTime { get; set; }
        public string toTime { get; set; }
        public string deviceName { get; set; }
        public string columns { get; set; }
        public string interval { get; set; }
        /// <summary>
        /// data is typed object, so it can hold any value, including null, and readers must cast or
        /// inspect it at run time.
        /// </summary>
        public object data { get; set; }
    }
    /// <summary>
    /// Uses the same criteria as Report, except that DeviceId is a list here and there are no
    /// snsrName, clientLogo or user fields.
    /// </summary>
    public class AlertReport
    {
        public string loginId { get; set; }
        public List<string> DeviceId { get; set; }
        public List<string> SensorId { get; set; }
        public List<string> status { get; set; }
        public string frDate { get; set; }
        public string toDate { get; set; }
        public string page { get; set; }
        public string timeZone { get; set; }
        public string reportType { get; set; }
    }
    /// <summary>
    /// One alert row in which every value, including AlertTime and Duration, is already a string.
    /// </summary>
    public class AlertData
    {
        public string alertSlno { get; set; }
        public string DeviceName { get; set; }
        public string DeviceId { get; set; }
        public string Sensor { get; set; }
        public string SensorReading { get; set; }
        public string AlertStatus { get; set; }
        public string Alert { get; set; }
        public string AlertTime { get; set; }
        public string Duration { get; set; }
    }
    /// <summary>
    /// date and _date are two separate strings with nothing linking them, and critical, warning and
    /// ok are strings as well.
    /// </summary>
    public class ruleDuration
    {
        public string ruleDesc { get; set; }
        public string date { get; set; }
        public string _date { get; set; }
        public string critical { get; set; }
        public string warning { get; set; }
        public string ok { get; set; }
    }
    /// <summary>
    /// Combines per-rule durations with a raw time-value series for the named device and sensor,
    /// plus its uom and time range.
    /// </summary>
    public class ruleExresp
    {
        public string deviceName { get; set; }
        public string snsrName { get; set; }
        public string uom { get; set; }
        public string frTime { get; set; }
        public string toTime { get; set; }
        public List<ruleDuration> Duration { get; set; }
        public List<chartVals> Rawdata { get; set; }
    }
    /// <summary>
    /// reportChart splits one sensor's chart into chartData series keyed by a state string, each
    /// series a list of chartVals.
    /// </summary>
    public class reportChart
    {
        public string snsr { get; set; }
        public List<chartData> chart { get; set; }
    }
    public class chartData
    {
        public string state { get; set; }
        public List<chartVals> values { get; set; }
    }
    /// <summary>
    /// Shared time-value pair used by chartData.values, ruleExresp.Rawdata and sensorData.vals,
    /// with both fields stored as strings.
    /// </summary>
    public class chartVals
    {
        public string time { get; set; }
        public string value { get; set; }
    }

    public class sensorData
    {
        public string snsr { get; set; }
        public string uom { get; set; }
        public List<chartVals> vals { get; set; }
    }
    /// <summary>
    /// Wraps the per-sensor series under a single fromDate-toDate pair.
    /// </summary>
    public class sensorDataResp
    {
        public string fromDate { get; set; }
        public string toDate { get; set; }
        public List<sensorData> snsrData { get; set; }
    }
    /// <summary>
    /// videoResp lists files as name and path string pairs alongside a status.
    /// </summary>
    public class videoResp
    {
        public string sts { get; set; }
        public List<fileDetails> videoFile { get; set; }
    }
    public class fileDetails
    {
        public string name { get; set; }
        public string path { get; set; }
    }

    /// <summary>
    /// customReportData and pdfTemplate each wrap a single identifier string.
    /// </summary>
    public class customReportData
    {
        public string reportId { get; set; }
    }
    public class pdfTemplate
    {
        public string templateId { get; set; }
    }
    /// <summary>
    /// A saved report definition made of 44 string properties. Flags such as showinDB, isOnDemand
    /// and showMKT, counts such as sensorCount and deviceCount, and plural-named fields such as
    /// devices, sensors and the mail fields are all single strings. Any packing of several values
    /// into one string is therefore left to the code that fills and reads them. timeZone and
    /// userTimeZone are kept as two separate fields.
    /// </summary>
    public class customReport
    {
        public string reportId { get; set; }
        public string reportName { get; set; }
        public string displayName { get; set; }
        public string loginId { get; set; }
        public string devices { get; set; }
        public string sensors { get; set; }
        public string period { get; set; }
        public string mathfunctions { get; set; }
        public string timeZone { get; set; }
        public string frDate { get; set; }
        public string toDate { get; set; }
        public string tableName { get; set; }
        public string showinDB { get; set; }
        public string shortCode { get; set; }
        public string interval { get; set; }
        public string toMailds { get; set; }
        public string ccMailds { get; set; }
        public string bccMailds { get; set; }
        public string timeToSend { get; set; }
        public string userSelectedTime { get; set; }
        public string dayToSend { get; set; }
        public string frequency { get; set; }
        public string regionId { get; set; }
        public string regionName { get; set; }
        public string updatedBy { get; set; }
        public string lastUpdated { get; set; }
        public string userTimeZone { get; set; }
        public string type { get; set; }
        public string readWrite { get; set; }
        public string chType { get; set; }
        public string dataUA { get; set; }
        public string devAlert { get; set; }
        public string devAudit { get; set; }
        public string devMKT { get; set; }
        public string generatedTime { get; set; }
        public string reportFormat { get; set; }
        public string showMKT { get; set; }
        public string showGeneratedTime { get; set; }
        public string dynamicType { get; set; }
        public string dateSort { get; set; }
        public string isOnDemand { get; set; }
        public string sensorNames { get; set; }
        public string sensorCount { get; set; }
        public string deviceCount { get; set; }
    }
    /// <summary>
    /// Pairs a report id with its own fromDate and toDate strings.
    /// </summary>
    public class reportFromDates
    {
        public string reportId { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
    }
    /// <summary>
    /// Holds scheduling fields similar to customReport's, but with different spelling and casing,
    /// such as ToMailid against toMailds and Frequency against frequency. Copying between the two
    /// types must therefore map each property by hand.
    /// </summary>
    public class logReport
    {
        public string reportId { get; set; }
        public string ReportName { get; set; }
        public string LogType { get; set; }
        public string LogUserIds { get; set; }
        public string Devices { get; set; }
        public string Period { get; set; }
        public string ToMailid { get; set; }
        public string CCMailid { get; set; }
        public string BCCMailid { get; set; }
        public string Frequency { get; set; }
        public string TimeToSend { get; set; }
        public string DayToSend { get; set; }
        public string UserSelectedDay { get; set; }
        public string timeZone { get; set; }
        public string loginId { get; set; }
        public string LastUpdated { get; set; }
        public string updatedBy { get; set; }
    }
}
