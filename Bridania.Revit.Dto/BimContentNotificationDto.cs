/*
 * Records a notification about a BIM content item raised from a project: the plugin and Revit
 * versions, the notification type and message, and the content's name, type, class code and class
 * version.
 */
namespace Bridania.Revit.Dto
{
    using System;

    public sealed class BimContentNotificationDto
    {
        public int Id { get; set; }

        /// <summary>
        /// The project is identified by Guid here, while BomProjectScanDto uses an int id and a
        /// string unique id.
        /// </summary>
        public Guid ProjectGuid { get; set; }

        public string PluginVersion { get; set; }

        public string RevitVersion { get; set; }

        public int BimContentId { get; set; }

        public NotificationType NotificationType { get; set; }

        public string Message { get; set; }

        public string ProductName { get; set; }

        public BimContentType BimContentType { get; set; }

        public string McCode { get; set; }

        /// <summary>
        /// McVersion is nullable, so a notification for content without a class version keeps null
        /// rather than 0.
        /// </summary>
        public int? McVersion { get; set; }

        public DateTime CreatedAt { get; set; }

        public string UserLabel { get; set; }
    }
}
