namespace SwPlcVersion
{
    /// <summary>
    /// The fields are static readonly, so they can only be assigned in a static constructor and
    /// stay fixed for the process.
    /// </summary>
    internal static class AppStrings
    {
        public static readonly string Title;
        public static readonly string Version;
        public static readonly string Copyright;
        public static readonly string Description;
    }
}
