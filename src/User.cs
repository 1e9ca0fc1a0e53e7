/*
 * Data classes with properties and a few public fields but no methods, grouped as request and
 * response shapes for users, devices, logs, site access, menus, messaging and version checks.
 * Several classes nest others: User gathers lists of related records, main holds Menus and MainDoc
 * entries that hold Childrens, Site and SiteModules carry arrays of SiteFeatures, and VersionInfo
 * wraps one VersionDetails. Almost every value is a string, including dates, coordinates and
 * counts such as logDateTime, latitude and totalDevices, so any parsing or validation happens in
 * the code that fills or reads them. The few non-string members are the bool flags and the int
 * fields in userregion, deviceStateByHour, devStateDetails and HWData.
 */
using System;
using System.Collections.Generic;
using System.Web;


namespace IoTAPI.Models
{
    /// <summary>
    /// Aggregate response that pairs the sts and msg text with the user's details and the lists of
    /// items tied to that user in one object.
    /// </summary>
    public class User
    {
        public string sts { get; set; }
        public string msg { get; set; }
        public string webVersion { get; set; }
        public string showFooter { get; set; }
        /// <summary>
        /// Holds userDetailsResponse items, not instances of the class named userDetails defined
        /// further down.
        /// </summary>
        public List<userDetailsResponse> userDetails { get; set; }
        /// <summary>
        /// Devices come as DeviceNo records, each with its own name, location and region fields.
        /// </summary>
        public List<DeviceNo> userDevices { get; set; }
        public List<dataKeyName> userSensors { get; set; }
        public List<SensorUoM> UoMList { get; set; }
        public List<clientFeatures> clientFeatures { get; set; }
        public List<mathFunction> mathFunctions { get; set; }
        public List<region> regions { get; set; }
        public List<userModel> userModel { get; set; }
        public List<countryCode> countryCodeList { get; set; }
        public List<userMailIdsForReport> iotUserMailIds { get; set; }
    }
    public class userMailIdsForReport
    {
        public string mailid { get; set; }
    }
    /// <summary>
    /// Wraps a list of userIds records alongside an sts value.
    /// </summary>
    public class userIdResp
    {
        public string sts { get; set; }
        public List<userIds> userLst { get; set; }
    }
    /// <summary>
    /// Carries only a userId; this differs from UserIds below, which has userID plus userName,
    /// since C# names are case-sensitive.
    /// </summary>
    public class userIds
    {
        public string userId { get; set; }
    }
    public class userModel
    {
        public string modelId { get; set; }
        public string modelName { get; set; }
    }
    /// <summary>
    /// Each country record has an id, a name, a code and a time zone, all as text.
    /// </summary>
    public class countryCode
    {
        public string c_Id { get; set; }
        public string c_Name { get; set; }
        public string c_Code { get; set; }
        public string c_TimeZone { get; set; }
    }
    /// <summary>
    /// Adds no members, so a Country carries exactly the four countryCode fields; it is the element
    /// type of userCompleteDetails.Countries.
    /// </summary>
    public class Country : countryCode
    {
    }
    public class clientFeatures
    {
        public string featureId { get; set; }
        public string featureName { get; set; }
    }

    public class UserIds
    {
        public string userID { get; set; }
        public string userName { get; set; }
    }
    /// <summary>
    /// Contact pair of mobile number and mail id.
    /// </summary>
    public class userFP
    {
        public string mobileNumber { get; set; }
        public string mailId { get; set; }
    }
    /// <summary>
    /// Pairs a one-time code with a new password in one request body.
    /// </summary>
    public class userUOTPPwd
    {
        public string UOTP { get; set; }
        public string password { get; set; }
    }
    /// <summary>
    /// Carries the old password and the new one together with the user id, so both arrive in one
    /// object.
    /// </summary>
    public class changeUserPwd
    {
        public string userID { get; set; }
        public string password { get; set; }
        public string oldpassword { get; set; }
    }
    /// <summary>
    /// Shares most fields with deviceLogDetails; this one adds a report type and a mobile number
    /// instead of device id and name.
    /// </summary>
    public class userLogDetails
    {
        public string reprotType { get; set; }
        public string userMailID { get; set; }
        public string module { get; set; }
        public string actionPerformed { get; set; }
        /// <summary>
        /// Two time fields, logDateTime and logDateTimeShow, so a raw value and a display form can
        /// travel side by side.
        /// </summary>
        public string logDateTime { get; set; }
        public string logDateTimeShow { get; set; }
        public string macAddress { get; set; }
        public string appType { get; set; }
        public string mobileNo { get; set; }
    }
    /// <summary>
    /// Device-scoped log row: same action, time, address and app fields as userLogDetails, plus
    /// deviceId and deviceName.
    /// </summary>
    public class deviceLogDetails
    {
        public string userMailID { get; set; }
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string module { get; set; }
        public string actionPerformed { get; set; }
        public string logDateTime { get; set; }
        public string logDateTimeShow { get; set; }
        public string macAddress { get; set; }
        public string appType { get; set; }
    }
    /// <summary>
    /// Pairs an email address with its verification code.
    /// </summary>
    public class userMail
    {
        public string emailId { get; set; }
        public string verificationCode { get; set; }
    }
    /// <summary>
    /// Pairs a mobile number with its otp value.
    /// </summary>
    public class userMobile
    {
        public string mobileNo { get; set; }
        public string otp { get; set; }
    }
    /// <summary>
    /// Title, description and image text only; there are no nested items.
    /// </summary>
    public class wifi
    {
        public string title { get; set; }
        public string description { get; set; }
        public string image { get; set; }
    }
    /// <summary>
    /// Report request where deviceId is a list, so one request can cover several devices for a
    /// single period or fromDate–toDate range.
    /// </summary>
    public class deviceLogReq
    {
        public string reportType { get; set; }
        public string userId { get; set; }
        public List<string> deviceId { get; set; }
        public string period { get; set; }
        public string timeZone { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
        public string reportName { get; set; }
        public string loginId { get; set; }
    }
    /// <summary>
    /// Broad user record used in both directions; userCompleteDetails lists it together with roles
    /// and countries.
    /// </summary>
    public class userDetails
    {
        public string loginId { get; set; }
        public string userID { get; set; }
        public string name { get; set; }
        public string lastname { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public string mailId { get; set; }
        public string mobileNumber { get; set; }
        public string roleName { get; set; }
        public string roleId { get; set; }
        public string canResetPwd { get; set; }
        /// <summary>
        /// The only bool here; every other flag in the class, such as sms, email and notif, is a
        /// string.
        /// </summary>
        public bool passwordChangedStatus { get; set; }
        public string OTP { get; set; }
        public string sms { get; set; }
        public string email { get; set; }
        public string notif { get; set; }
        public string userstatus { get; set; }
        public string userPref { get; set; }
        /// <summary>
        /// Several sensor names per user, held as plain strings.
        /// </summary>
        public List<string> snsrNames { get; set; }
        public string timeZone { get; set; }
        public string shortCode { get; set; }
        public string regionId { get; set; }
        public string userDomain { get; set; }
        public string MDeviId { get; set; }
        public string MDeviType { get; set; }
        public string MFCMToken { get; set; }
        public string escalationLevel { get; set; }
        public string isLastUser { get; set; }
        public string emailIdVerified { get; set; }
        public string mobileNoVerified { get; set; }
        public string deviceId { get; set; }
        public string fullName { get; set; }
        public string countryCode { get; set; }
        public string nrSMS { get; set; }
        public string totalDevices { get; set; }
        public string deviceNames { get; set; }
    }
    /// <summary>
    /// Links a user to a region; period is an int here, while deviceLogReq keeps its period as a
    /// string.
    /// </summary>
    public class userregion
    {
        public string userId { get; set; }
        public string regionId { get; set; }
        public int period { get; set; }
    }

    /// <summary>
    /// One time bucket with int counts per state; stateTime and _time are separate string fields.
    /// </summary>
    public class deviceStateByHour
    {
        public string stateTime { get; set; }
        public string _time { get; set; }
        public int notReporting { get; set; }
        public int reporting { get; set; }
        public int good { get; set; }
        public int warning { get; set; }
        public int critical { get; set; }

    }

    /// <summary>
    /// total is an int held beside the per-bucket list.
    /// </summary>
    public class devStateDetails
    {
        public int total { get; set; }
        public List<deviceStateByHour> deviceDetails { get; set; }

    }

    /// <summary>
    /// Same two fields, sts and msg, that head the User response.
    /// </summary>
    public class ForgotpasswordResponse
    {
        public string sts { get; set; }
        public string msg { get; set; }
    }
    /// <summary>
    /// Identifies the account by name, mail id, mobile number, user id and domain.
    /// </summary>
    public class Forgotpassword
    {
        public string Name { get; set; }
        public string MailId { get; set; }
        public string MobileNo { get; set; }
        #region Added user id 30-04-2018
        public string UserId { get; set; }
        #endregion Added user id 30-04-2018
        public string domain { get; set; }
    }
    /// <summary>
    /// Device summary with location and region fields; the longitude property is spelled logitude.
    /// </summary>
    public class DeviceNo
    {
        public string sensorId { get; set; }
        public string deviceName { get; set; }
        public string frequency { get; set; }
        public string shortCode { get; set; }
        public string latitude { get; set; }
        public string logitude { get; set; }
        public string regionId { get; set; }
        public string expired { get; set; }
    }

    /// <summary>
    /// Uses public fields rather than properties, so reflection that reads only properties will not
    /// see these three lists.
    /// </summary>
    public class userCompleteDetails
    {
        public List<userDetails> userData;
        public List<RoleResponse> userRoles;
        public List<Country> Countries;
    }
    /// <summary>
    /// Per-user settings and feature switches, mostly strings apart from passwordStatus and the
    /// HWTypes list.
    /// </summary>
    public class userDetailsResponse
    {
        public string userType { get; set; }
        public string clientID { get; set; }
        public string userID { get; set; }

        public string defaultPassword { get; set; }
        public string devControl { get; set; }
        public string devMaintenance { get; set; }
        /// <summary>
        /// bool here, while most other switches in this class are strings.
        /// </summary>
        public bool passwordStatus { get; set; }
        public string enterpriceUser { get; set; }
        public string enterpricePassword { get; set; }
        public string userMailId { get; set; }
        public string mobileNo { get; set; }
        public string adminRMN { get; set; }
        public string UserName { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string defaultPage { get; set; }
        public string timeZone { get; set; }
        public string dateFormat { get; set; }
        public string logoPath { get; set; }
        public string imagePath { get; set; }
        public string bs64imagePath { get; set; }
        public string BGPath { get; set; }
        public string mapCode { get; set; }
        public string AppName { get; set; }
        public string userPref { get; set; }
        public string mqttPubTopic { get; set; }
        public string hasMQTT { get; set; }
        public string domain { get; set; }
        public string isSuperAdmin { get; set; }
        public string listView { get; set; }
        public string IoTMaint { get; set; }
        public string GenMaint { get; set; }
        public string Tickets { get; set; }
        public string ReportCharts { get; set; }
        public string ReportLogs { get; set; }
        public string pdfTemplate { get; set; }
        /// <summary>
        /// List of strings, so several types can be returned per user.
        /// </summary>
        public List<string> HWTypes { get; set; }
        public string hasUserManagement { get; set; }
        public string cddRegionReport { get; set; }
        public string auditReport { get; set; }

        public string hasIoTController { get; set; }
        public string isResellar { get; set; }
    }

    /// <summary>
    /// Insert or update payload; SaveMode travels as a string beside the user fields.
    /// </summary>
    public class UserInsert
    {       
        public string UserId { get; set; }      
        public string UserName { get; set; }
        public string name { get; set; }
        public string lastname { get; set; }
        public string MailId { get; set; }
        public string Password { get; set; }
        public string ClientId { get; set; }
      
        public string RoleId { get; set; }
      
        public string loginId { get; set; }
        public string mobileNumber { get; set; }
        public string SaveMode { get; set; }
        
        public string sms { get; set; }
        public string email { get; set; }
        public string notif { get; set; }
        public string OTP { get; set; }
        public string userPref { get; set; }
        public string userStatus { get; set; }
        public string emailVerified { get; set; }
        public string mobileNoVerified { get; set; }
        public string cCode { get; set; }
        public string nrSMS { get; set; }

    }
    /// <summary>
    /// Site admin record; DefaultPasswordChanged is its only bool field.
    /// </summary>
    public class SiteAdminDetails
    {
        public string siteAdminID { get; set; }
        public string name { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public string mailId { get; set; }
        public string mobileNumber { get; set; }
        public string saveMode { get; set; }
        public string clientID { get; set; }
        public string loginId { get; set; }
        public bool DefaultPasswordChanged { get; set; }
        public string clientDB { get; set; }

    }
    /// <summary>
    /// Carries both a Status and an sts field, plus SiteAdminID and Code.
    /// </summary>
    public class SiteAdminResponse
    {
        public string SiteAdminID { get; set; }
        public string Status { get; set; }
        public string sts { get; set; }
        public string Code { get; set; }
    }
    //add for Sitemenu Access
    #region Add on 10-7-2017
    public class ModuleFeatures
    {
        /// <summary>
        /// Scopes a feature query by site, client, login and clientDB values.
        /// </summary>
        public string siteID { get; set; }

        public string clientID { get; set; }
        public string loginID { get; set; }
        public string clientDB { get; set; }
    }
    //add for Sitemenu Access
    public class SiteMenuAccess
    {
        /// <summary>
        /// featureIDs is a single string, not a list, so several ids would have to be packed into
        /// it.
        /// </summary>
        public string featureIDs { get; set; }

        public string siteID { get; set; }
        public string clientID { get; set; }
        public string loginID { get; set; }
        /// <summary>
        /// The same settings appear in SiteModuleResponse under other names, e.g. chartsView versus
        /// reportChart and logReport versus reprotLog.
        /// </summary>
        public string defaultFeatureID { get; set; }
        public string clientDB { get; set; }
        public string listView { get; set; }
        public string maintenance { get; set; }
        public string genMaint { get; set; }
        public string iotMaint { get; set; }
        public string chartsView { get; set; }
        public string logReport { get; set; }
        public string lvl2Mins { get; set; }
        public string lvl3Mins { get; set; }
        public string lvl4Mins { get; set; }
        public string pdfTemplate { get; set; }
        public string isResellar { get; set; }
    }
    /// <summary>
    /// Holds the default page plus an array of SiteFeatures and two more string settings.
    /// </summary>
    public class Site
    {
        public string defaultPage { get; set; }
        public SiteFeatures[] siteFeatures { get; set; }
        public string control { get; set; }
        public string maitenance { get; set; }
       
    }
    #endregion
    #region Added on 20-01-2017
    /// <summary>
    /// One tree node: text and value for the module, with its features as children.
    /// </summary>
    public class SiteModules
    {
        public string text { get; set; }
        public string value { get; set; }
        public SiteFeatures[] children { get; set; }
    }
    #endregion
    /// <summary>
    /// siteFeatures is a public field and the rest are properties, matching the field style of
    /// userCompleteDetails.
    /// </summary>
    public class SiteModuleResponse
    {
        public List<SiteFeatures> siteFeatures;
        public string defaultFeatureID { get; set; }
        public string listView { get; set; }
        public string maintenance { get; set; }
        public string genMaint { get; set; }
        public string iotMaint { get; set; }
        public string reportChart { get; set; }
        public string reprotLog { get; set; }
        public string lvl2Mins { get; set; }
        public string lvl3Mins { get; set; }
        public string lvl4Mins { get; set; }
        public string pdfTemplate { get; set; }
        public string isResellar { get; set; }
    }
    /// <summary>
    /// A selectable text and value pair; Checked records whether it is selected.
    /// </summary>
    public class SiteFeatures
    {
        public string text { get; set; }
        public string value { get; set; }
        public bool Checked { get; set; }
    }
    /// <summary>
    /// Single string fields for the recipient, cc and attachment path, so several addresses or
    /// files would share one string each.
    /// </summary>
    public class emailInputs
    {
        public string toMail { get; set; }
		public string body { get; set; }
        public string subject { get; set; }
        public string ccToMail { get; set; }
        public string attachmentPath { get; set; }
    }

    /// <summary>
    /// Flat menu entry; childTitle is a single string, unlike MainDoc which nests a list of
    /// Childrens.
    /// </summary>
    public class Menus
    {
        public string title { get; set; }
        public string icon { get; set; }
        public string childTitle { get; set; }
        public string link { get; set; }
    }
    public class Childrens
    {
        public string title { get; set; }
        public string link { get; set; }
    }
    /// <summary>
    /// Combines the menu list and the help entries in one object.
    /// </summary>
    public class main
    {
        public List<Menus> menu { get; set; }
        public List<MainDoc> help { get; set; }
    }
    /// <summary>
    /// Help entry that can hold a list of Childrens entries, each with a title and link.
    /// </summary>
    public class MainDoc
    {
        public string title { get; set; }
        public string icon { get; set; }
        public string link { get; set; }
        public List<Childrens> child { get; set; }
    }

    /// <summary>
    /// Message batch: shared sender, route, country and DLT_TE_ID values plus a list of Msg
    /// entries.
    /// </summary>
    public class Msg91
    {
        public string sender { get; set; }
        public string route { get; set; }
        public string country { get; set; }
        public List<Msg> sms { get; set; }
        public string DLT_TE_ID { get; set; }
    }
    public class Msg
    {
        public string message { get; set; }
        /// <summary>
        /// An array, so one message text can go to several recipients.
        /// </summary>
        public string[] to { get; set; }
    }
    /// <summary>
    /// One received record: an int sino with the device data, time and device id as text.
    /// </summary>
    public class HWData
    {
        public int sino { get; set; }
        public string devicedata { get; set; }
        public string receivedtime { get; set; }
        public string deviceid { get; set; }
    }
    /// <summary>
    /// Names one device and one dataKey.
    /// </summary>
    public class deviceAlertTrigger
    {
        public string deviceId { get; set; }
        public string dataKey { get; set; }
    }
    /// <summary>
    /// A device id, date range and client, all as strings.
    /// </summary>
    public class Inputs
    {
        public string inputdeviceid { get; set; }
        public string fromdate { get; set; }
        public string todate { get; set; }
        public string client { get; set; }
    }
    /// <summary>
    /// Has no members.
    /// </summary>
    public class Version
    {
    }
    public class VersionDetails
    {
        public string domain { get; set; }
        public string appName { get; set; }
        public string version { get; set; }
        public string iosPath { get; set; }
        public string androidPath { get; set; }
        public string featuers { get; set; }
        /// <summary>
        /// The only bool here; every other version field is a string.
        /// </summary>
        public bool isMandatory { get; set; }
    }
    /// <summary>
    /// Wraps a single VersionDetails object, not a list, next to sts.
    /// </summary>
    public class VersionInfo
    {
        public string sts { get; set; }
        public VersionDetails details { get; set; }
    }
}
