/*
 * Declares partial, abstract and static licensing classes. LicenseProviderBase derives from
 * System.ComponentModel.LicenseProvider and also implements ILicenseResolver through an abstract,
 * context-based GetLicense. LicenseAdapter builds on that base.
 */
namespace Babel.Licensing
{
    internal partial class LicenseAdapter : LicenseProviderBase
    {
        private gg resolver;
    }

    internal static class LicenseEvents
    {
        private static System.Action<dk> primaryCallback;
        private static System.Action<du> secondaryCallback;
    }

    internal static class LicenseCatalog
    {
        private static ev catalog;
    }

    internal sealed partial class LicenseEncoder : ILicenseEncoder
    {
        private static readonly uint[] table;
    }

    internal abstract class LicenseFactoryBase
    {
        public abstract ed CreateLicense(string key, System.Type type, object instance);
    }

    internal abstract class LicenseProviderBase : System.ComponentModel.LicenseProvider, ILicenseResolver
    {
        /// <summary>
        /// A concrete subclass such as LicenseAdapter must implement this method and also
        /// LicenseProvider's own abstract GetLicense, whose signature differs.
        /// </summary>
        public abstract ILicense GetLicense(ILicenseContext context, System.Type type, object instance);
    }

    internal partial class DefaultLicenseResolver : ILicenseResolver
    {
        private gg resolver;
    }
}
