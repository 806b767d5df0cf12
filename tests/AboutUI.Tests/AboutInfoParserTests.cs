/*
 * Runs AboutInfoParser over JSON about-info text, filling fresh product, license, account and
 * system detail objects, and checks what ends up in each. The tests cover a full document, the
 * license's remaining row for each status, how the account's cloud sync value is derived, and that
 * empty or cut-off text makes Parse return false.
 */
using JAWS.AboutUI;
using Xunit;

namespace AboutUI.Tests
{
    public class AboutInfoParserTests
    {
        /// <summary>
        /// Fresh detail objects are made for every call and filled in place by the parser; they are
        /// returned with Parse's result, so a test can read any section, even from a partial
        /// document.
        /// </summary>
        private static (bool Result, ProductDetails Product, LicenseDetails License, AccountDetails Account, SystemDetails System) Parse(string aboutInfo)
        {
            var product = new ProductDetails();
            var license = new LicenseDetails();
            var account = new AccountDetails();
            var system = new SystemDetails();
            bool result = new AboutInfoParser(aboutInfo, product, license, account, system).Parse();
            return (result, product, license, account, system);
        }

        [Fact]
        public void ParseFillsEveryDetailFromAllFourSections()
        {
            // Every member of all four sections is given, as strings except for the flags, so each
            // property's mapping is checked in one place.
            var parsed = Parse("""
                {
                  "Product": { "ProductLanguage": "deu", "ProductVersion": "2027.2601.5", "ScriptRevision": "412",
                               "SerialNumber": "123456", "LockingCode": "ABCD-1234", "MDRNumber": "0850014",
                               "SpecialUpdateCodeButtonVisible": true },
                  "License": { "LicenseType": "Home", "Edition": "Professional", "ExpirationDate": "2027-06-30",
                               "MinutesRemaining": "90", "UpgradesRemaining": "2", "RemainingRowStatus": "Upgrades",
                               "RemoteAccessStatus": "Enabled", "TandemDirectStatus": "Disabled",
                               "AuthorizationSource": "Internet", "IssuedBy": "NordaVo", "LicensedTo": "Ann Lee",
                               "TestDrivers": "None", "SpecialBrailleDriver": "Focus 40",
                               "IsLicenseAutoRenew": true, "IsTimedSma": true, "IsAnnualMaintenanceSubscription": true },
                  "Account": { "IsUserAccountFeatureEnabled": true, "UserIsLoggedIn": true, "AccountName": "ann",
                               "AccountEmail": "ann@example.com", "IsCloudSyncFeatureAvailable": true },
                  "System": { "SystemType": "64-bit", "DisplayDevice": "Monitor" }
                }
                """);

            Assert.True(parsed.Result);
            var product = parsed.Product;
            Assert.Equal(("deu", "2027.2601.5", "412", "123456", "ABCD-1234", "0850014", true),
                (product.ProductLanguage, product.ProductVersion, product.ScriptRevision, product.SerialNumber, product.LockingCode, product.MDRNumber, product.SpecialUpdateCodeButtonVisible));
            // Version is asserted only after UpdateVersion, which joins ProductVersion and
            // ScriptRevision with the given label: "2027.2601.5", "412" and "Script Revision:"
            // give "2027.2601.5 (Script Revision: 412)".
            product.UpdateVersion("Script Revision:");
            Assert.Equal("2027.2601.5 (Script Revision: 412)", product.Version);

            var license = parsed.License;
            Assert.Equal(("Home", "Professional", "2027-06-30", "90", "2"),
                (license.LicenseType, license.Edition, license.ExpirationDate, license.MinutesRemaining, license.UpgradesRemaining));
            Assert.Equal(("Enabled", "Disabled", "Internet", "NordaVo", "Ann Lee", "None", "Focus 40"),
                (license.RemoteAccessStatus, license.TandemDirectStatus, license.AuthorizationSource, license.IssuedBy, license.LicensedTo, license.TestDrivers, license.SpecialBrailleDriver));
            Assert.Equal((true, true, true), (license.IsLicenseAutoRenew, license.IsTimedSma, license.IsAnnualMaintenanceSubscription));

            var account = parsed.Account;
            Assert.Equal((true, true, "ann", "ann@example.com"),
                (account.IsUserAccountFeatureEnabled, account.UserIsLoggedIn, account.AccountName, account.AccountEmail));
            Assert.True(account.IsCloudSyncFeatureAvailable);

            Assert.Equal(("64-bit", "Monitor"), (parsed.System.SystemType, parsed.System.DisplayDevice));
        }

        /// <summary>
        /// Minutes takes RemainingValue from MinutesRemaining ("90") and Upgrades takes it from
        /// UpgradesRemaining ("2"); a missing status or an unknown one such as Days gives Hidden
        /// and hides the row, while RemainingValue still reads "2".
        /// </summary>
        [Theory]
        [InlineData("\"RemainingRowStatus\": \"Minutes\",", RemainingRowStatus.Minutes, "90", true)]
        [InlineData("\"RemainingRowStatus\": \"Upgrades\",", RemainingRowStatus.Upgrades, "2", true)]
        [InlineData("", RemainingRowStatus.Hidden, "2", false)]
        [InlineData("\"RemainingRowStatus\": \"Days\",", RemainingRowStatus.Hidden, "2", false)]
        public void RemainingRowFollowsTheStatus(string statusMember, RemainingRowStatus status, string remainingValue, bool visible)
        {
            // The $$ raw string takes holes in double braces, so the single braces stay JSON; the
            // status member carries its own trailing comma, so an empty one still leaves valid
            // JSON.
            var license = Parse($$"""{ "License": { {{statusMember}} "MinutesRemaining": "90", "UpgradesRemaining": "2" } }""").License;

            Assert.Equal(status, license.RemainingStatus);
            Assert.Equal(remainingValue, license.RemainingValue);
            Assert.Equal(visible, license.IsRemainingRowVisible);
        }

        /// <summary>
        /// A CloudSync flag shows as "Enabled" or "Disabled"; without that member the value stays
        /// an empty string.
        /// </summary>
        [Theory]
        [InlineData("\"CloudSync\": true", "Enabled")]
        [InlineData("\"CloudSync\": false", "Disabled")]
        [InlineData("\"AccountName\": \"ann\"", "")]
        public void CloudSyncIsLocalizedOrLeftEmpty(string accountMember, string cloudSync)
        {
            // Only the Account section is given, and the account is still filled without the other
            // sections.
            var account = Parse($$"""{ "Account": { {{accountMember}} } }""").Account;

            Assert.Equal(cloudSync, account.CloudSync);
            Assert.False(account.IsCloudSyncFeatureAvailable);  // the field is missing
        }

        /// <summary>
        /// Both empty text and JSON cut off mid-member are expected to make Parse report false
        /// rather than throw.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("{ \"Product\": { \"ProductVersion\": ")]
        public void ParseFailsOnEmptyOrMalformedAboutInfo(string aboutInfo)
        {
            Assert.False(Parse(aboutInfo).Result);
        }
    }
}
