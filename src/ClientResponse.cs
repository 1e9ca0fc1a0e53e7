/*
 * Carries one client-related response as seven independent string properties with no logic, and
 * any property the producer leaves unset reads as null.
 */
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using System.Data.SqlClient;
using System.Security.Claims;
namespace IoTAPI.Models
{
    //Client Response Model
    public class ClientResponse
    {
        public string sts { get; set; }
        public string Code { get; set; }
        public string ClientID { get; set; }
        public string SiteAdmindID { get; set; }
        public string ClientDB { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
    }
}
