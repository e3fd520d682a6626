/*
 * Describes a user's membership in a project: name, label, email, favourite and sign-on flags,
 * role type, and when the membership was created, last visited and last logged in.
 */
using System;

namespace Bridania.Revit.Dto
{
    public sealed class BomProjectUserDto
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public string UserLabel { get; set; }

        public string Email { get; set; }

        public bool IsFavourite { get; set; }

        public bool IsSSOUser { get; set; }

        public BomProjectUserType ProjectUserType { get; set; }

        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// VisitedAt and LastLogin are nullable, while CreatedAt always has a value.
        /// </summary>
        public DateTime? VisitedAt { get; set; }

        public DateTime? LastLogin { get; set; }
    }
}
