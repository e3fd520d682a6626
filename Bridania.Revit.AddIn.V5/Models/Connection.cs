/*
 * Describes one connector: its size, position, whether it is connected, and whether the connection
 * is broken.
 */
using System.Numerics;

namespace Bridania.Revit.AddIn.V5.Models
{
    public sealed class Connection
    {
        public string Size { get; set; }

        public Vector3 LocationXYZ { get; set; }

        public bool IsConnected { get; set; }

        public bool IsBrokenConnection { get; set; }
    }
}
