/*
 * Describes alert rules and the bundle returned with them, as string-only data with no logic.
 * BoolRules and RuleDetails hold overlapping rule fields and RuleDesc a shorter summary.
 * RuleResponse gathers lists of all three together with Operators lists and onboarded devices.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace IoTAPI.Models
{
    public class Rules
    {
        public string ruleId { get; set; }
        public string loginId { get; set; }
    }
    /// <summary>
    /// Carries one min/max value pair but two assign pairs, minAssign1/maxAssign1 and
    /// minAssign2/maxAssign2, plus boolVal and mins, which RuleDetails lacks.
    /// </summary>
    public class BoolRules
    {
        public string ruleId { get; set; }
        public string deviceId { get; set; }
        public string shortCode { get; set; }
        public string sensor { get; set; }
        public string boolVal { get; set; }
        public string mins { get; set; }
        public string state { get; set; }
        public string condition { get; set; }
        public string sensor2 { get; set; }
        public string minVal { get; set; }
        public string minAssign1 { get; set; }
        public string maxVal { get; set; }
        public string maxAssign1 { get; set; }
        public string minAssign2 { get; set; }
        public string maxAssign2 { get; set; }
        public string colorCode { get; set; }
        public string combi { get; set; }
        public string desc { get; set; }
        public string alert { get; set; }
        public string active { get; set; }
        public string createdBy { get; set; }
        public string conPeriod { get; set; }
        public string buffMin { get; set; }
    }
    /// <summary>
    /// Unlike BoolRules, gives the second sensor its own minVal2 and maxVal2 and adds type,
    /// sensorTypeId and tolerance. Numeric limits such as minVal, maxVal and tolerance are strings,
    /// so they must be parsed before any comparison.
    /// </summary>
    public class RuleDetails
    {
        public string createdBy { get; set; }
        public string ruleId { get; set; }
        public string shortCode { get; set; }
        public string deviceId { get; set; }
        public string sensor { get; set; }
        public string buffMin { get; set; }
        public string minVal { get; set; }
        public string minAssign1 { get; set; }
        public string maxVal { get; set; }
        public string maxAssign1 { get; set; }
        public string condition { get; set; }
        public string sensor2 { get; set; }
        public string minVal2 { get; set; }
        public string minAssign2 { get; set; }
        public string maxVal2 { get; set; }
        public string maxAssign2 { get; set; }
        public string state { get; set; }
        public string colorCode { get; set; }
        public string desc { get; set; }
        public string alert { get; set; }
        public string active { get; set; }
        public string combi { get; set; }
        public string type { get; set; }
        public string conPeriod { get; set; }
        public string sensorTypeId { get; set; }
        public string tolerance { get; set; }

    }
    /// <summary>
    /// The description property here is spelled decs, while BoolRules and RuleDetails use desc, so
    /// mapping between them needs an explicit assignment.
    /// </summary>
    public class RuleDesc
    {
        public string ruleId { get; set; }
        public string shortCode { get; set; }
        public string deviceId { get; set; }
        public string sensor { get; set; }
        public string condition { get; set; }
        public string colorCode { get; set; }
        public string status { get; set; }
        public string alert { get; set; }
        public string createdBy { get; set; }
        public string decs { get; set; }
        public string type { get; set; }
        public string active { get; set; }
    }
    /// <summary>
    /// assignment, condition and states all reuse Operators, so each is a list of single operator
    /// strings told apart only by the property that holds it.
    /// </summary>
    public class RuleResponse
    {
        public List<deviceResponse> onBoarded { get; set; }
        public List<RuleDetails> rules { get; set; }
        public List<BoolRules> boolRules { get; set; }
        public List<Operators> assignment { get; set; }
        public List<Operators> condition { get; set; }
        public List<Operators> states { get; set; }
        public List<RuleDesc> ruleDesc { get; set; }
    }
    public class Operators
    {
        public string Operator { get; set; }
    }
}
