namespace Bridania.Revit.Dto
{
    public sealed class PluginEnvironmentDto
    {
        /// <summary>
        /// All three values are free text, and nothing here parses or compares them.
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Revit Version
        /// </summary> 
        public string RevitVersion { get; set; }
        /// <summary>
        /// Operating System
        /// </summary> 
        public string OS { get; set; }
    }
}
