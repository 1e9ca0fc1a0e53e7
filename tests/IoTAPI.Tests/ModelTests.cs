using System.Collections.Generic;
using System.Threading.Tasks;
using System.Configuration;
using System.Security.Claims;
using IoTAPI.Models;
using Microsoft.AspNet.Identity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IoTAPI.Tests
{
    public class ModelTests
    {
        [Fact]
        public void CreateGivesANewContextBoundToDefaultConnection()
        {
            // This reads the test host's configuration file. With no DefaultConnection entry, the
            // indexer gives null and this line throws NullReferenceException.
            string l_Expected = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;
            using (ApplicationDbContext l_First = ApplicationDbContext.Create())
            using (ApplicationDbContext l_Second = ApplicationDbContext.Create())
            {
                Assert.NotSame(l_First, l_Second);
                Assert.Equal(l_Expected, l_First.Database.Connection.ConnectionString);
                Assert.Equal(l_Expected, l_Second.Database.Connection.ConnectionString);
            }
        }

        [Fact]
        public async Task GenerateUserIdentityAsyncCarriesTheUserInTheSchemeAsked()
        {
            ApplicationUser l_User = new ApplicationUser { Id = "u-17", UserName = "operator", SecurityStamp = "stamp-1" };

            ClaimsIdentity l_Identity = await l_User.GenerateUserIdentityAsync(new UserManager<ApplicationUser>(), "Bearer");

            Assert.Equal("Bearer", l_Identity.AuthenticationType);
            // ClaimsIdentity reports IsAuthenticated as true because its authentication type,
            // "Bearer", is not empty.
            Assert.True(l_Identity.IsAuthenticated);
            Assert.Equal("u-17", l_Identity.FindFirst(ClaimTypes.NameIdentifier).Value);
            Assert.Equal("operator", l_Identity.Name);
            Assert.Equal("stamp-1", l_Identity.FindFirst(UserManager<ApplicationUser>.SecurityStampClaimType).Value);
        }

        [Fact]
        public void ModelsKeepTheirWireKeys()
        {
            User l_User = new User { sts = "1", userDevices = new List<DeviceNo> { new DeviceNo { sensorId = "7", logitude = "77.5" } } };
            JObject l_UserJson = JObject.Parse(JsonConvert.SerializeObject(l_User));
            Assert.Equal("77.5", (string)l_UserJson["userDevices"][0]["logitude"]);
            Assert.Equal("7", (string)l_UserJson["userDevices"][0]["sensorId"]);

            TypeResp l_Types = new TypeResp
            {
                SensorTypes = new List<DeviceTypes> { new DeviceTypes { TypeId = "1", TypeName = "Temperature" } },
                HubCategory = new List<HubTypes> { new HubTypes { TypeId = "2", TypeName = "Gateway" } },
                sts = "1"
            };
            // The exact string pins both the property order and, under default settings, the null
            // msg being written as "msg":null rather than omitted.
            Assert.Equal(
                "{\"SensorTypes\":[{\"TypeId\":\"1\",\"TypeName\":\"Temperature\"}],\"HubCategory\":[{\"TypeId\":\"2\",\"TypeName\":\"Gateway\"}],\"sts\":\"1\",\"msg\":null}",
                JsonConvert.SerializeObject(l_Types));

            DeviceDetails l_Request = JsonConvert.DeserializeObject<DeviceDetails>("{\"DeviceName\":\"Pump\",\"ferquency\":\"15\",\"logitude\":\"77.5\"}");
            Assert.Equal("Pump", l_Request.DeviceName);
            Assert.Equal("15", l_Request.ferquency);
            Assert.Equal("77.5", l_Request.logitude);
        }
    }
}
