/*
 * Carries an Email address, a Subject and a Body, all plain strings.
 */
namespace BridaniaFamily.Microservice.Integration.Models.Notification
{
    public sealed class SendEmailRequest
    {
        public string Email { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
