/*
 * Entity Framework context behind ASP.NET Identity's ApplicationUser store, bound to
 * "DefaultConnection"; Create returns a new context on each call, which the caller then owns.
 */
using Microsoft.AspNet.Identity.EntityFramework;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace IoTAPI.Models
{
    public class ApplicationDbContext : IdentityDbContext<ApplicationUser>
    {
        /// <summary>
        /// Passing throwIfV1Schema: false means Identity does not throw when the database still has
        /// its version 1 schema.
        /// </summary>
        public ApplicationDbContext()
            : base("DefaultConnection", throwIfV1Schema: false)
        {
        }

        public static ApplicationDbContext Create()
        {
            return new ApplicationDbContext();
        }


        
    }
}
