/*
 * Each test installs a TestContext as LicenseManager's current context. That context's saved key
 * and service lookup feed the LicenseAdapter named on Licensed, and the service it serves is a
 * TestStore that acts as its own license source and holds two licenses. Check swaps the context in
 * and restores the previous one afterwards, so the global setting does not leak between tests. The
 * theory turns off one condition at a time and expects refusal, and the last test calls
 * DefaultLicenseResolver directly with the same context.
 */
namespace SwPlcVersion.Tests
{
    public class LicenseResolutionTests
    {
        [Xunit.Fact]
        public void LicenseManagerGetsTheLicenseThatTheContextHolds()
        {
            System.ComponentModel.License license;
            // Passing null as the expiry gives the KEY license no expiry date, and the test
            // expects that license to pass.
            Xunit.Assert.True(Check(Context("KEY", true, null, true), out license));
            Xunit.Assert.Equal("KEY", license.LicenseKey);
        }

        /// <summary>
        /// Each row breaks one condition: a license that expired a day ago, a key that matches no
        /// stored key exactly because the store holds OTHER-KEY, a store that reports itself
        /// invalid, no saved key, and no provider service.
        /// </summary>
        [Xunit.Theory]
        [Xunit.InlineData("KEY", true, -1, true)]
        [Xunit.InlineData("OTHER", true, 1, true)]
        [Xunit.InlineData("KEY", false, 1, true)]
        [Xunit.InlineData(null, true, 1, true)]
        [Xunit.InlineData("KEY", true, 1, false)]
        public void LicenseManagerRefusesWithoutAValidLicenseForTheKey(string key, bool valid, int expiryDays, bool withProvider)
        {
            System.ComponentModel.License license;
            Xunit.Assert.False(Check(Context(key, valid, System.DateTime.Now.AddDays(expiryDays), withProvider), out license));
            // On refusal the out license is expected to be null rather than a partial result.
            Xunit.Assert.Null(license);
        }

        [Xunit.Fact]
        public void DefaultLicenseResolverFindsTheLicenseThroughAContext()
        {
            TestContext context = Context("KEY", true, System.DateTime.Now.AddDays(1), true);
            Babel.Licensing.ILicense found = new Babel.Licensing.DefaultLicenseResolver().GetLicense(context, typeof(Licensed), null);
            // Index 1 is the KEY license, while OTHER-KEY sits first at index 0, so the resolver
            // must pass over it and return the very same instance.
            Xunit.Assert.Same(context.Provider.Licenses[1], found);
        }

        private static TestContext Context(string key, bool valid, System.Nullable<System.DateTime> expiry, bool withProvider)
        {
            TestStore store = new TestStore { Valid = valid };
            store.Licenses.Add(new TestLicense { LicenseKey = "OTHER-KEY" });
            store.Licenses.Add(new TestLicense { LicenseKey = "KEY", ExpiryDate = expiry });
            return new TestContext { Key = key, Provider = withProvider ? store : null };
        }

        private static bool Check(TestContext context, out System.ComponentModel.License license)
        {
            System.ComponentModel.LicenseContext previous = System.ComponentModel.LicenseManager.CurrentContext;
            System.ComponentModel.LicenseManager.CurrentContext = context;
            try
            {
                // Null is passed as the instance, and LicenseManager takes the provider from the
                // LicenseProvider attribute on Licensed.
                return System.ComponentModel.LicenseManager.IsValid(typeof(Licensed), null, out license);
            }
            finally
            {
                // The restore sits in finally, so a failing or throwing check still leaves the
                // previous context in place.
                System.ComponentModel.LicenseManager.CurrentContext = previous;
            }
        }
    }

    [System.ComponentModel.LicenseProvider(typeof(Babel.Licensing.LicenseAdapter))]
    internal class Licensed
    {
    }

    internal sealed class TestContext : System.ComponentModel.LicenseContext, Babel.Licensing.ILicenseContext
    {
        public string Key { get; set; }
        public TestStore Provider { get; set; }
        public string ProductName { get; set; }
        public Babel.Licensing.ILicenseContext Parent { get; set; }
        public Babel.Licensing.bl Settings { get; set; }

        public override string GetSavedLicenseKey(System.Type type, System.Reflection.Assembly resourceAssembly)
        {
            return this.Key;
        }

        public override object GetService(System.Type type)
        {
            // Only ILicenseSourceProvider is served; when Provider is null this returns null,
            // which the no-provider row depends on.
            return type == typeof(Babel.Licensing.ILicenseSourceProvider) ? this.Provider : null;
        }

        /// <summary>
        /// GetValue and SetValue share Key with GetSavedLicenseKey, so a value set here is what
        /// later lookups of the saved key return.
        /// </summary>
        public string GetValue(System.Type type)
        {
            return this.Key;
        }

        public void SetValue(System.Type type, string value)
        {
            this.Key = value;
        }
    }

    /// <summary>
    /// The store serves both as the provider and as the store that provider returns. Only IsValid
    /// and GetAll work, and the rest throw NotSupportedException, so the tests fail if resolution
    /// saves, loads, adds, checks or resets.
    /// </summary>
    internal sealed class TestStore : Babel.Licensing.ILicenseStore, Babel.Licensing.ILicenseSourceProvider
    {
        public bool Valid { get; set; }
        public System.Collections.Generic.List<Babel.Licensing.ILicense> Licenses { get; } = new System.Collections.Generic.List<Babel.Licensing.ILicense>();
        public Babel.Licensing.ISignatureScheme Signer { get; set; }

        public Babel.Licensing.ILicenseStore GetSource()
        {
            return this;
        }

        public bool IsValid()
        {
            return this.Valid;
        }

        public System.Collections.Generic.IEnumerable<Babel.Licensing.ILicense> GetAll()
        {
            return this.Licenses;
        }

        public void Save(System.IO.Stream stream)
        {
            throw new System.NotSupportedException();
        }

        public void Load(System.IO.Stream stream)
        {
            throw new System.NotSupportedException();
        }

        public void Add(Babel.Licensing.ILicense license)
        {
            throw new System.NotSupportedException();
        }

        public bool Contains(Babel.Licensing.ILicense license)
        {
            throw new System.NotSupportedException();
        }

        public void Reset()
        {
            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// Only LicenseKey and ExpiryDate are ever set here; the getter-only collections have no
    /// initializer and stay null.
    /// </summary>
    internal sealed class TestLicense : Babel.Licensing.ILicense
    {
        public string LicenseKey { get; set; }
        public System.Nullable<System.DateTime> ExpiryDate { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public System.Nullable<System.DateTime> IssueDate { get; set; }
        public System.Nullable<System.DateTime> LastCheckDate { get; set; }
        public Babel.Licensing.gr Terms { get; set; }
        public Babel.Licensing.gv Options { get; set; }
        public System.Collections.Generic.ICollection<string> Tags { get; }
        public System.Collections.Generic.ICollection<string> Aliases { get; }
        public System.Collections.Generic.ICollection<Babel.Licensing.gj> Products { get; }
        public System.Collections.Generic.ICollection<Babel.Licensing.gk> Identifiers { get; }
        public System.Collections.Generic.ICollection<Babel.Licensing.ed> Bundles { get; }
    }
}
