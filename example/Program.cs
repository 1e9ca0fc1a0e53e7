/*
 * Calls SqlHelper in sequence (connect, declare the region parameter, set its value, run
 * usp_GetDevicesByRegion, dispose), then maps the first result table into a devResp before
 * printing anything. The identity part needs no database: it builds the user in place with a fresh
 * random security stamp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Claims;
using IoTAPI.Models;
using Microsoft.AspNet.Identity;
using Newtonsoft.Json;

namespace IoTAPI.Example
{
    /// <summary>
    /// Does a caller's part: lists the devices of the region given on the command line through
    /// SqlHelper and prints them as JSON, then prints the claims of a user's sign-in identity.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            SqlHelper l_Helper = new SqlHelper();
            l_Helper.InitializeDataConnecion();
            l_Helper.AddParameterToSQLCommand("@p_regionId", SqlDbType.VarChar, 20);
            // The region id comes from args[0], so running with no argument throws
            // IndexOutOfRangeException here.
            l_Helper.SetSQLCommandParameterValue("@p_regionId", args[0]);
            DataSet l_DataSet = l_Helper.GetDatasetByCommand("usp_GetDevicesByRegion");
            l_Helper.Dispose();

            devResp l_Response = new devResp { devices = new List<deviceResponse>() };
            // Only the first table is read, and each (string) cast throws InvalidCastException if
            // its column holds DBNull.
            foreach (DataRow l_Row in l_DataSet.Tables[0].Rows)
            {
                l_Response.devices.Add(new deviceResponse
                {
                    DeviceId = (string)l_Row["DeviceId"],
                    DeviceName = (string)l_Row["DeviceName"],
                    ShortCode = (string)l_Row["ShortCode"],
                    regionId = (string)l_Row["regionId"],
                    regionName = (string)l_Row["regionName"]
                });
            }
            // NullValueHandling.Ignore leaves out of the JSON any property that is still null.
            Console.WriteLine(JsonConvert.SerializeObject(l_Response, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));

            ApplicationUser l_User = new ApplicationUser { Id = "1", UserName = "operator", SecurityStamp = Guid.NewGuid().ToString() };
            // Blocking on Result does not deadlock here, because a console app has no
            // synchronization context.
            ClaimsIdentity l_Identity = l_User.GenerateUserIdentityAsync(new UserManager<ApplicationUser>(), "Bearer").Result;
            foreach (Claim l_Claim in l_Identity.Claims)
            {
                Console.WriteLine(l_Claim.Type + ": " + l_Claim.Value);
            }
        }
    }
}
