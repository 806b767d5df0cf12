/*
 * Holds the display strings for an about screen, grouped into five page classes. Each class pairs
 * read-only string properties with an Initialize method. Initialize fills every property through
 * private getters, and each getter passes a section key and the English text to
 * Localizer.Localize. Properties stay empty strings until Initialize runs, and they take whatever
 * the Localizer returns at that moment, so calling it again reads them afresh.
 */
using LocalizerDotNetAPI;

namespace JAWS.AboutUI.Localization
{
    /// <summary>
    /// Window-wide strings: the title, the two pieces of the product name, the OK label, help text
    /// and the content size. Width and height are looked up under their own keys, so a translation
    /// can supply a different size.
    /// </summary>
    public class Common
    {
        // Properties
        public string Title { get; private set; } = string.Empty;
        /// <summary>
        /// Inside this class the simple name JAWS resolves to this property before the namespace of
        /// the same name.
        /// </summary>
        public string JAWS { get; private set; } = string.Empty;
        public string JobAccessWithSpeech { get; private set; } = string.Empty;
        public string OK { get; private set; } = string.Empty;
        public string HelpText { get; private set; } = string.Empty;
        public string AboutContentWidth { get; private set; } = string.Empty;
        public string AboutContentHeight { get; private set; } = string.Empty;

        // Methods
        public void Initialize()
        {
            Title = GetTitle();
            JAWS = GetJAWS();
            JobAccessWithSpeech = GetJobAccessWithSpeech();
            OK = GetOK();
            HelpText = GetHelpText();
            AboutContentWidth = GetAboutContentWidth();
            AboutContentHeight = GetAboutContentHeight();
        }

        /// <summary>
        /// The title is looked up as one string of its own, separate from the product name returned
        /// by GetJAWS.
        /// </summary>
        private static string GetTitle()
        {
            return Localizer.Localize("JAWS.AboutUI.Common", "About JAWS");
        }

        private static string GetJAWS()
        {
            return Localizer.Localize("JAWS.AboutUI.Common", "JAWS");
        }

        private static string GetJobAccessWithSpeech()
        {
            return Localizer.Localize("JAWS.AboutUI.Common", "Job Access With Speech");
        }

        private static string GetOK()
        {
            return Localizer.Localize("JAWS.AboutUI.Common", "OK");
        }

        /// <summary>
        /// Joins two separately localized strings with one space, for example "JAWS" + " " + "Job
        /// Access With Speech", instead of looking up the whole phrase. The product name therefore
        /// always comes first, whatever the language.
        /// </summary>
        private static string GetHelpText()
        {
            string title = GetJAWS();
            string subTitle = GetJobAccessWithSpeech();
            return title + " " + subTitle;
        }

        /// <summary>
        /// Returns text, not a number: the default "450" has to be parsed by whoever uses it, and
        /// any translated value is returned unchanged.
        /// </summary>
        private static string GetAboutContentWidth()
        {
            return Localizer.Localize("JAWS.AboutUI.Common.Width", "450");
        }

        /// <summary>
        /// Same shape as the width, under the separate Height key with the same "450" default.
        /// </summary>
        private static string GetAboutContentHeight()
        {
            return Localizer.Localize("JAWS.AboutUI.Common.Height", "450");
        }
    }

    /// <summary>
    /// Labels for the product page, all under the Product key. The English text, including any
    /// trailing colon or space, is passed to Localize exactly as written.
    /// </summary>
    public class Product
    {
        // Properties
        public string Header { get; private set; } = string.Empty;
        public string ProductDetails { get; private set; } = string.Empty;
        public string Version { get; private set; } = string.Empty;
        public string ScriptRevision { get; private set; } = string.Empty;
        public string SerialNumber { get; private set; } = string.Empty;
        public string LockingCode { get; private set; } = string.Empty;
        public string SpecialUpdateCode { get; private set; } = string.Empty;
        public string CopyrightStart { get; private set; } = string.Empty;
        public string CopyrightEnd { get; private set; } = string.Empty;
        public string MDRStart { get; private set; } = string.Empty;
        public string ViewAcknowledgements { get; private set; } = string.Empty;

        // Methods
        public void Initialize()
        {
            Header = GetHeader();
            ProductDetails = GetProductDetails();
            Version = GetVersion();
            ScriptRevision = GetScriptRevision();
            SerialNumber = GetSerialNumber();
            LockingCode = GetLockingCode();
            SpecialUpdateCode = GetSpecialUpdateCode();
            CopyrightStart = GetCopyrightStart();
            CopyrightEnd = GetCopyrightEnd();
            MDRStart = GetMDRStart();
            ViewAcknowledgements = GetViewAcknowledgements();
        }

        /// <summary>
        /// Every page class has its own private GetHeader; they do not clash, and this one uses the
        /// Product key.
        /// </summary>
        private static string GetHeader()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "Product");
        }

        private static string GetProductDetails()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "Product Details");
        }

        /// <summary>
        /// The label text carries its own colon; the value it labels is not part of this class.
        /// </summary>
        private static string GetVersion()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "Version:");
        }

        private static string GetScriptRevision()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "Script Revision:");
        }

        private static string GetSerialNumber()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "Serial Number:");
        }

        private static string GetLockingCode()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "Locking Code:");
        }

        private static string GetSpecialUpdateCode()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "Special Update Code");
        }

        private static string GetCopyrightStart()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "© ");
        }

        private static string GetCopyrightEnd()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", " NordaVo, Inc. ®");
        }

        private static string GetMDRStart()
        {
            // Ends in "# " with a trailing space, so it is a prefix rather than a complete label.
            return Localizer.Localize("JAWS.AboutUI.Product", "EU MDR UDI - DI # ");
        }

        /// <summary>
        /// This text names an action rather than a field, so unlike the field labels it has no
        /// colon.
        /// </summary>
        private static string GetViewAcknowledgements()
        {
            return Localizer.Localize("JAWS.AboutUI.Product", "View Acknowledgements");
        }        
    }

    /// <summary>
    /// Labels for the license page, all under the License key. The label for the license itself is
    /// named LicenseLabel because C# does not allow a member to share its enclosing class's name.
    /// </summary>
    public class License
    {
        // Properties
        public string Header { get; private set; } = string.Empty;
        public string LicenseDetails { get; private set; } = string.Empty;
        public string LicenseLabel { get; private set; } = string.Empty;
        public string Edition { get; private set; } = string.Empty;
        public string Expiration { get; private set; } = string.Empty;
        public string RemoteAccess { get; private set; } = string.Empty;
        public string TandemDirect { get; private set; } = string.Empty;
        public string Authorization { get; private set; } = string.Empty;
        public string IssuedBy { get; private set; } = string.Empty;
        public string ManageLicense { get; private set; } = string.Empty;
        public string AutoRenewsOn { get; private set; } = string.Empty;
        public string MaintenanceAgreementExpiration { get; private set; } = string.Empty;
        public string NextBillingDate { get; private set; } = string.Empty;
        public string MinutesRemaining { get; private set; } = string.Empty;
        public string UpgradesRemaining { get; private set; } = string.Empty;
        public string LicensedTo { get; private set; } = string.Empty;
        public string TestDrivers { get; private set; } = string.Empty;
        public string SpecialBrailleDriver { get; private set; } = string.Empty;

        // Methods
        public void Initialize()
        {
            Header = GetHeader();
            LicenseDetails = GetLicenseDetails();
            LicenseLabel = GetLicense();
            Edition = GetEdition();
            Expiration = GetExpiration();
            RemoteAccess = GetRemoteAccess();
            TandemDirect = GetTandemDirect();
            Authorization = GetAuthorization();
            IssuedBy = GetIssuedBy();
            ManageLicense = GetManageLicense();
            AutoRenewsOn = GetAutoRenewsOn();
            MaintenanceAgreementExpiration = GetMaintenanceAgreementExpiration();
            NextBillingDate = GetNextBillingDate();
            MinutesRemaining = GetMinutesRemaining();
            UpgradesRemaining = GetUpgradesRemaining();
            LicensedTo = GetLicensedTo();
            TestDrivers = GetTestDrivers();            
            SpecialBrailleDriver = GetSpecialBrailleDriver();
        }

        private static string GetHeader()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "License");
        }

        private static string GetLicenseDetails()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "License Details");
        }

        private static string GetLicense()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "License:");
        }

        private static string GetEdition()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Edition:");
        }

        private static string GetExpiration()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Expiration:");
        }

        private static string GetRemoteAccess()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Remote Access:");
        }

        private static string GetTandemDirect()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Tandem Direct:");
        }

        private static string GetAuthorization()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Authorization:");
        }

        private static string GetIssuedBy()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Issued By:");
        }

        private static string GetManageLicense()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Manage License");
        }

        private static string GetAutoRenewsOn()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Auto Renews On:");
        }
        private static string GetMaintenanceAgreementExpiration()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Maintenance Agreement Expiration:");
        }

        private static string GetNextBillingDate()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Next Billing Date:");
        }

        private static string GetMinutesRemaining()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Minutes Remaining:");
        }

        private static string GetUpgradesRemaining()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Upgrades Remaining:");
        }

        private static string GetLicensedTo()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Licensed To:");
        }

        private static string GetTestDrivers()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Test Drivers:");
        }
        
        private static string GetSpecialBrailleDriver()
        {
            return Localizer.Localize("JAWS.AboutUI.License", "Special Braille Driver:");
        }
    }

    /// <summary>
    /// Labels for the account page under the Account key, including a sign-in prompt and the Sign
    /// In action text.
    /// </summary>
    public class Account
    {
        // Properties
        public string Header { get; private set; } = string.Empty;
        public string AccountDetails { get; private set; } = string.Empty;
        public string AccountName { get; private set; } = string.Empty;
        public string AccountEmail { get; private set; } = string.Empty;
        public string ManageAccount { get; private set; } = string.Empty;
        public string SignInForDetails { get; private set; } = string.Empty;
        public string SignIn { get; private set; } = string.Empty;
        public string CloudSync { get; private set; } = string.Empty;

        // Methods
        public void Initialize()
        {
            Header = GetHeader();
            AccountDetails = GetAccountDetails();
            AccountName = GetAccountName();
            AccountEmail = GetAccountEmail();
            ManageAccount = GetManageAccount();
            SignInForDetails = GetSignInForDetails();
            SignIn = GetSignIn();
            CloudSync = GetCloudSync();
        }

        private static string GetHeader()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Account");
        }

        private static string GetAccountDetails()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Account Details");
        }

        private static string GetAccountName()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Account Name:");
        }

        private static string GetAccountEmail()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Account Email:");
        }

        private static string GetManageAccount()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Manage Account");
        }

        /// <summary>
        /// A whole sentence ending in a period, unlike the colon-terminated labels; it is passed to
        /// Localize as one string.
        /// </summary>
        private static string GetSignInForDetails()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Sign in to see your account details.");
        }
        
        private static string GetSignIn()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Sign In");
        }

        private static string GetCloudSync()
        {
            return Localizer.Localize("JAWS.AboutUI.Account", "Cloud Sync:");
        }
    }

    /// <summary>
    /// Labels for the system page. Inside JAWS.AboutUI.Localization this class hides the System
    /// namespace, so code in that namespace that needs the namespace must write global::System.
    /// </summary>
    public class System
    {
        // Properties
        public string Header { get; private set; } = string.Empty;
        public string SystemAndDeviceInfo { get; private set; } = string.Empty;
        public string SystemType { get; private set; } = string.Empty;
        public string DisplayDevice { get; private set; } = string.Empty;

        // Methods
        public void Initialize()
        {
            Header = GetHeader();
            SystemAndDeviceInfo = GetSystemAndDeviceInfo();
            SystemType = GetSystemType();
            DisplayDevice = GetDisplayDevice();
        }

        private static string GetHeader()
        {
            return Localizer.Localize("JAWS.AboutUI.System", "System");
        }

        private static string GetSystemAndDeviceInfo()
        {
            return Localizer.Localize("JAWS.AboutUI.System", "System and Device Info");
        }

        private static string GetSystemType()
        {
            return Localizer.Localize("JAWS.AboutUI.System", "System Type:");
        }

        private static string GetDisplayDevice()
        {
            return Localizer.Localize("JAWS.AboutUI.System", "Display Device:");
        }        
    }
}
