/*
 * Holds one element's assembly data: its ids, size, location, article and material details,
 * connections keyed by connected id, and cutting and connection counts. It can be cloned.
 */
using System.Numerics;

namespace Bridania.Revit.AddIn.V5.Models
{
    public sealed class AssemblyAction : ICloneable
    {
        public string UniqueId { get; set; }
        public string ParentUniqueId { get; set; }
        public Dictionary<string, Connection> ConnectedUniqueIdsAndSize { get; set; }
        public string Size { get; set; }
        public Vector3 LocationXYZ { get; set; }
        public string GLN { get; set; }
        public string ArticleNumber { get; set; }
        public List<string> Sizes { get; set; }
        public string MaterialValueCode { get; set; }
        public string FamilyCategory { get; set; }
        public string ActualFamilyCategory { get; set; }
        public int CuttingCount { get; set; }
        public int ConnectionCount { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Value members such as LocationXYZ and the counts
        /// are copied. The Connection dictionary and Sizes list stay shared with the original, so a
        /// change made through either copy shows in both.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
