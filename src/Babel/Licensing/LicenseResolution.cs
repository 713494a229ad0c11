/*
 * Resolves a license for a type by reading the context's saved key, fetching a store through the
 * context's ILicenseSourceProvider service, and returning the first unexpired license with that
 * key. The resolver holds no state, so DefaultLicenseResolver and LicenseAdapter each create one
 * and delegate to it. LicenseAdapter also serves the framework's license API: it wraps the
 * framework context in an ILicenseContext, resolves the license, and returns it as an ed.
 */
namespace Babel.Licensing
{
    /// <summary>
    /// Finds the license that a context holds for a type: the one in the context's store whose key
    /// is the context's key for that type and that has not expired.
    /// </summary>
    internal class gg
    {
        public ILicense GetLicense(ILicenseContext context, System.Type type, object instance)
        {
            // The key comes from the context, so the same type can resolve differently under
            // different contexts.
            string key = context.GetValue(type);
            ILicenseSourceProvider provider = context.GetService(typeof(ILicenseSourceProvider)) as ILicenseSourceProvider;
            // An empty key or a missing provider ends resolution before the store is read.
            if (string.IsNullOrEmpty(key) || provider == null)
            {
                return null;
            }
            ILicenseStore store = provider.GetSource();
            // An invalid store yields no license even if it holds a matching key.
            if (!store.IsValid())
            {
                return null;
            }
            foreach (ILicense license in store.GetAll())
            {
                // The first match in GetAll order wins, so later duplicates of a key are never
                // returned. No expiry date means the license never expires. The test against local
                // time is inclusive, so an expiry set at midnight still matches at that instant
                // and fails once it has passed.
                if (license.LicenseKey == key && (!license.ExpiryDate.HasValue || license.ExpiryDate.Value >= System.DateTime.Now))
                {
                    return license;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The framework license of a resolved license.
    /// </summary>
    internal class ed : System.ComponentModel.License
    {
        private readonly string licenseKey;

        public ed(ILicense license)
        {
            // Only the key is kept; nothing else from the license reaches the framework.
            this.licenseKey = license.LicenseKey;
        }

        public override string LicenseKey
        {
            get
            {
                return this.licenseKey;
            }
        }

        /// <summary>
        /// Nothing is held, so there is nothing to release.
        /// </summary>
        public override void Dispose()
        {
        }
    }

    internal partial class DefaultLicenseResolver
    {
        public DefaultLicenseResolver()
        {
            // gg has no fields, so a private instance per object behaves the same as a shared one.
            this.resolver = new gg();
        }

        public ILicense GetLicense(ILicenseContext context, System.Type type, object instance)
        {
            return this.resolver.GetLicense(context, type, instance);
        }
    }

    internal partial class LicenseAdapter
    {
        public LicenseAdapter()
        {
            this.resolver = new gg();
        }

        public override ILicense GetLicense(ILicenseContext context, System.Type type, object instance)
        {
            return this.resolver.GetLicense(context, type, instance);
        }

        /// <summary>
        /// Returns null when nothing matches, whatever allowExceptions is; otherwise the key
        /// travels inside an ed.
        /// </summary>
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            ILicense license = this.GetLicense(new FrameworkContext(context, type), type, instance);
            return license == null ? null : new ed(license);
        }

        /// <summary>
        /// Lets the framework's license context serve as an ILicenseContext.
        /// </summary>
        private sealed class FrameworkContext : ILicenseContext
        {
            private readonly System.ComponentModel.LicenseContext context;
            private readonly System.Type licensedType;

            public FrameworkContext(System.ComponentModel.LicenseContext context, System.Type licensedType)
            {
                this.context = context;
                this.licensedType = licensedType;
            }

            public string ProductName
            {
                get
                {
                    // The product name is the licensed type's assembly simple name, not a
                    // configured value.
                    return this.licensedType.Assembly.GetName().Name;
                }
            }

            public ILicenseContext Parent { get; set; }

            public bl Settings { get; set; }

            public string GetValue(System.Type type)
            {
                // Passing null as the resource assembly leaves the lookup to the framework
                // context's default.
                return this.context.GetSavedLicenseKey(type, null);
            }

            public void SetValue(System.Type type, string value)
            {
                this.context.SetSavedLicenseKey(type, value);
            }

            public object GetService(System.Type serviceType)
            {
                // The ILicenseSourceProvider that gg asks for is fetched here, so a framework
                // context without that service makes every lookup return null.
                return this.context.GetService(serviceType);
            }
        }
    }
}
