/*
 * Declares the contracts of the licensing layer. ILicense is a record with customer details,
 * nullable dates and collections of products, identifiers and bundles. ILicenseStore loads, saves
 * and holds licenses and carries a signature scheme. ILicenseContext maps types to string values,
 * can point to a parent context and also answers service requests. Resolvers return a license for
 * a type and instance. Publisher, listener and notifier interfaces carry events between the parts.
 */
namespace Babel.Licensing
{
    internal interface ILicensePayload
    {
        bool IsActive { get; }
        bool IsTrial { get; }
        byte[] Payload { get; set; }
    }

    internal interface IStatusNotifier
    {
        event System.EventHandler<aj> StatusChanged;
    }

    internal interface IRefreshNotifier
    {
        event System.EventHandler<ak> Refreshed;
    }

    internal interface ILicenseDetails
    {
        bool IsRegistered { get; }
        string Edition { get; }
        bool IsEvaluation { get; }
        int DaysRemaining { get; }
        string Owner { get; }
        string Company { get; }
        string Email { get; }
        bool IsExpired { get; }
        /// <summary>
        /// Describe receives the caller's ILicenseContext, so an implementation can build its text
        /// from that context rather than from the license alone.
        /// </summary>
        string Describe(ILicenseContext context);
    }

    internal interface ILicenseSourceProvider
    {
        ILicenseStore GetSource();
    }

    internal interface ILicenseStore
    {
        void Save(System.IO.Stream stream);
        void Load(System.IO.Stream stream);
        void Add(ILicense license);
        bool Contains(ILicense license);
        System.Collections.Generic.IEnumerable<ILicense> GetAll();
        /// <summary>
        /// Signer can be both read and written, so the ISignatureScheme held by a store can be
        /// replaced after the store exists.
        /// </summary>
        ISignatureScheme Signer { get; set; }
        void Reset();
        bool IsValid();
    }

    /// <summary>
    /// Because this extends ILicenseServiceProvider, every context also answers GetService. The
    /// settable Parent lets contexts be linked into a chain.
    /// </summary>
    internal interface ILicenseContext : ILicenseServiceProvider
    {
        string ProductName { get; }
        ILicenseContext Parent { get; set; }
        bl Settings { get; set; }
        /// <summary>
        /// Values are keyed by System.Type and stored as strings, so callers must format and parse
        /// any other data themselves.
        /// </summary>
        string GetValue(System.Type type);
        void SetValue(System.Type type, string value);
    }

    internal interface ILicenseResolver
    {
        ILicense GetLicense(ILicenseContext context, System.Type type, object instance);
    }

    internal interface ILicenseFeatures
    {
        System.Collections.Generic.IEnumerable<string> FeatureNames { get; }
        System.Collections.Generic.IEnumerable<string> ModuleNames { get; }
    }

    internal interface IEventListener
    {
        /// <summary>
        /// The publisher is passed in as sender, so one listener subscribed to several publishers
        /// can tell which one raised the event. Extra data travels in the params array.
        /// </summary>
        void HandleEvent(IEventPublisher sender, params object[] args);
    }

    internal interface IEventPublisher
    {
        void Subscribe(IEventListener listener);
        void Unsubscribe(IEventListener listener);
        void Raise(params object[] args);
    }

    internal interface IStringStore
    {
        string GetString(string key);
        void SetString(string value);
    }

    internal interface ILicenseLookup
    {
        ed Find(string name);
    }

    internal interface ILicenseVerifierLookup
    {
        ISignatureScheme GetVerifier(string name);
    }

    /// <summary>
    /// A registry answers all four name-based lookups: Find, GetVerifier, LookupProduct and
    /// LookupLicense.
    /// </summary>
    internal interface ILicenseRegistry : ILicenseVerifierLookup, ILicenseLookup
    {
        gj LookupProduct(string name);
        gk LookupLicense(string name);
    }

    internal interface IActivatable
    {
        bool IsActivated { get; set; }
    }

    internal interface ISignatureScheme
    {
        string SchemeName { get; }
        byte[] Sign(byte[] data);
        /// <summary>
        /// The signature is passed separately from the data, so Verify checks a pair produced
        /// earlier by Sign under the same scheme.
        /// </summary>
        bool Verify(byte[] data, byte[] signature);
    }

    internal interface IStreamWriter
    {
        /// <summary>
        /// leaveOpen tells the writer whether the stream should stay open for the caller once
        /// writing ends.
        /// </summary>
        void WriteTo(System.IO.Stream stream, bool leaveOpen);
    }

    internal interface ILicenseData
    {
        string ProductId { get; }
        string ProductName { get; }
        string Version { get; }
        string Publisher { get; }
        /// <summary>
        /// Issue and expiry times are exposed as long tick counts rather than as DateTime values.
        /// </summary>
        long IssuedTicks { get; }
        long ExpiresTicks { get; }
        int MaxUsers { get; }
        int MaxMachines { get; }
        string Hardware { get; }
        string Domain { get; }
        string ContactName { get; }
        string ContactEmail { get; }
        string[] Features { get; }
        string[] Modules { get; }
        string[] Addons { get; }
        string Notes { get; }
        string Signature { get; }
        System.Collections.Generic.IDictionary<string, object> Metadata { get; }
    }

    internal interface ILicenseServiceProvider
    {
        object GetService(System.Type serviceType);
    }

    internal interface IExpiryMonitor
    {
        event System.EventHandler<ct> Expired;
        event System.EventHandler<cp> Warned;
        bool Validate(dv license);
    }

    internal interface ILicenseEncoder
    {
        string Encode(byte[] data);
        byte[] Decode(string text);
        /// <summary>
        /// IsValidSymbol tests a single character, so text can be checked against the encoder's
        /// alphabet before it is passed to Decode.
        /// </summary>
        bool IsValidSymbol(char symbol);
    }

    internal interface ILicense
    {
        string CustomerName { get; set; }
        string CustomerEmail { get; set; }
        string LicenseKey { get; }
        /// <summary>
        /// A null date means that date has no value. It does not stand for a default point in time.
        /// </summary>
        System.Nullable<System.DateTime> IssueDate { get; set; }
        System.Nullable<System.DateTime> ExpiryDate { get; set; }
        System.Nullable<System.DateTime> LastCheckDate { get; set; }
        gr Terms { get; set; }
        gv Options { get; set; }
        /// <summary>
        /// The collection properties are get-only. Callers change their contents through
        /// ICollection Add and Remove and never replace the collections themselves.
        /// </summary>
        System.Collections.Generic.ICollection<string> Tags { get; }
        System.Collections.Generic.ICollection<string> Aliases { get; }
        System.Collections.Generic.ICollection<gj> Products { get; }
        System.Collections.Generic.ICollection<gk> Identifiers { get; }
        System.Collections.Generic.ICollection<ed> Bundles { get; }
    }

    internal interface IInstanceRegistrar
    {
        void Register(object instance);
        void Unregister(object instance);
    }
}
