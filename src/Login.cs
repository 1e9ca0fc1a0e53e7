/*
 * Shapes for token requests and replies and for a settings lookup: tokenDetails goes in,
 * tokenResponse or AccessToken comes out, and checkDetails wraps one check record with a status.
 */
namespace IoTAPI.Models
{
    public class Login
    {

    }
    public class tokenDetails
    {
        public string userID { get; set; }
        public string password { get; set; }
    }
    public class tokenResponse
    {
        public string sts { get; set; }
        public string AccessToken { get; set; }
        /// <summary>
        /// AccessExpire is a plain string, so its format is whatever the producer writes.
        /// </summary>
        public string AccessExpire { get; set; }
    }
    public class AccessToken
    {
        public string access_token { get; set; }
    }

    public class check
    {
        public string TopLogo { get; set; }
        public string BottomLogo { get; set; }
        public string MailId { get; set; }
        public string PhoneNo { get; set; }
        public string hasHTTPs { get; set; }
        public string headerColor { get; set; }
        public string headerIconColor { get; set; }
    }
    public class checkDetails
    {
        public string sts { get; set; }
        public check details { get; set; }
    }
}
