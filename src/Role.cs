/*
 * Role request and response shapes, all strings: Role pairs a role ID with the logged-in user,
 * RoleInsert carries role details and feature IDs, and RoleResponse returns status and message
 * with role fields.
 */
namespace IoTAPI.Models
{
    public class Role
    {
        public string roleId { get; set; }
        public string loginUserID { get; set; }
    }

    public class RoleInsert
    {
        public string RoleId { get; set; }
        public string RoleName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// FeatureId and FeatureIds are separate strings, and nothing here relates the singular one
        /// to the plural.
        /// </summary>
        public string FeatureId { get; set; }
        public string FeatureIds { get; set; }
        public string defaultFeatureId { get; set; }
        public string roleTag { get; set; }
        public string loginUserID { get; set; }
        public string savemode { get; set; }
        public string control { get; set; }
        public string maitenance { get; set; }
    }

    public class RoleResponse
    {
        public string sts { get; set; }
        public string msg { get; set; }
        public string roleId { get; set; }
        public string roleName { get; set; }
        public string description { get; set; }
        public string hasPermission { get; set; }
        public string roleTag { get; set; }
    }
}
