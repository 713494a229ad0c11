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

        static AppStrings()
        {
            System.Reflection.Assembly assembly = typeof(AppStrings).Assembly;
            Title = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyTitleAttribute>(assembly).Title;
            Version = assembly.GetName().Version.ToString();
            Copyright = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyCopyrightAttribute>(assembly).Copyright;
            Description = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyDescriptionAttribute>(assembly).Description;
        }
    }
}
