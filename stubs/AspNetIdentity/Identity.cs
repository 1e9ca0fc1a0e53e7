// Stand-in for ASP.NET Identity 2 (Microsoft.AspNet.Identity and
// Microsoft.AspNet.Identity.EntityFramework), which no package registry here serves. It holds only
// the members that src/ calls.
using System.Data.Entity;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    /// <summary>
    /// A user account: its key, sign-in name and the stamp that changes with its credentials.
    /// </summary>
    public class IdentityUser
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string SecurityStamp { get; set; }
    }

    /// <summary>
    /// Entity Framework 6 context for the identity tables of TUser.
    /// </summary>
    public class IdentityDbContext<TUser> : DbContext where TUser : IdentityUser
    {
        /// <summary>
        /// nameOrConnectionString goes to DbContext as it is. This stand-in has no older table
        /// layout to check, so throwIfV1Schema changes nothing.
        /// </summary>
        public IdentityDbContext(string nameOrConnectionString, bool throwIfV1Schema)
            : base(nameOrConnectionString)
        {
        }
    }
}

namespace Microsoft.AspNet.Identity
{
    using Microsoft.AspNet.Identity.EntityFramework;

    /// <summary>
    /// Builds the claims identity that a sign-in issues for a user.
    /// </summary>
    public class UserManager<TUser> where TUser : IdentityUser
    {
        /// <summary>
        /// Claim type that carries the user's security stamp.
        /// </summary>
        public const string SecurityStampClaimType = "AspNet.Identity.SecurityStamp";

        /// <summary>
        /// An identity of the given authentication type with the user's id, name and security stamp.
        /// </summary>
        public Task<ClaimsIdentity> CreateIdentityAsync(TUser user, string authenticationType)
        {
            ClaimsIdentity l_Identity = new ClaimsIdentity(authenticationType, ClaimTypes.Name, ClaimTypes.Role);
            l_Identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, user.Id));
            l_Identity.AddClaim(new Claim(ClaimTypes.Name, user.UserName));
            l_Identity.AddClaim(new Claim(SecurityStampClaimType, user.SecurityStamp));
            return Task.FromResult(l_Identity);
        }
    }
}
