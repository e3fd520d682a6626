/*
 * Shared literal values: separators, unit-of-measure spellings, status codes, feature codes, claim
 * names, file extensions and supplier names, grouped by topic into nested static classes. Every
 * member is const except FamilyCategories, a static readonly HashSet exposed as IEnumerable.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public static class Constants
    {
        public const char Space = ' ';

        public const char Slash = '/';

        /// <summary>
        /// A plain lowercase x character, not the Unicode multiplication sign.
        /// </summary>
        public const char Multiplication = 'x';

        /// <summary>
        /// Unlike the char separators above, Dot and MinusOne are strings.
        /// </summary>
        public const string Dot = ".";

        public const string MinusOne = "-1";

        /// <summary>
        /// Has the same value as Product2baStatusCode.Expired; the two are separate constants, so
        /// changing one leaves the other as it is.
        /// </summary>
        public const string NotAvailable2baStatusCode = "130";

        public const string Connector = "connector";

        public const string Fittings = "Fittings";

        public const int MaxPageSize = 50000;

        public const int MaxUniqueId = 5000;

        /// <summary>
        /// Singular and plural spellings of pieces and units are separate constants, so matching a
        /// unit needs both forms.
        /// </summary>
        public const string UomInPcs = "pcs";

        public const string UomInPc = "pc";

        public const string UomInMeter = "m";

        public const string UomInUnits = "units";

        public const string UomInUnit = "unit";

        public const string UomInMilliMeter = "mm";

        public const string MaterialFeatureNamePrefix = "Material";

        public const string ConnectionFeatureNamePrefix = "Connection";

        public const string OuterPipeDiameterFeatureNamePrefix = "OuterPipeDiameter";

        /// <summary>
        /// The default string comparer makes membership exact and case-sensitive: "Pipes" is found,
        /// "pipes" is not.
        /// </summary>
        public static readonly IEnumerable<string> FamilyCategories = new HashSet<string> { "Pipes", "Ducts", "Flex Ducts", "Flex Pipes", "Pipe Insulations", "Duct Insulations", "Cable Trays", "Conduits" };

        public static class AuthTypes
        {
            public const string Insite = "Insite";
        }

        /// <summary>
        /// Claim type strings that mix PascalCase names with lowercase ones such as
        /// preferred_username.
        /// </summary>
        public static class ClaimTypeNames
        {
            public const string UserName = "UserName";
            public const string DbUserId = "DbUserId";
            public const string Token = "Token";
            public const string PreferredUsername = "preferred_username";
            public const string UniqueName = "unique_name";
            public const string Name = "name";
            public const string Email = "email";
            public const string EmailAddress = "emailaddress";
            public const string IsSsoSignIn = "IsSsoSignIn";
        }

        /// <summary>
        /// Feature code strings: connection slots 1 to 3 each get a connection code, a material
        /// code and an outer diameter code, and material also has separate pipe and duct codes.
        /// </summary>
        public static class FeatureCodes
        {
            public const string Connection1 = "EF000321";
            public const string Connection2 = "EF000322";
            public const string Connection3 = "EF020065";
            public const string MaterialPipe = "EF002169";
            public const string MaterialDuct = "EF004827";
            public const string MaterialConnection1 = "EF025616";
            public const string MaterialConnection2 = "EF025617";
            public const string MaterialConnection3 = "EF010675";
            public const string OuterPipeDiameter = "EF006272";
            public const string OuterPipeDiameterConnection1 = "EF020122";
            public const string OuterPipeDiameterConnection2 = "EF020123";
            public const string OuterPipeDiameterConnection3 = "EF020124";
        }

        public static class FeatureTypes
        {
            public const string Alphanumeric = "Alphanumeric";
            public const string Numeric = "Numeric";
        }

        /// <summary>
        /// Extensions have no leading dot, and IfcLog has two parts.
        /// </summary>
        public static class FileExtensions
        {
            public const string Ifc = "ifc";
            public const string IfcLog = "ifc.log";
        }

        /// <summary>
        /// Status code strings, some with a letter suffix, so they cannot be parsed as integers.
        /// </summary>
        public static class Product2baStatusCode
        {
            public const string Available = "126";
            public const string New = "84E";
            public const string Discontinued = "94E";
            public const string Expired = "130";
            public const string Generated = "220";
            public const string Suspended = "175";
        }

        public static class Suppliers
        {
            public const string Prefab = "Prefab";
            public const string OtherParties = "Other parties";
            public const string Special = "Special";
            public const string Unknown = "Unknown";
            public const string Bridania = "Bridania";
            public const string Bravadex = "Bravadex";
        }
    }
}
