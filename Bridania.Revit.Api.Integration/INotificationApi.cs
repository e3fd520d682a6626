/*
 * Refit client that posts an email send request as an invitation and receives a string in reply.
 */
using System.Threading.Tasks;
using Refit;
using BridaniaFamily.Microservice.Integration.Models.Notification;

namespace Bridania.Revit.Api.Integration
{
    public interface INotificationApi
    {
        [Post("/api/notifications")]
        Task<string> SendInvitationAsync(SendEmailRequest sendEmailRequest);
    }
}
