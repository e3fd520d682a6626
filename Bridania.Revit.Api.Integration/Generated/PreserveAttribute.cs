namespace Bridania.Revit.Api.IntegrationRefitInternalGenerated
{
    /// <summary>Marks the generated Refit classes and members that a linker must keep.</summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Property | global::System.AttributeTargets.Interface)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        public bool AllMembers { get; set; }

        public bool Conditional { get; set; }
    }
}
