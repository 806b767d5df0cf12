/*
 * Reads a JSON text of about-screen data and copies its Product, License, Account and System
 * sections into four caller-supplied detail objects, filling them in place rather than creating
 * new ones. The constructor only stores the text and the objects, and Parse does all the work and
 * reports success as a bool. Each section is optional, and a key missing from a present section
 * falls back to an empty string, false, or a stated default. The License section also derives a
 * value and a visibility flag for a remaining-count row, and the Account section turns a cloud
 * sync flag into localized text.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using JAWS;
using LocalizerDotNetAPI;

namespace JAWS.AboutUI
{
    // Parser class to parse JSON string of aboutInfo and populate the detail classes
    internal class AboutInfoParser
    {
        private string _aboutInfo = string.Empty;
        /// <summary>
        /// The detail objects belong to the caller, and Parse writes into them, so the caller reads
        /// the results through its own references once Parse returns.
        /// </summary>
        private ProductDetails _productDetails;
        private LicenseDetails _licenseDetails;
        private AccountDetails _accountDetails;
        private SystemDetails _systemDetails;

        public AboutInfoParser(string aboutInfo, 
                               ProductDetails productDetails, 
                               LicenseDetails licenseDetails, 
                               AccountDetails accountDetails, 
                               SystemDetails systemDetails)
        {
            _aboutInfo = aboutInfo;
            _productDetails = productDetails;
            _licenseDetails = licenseDetails;
            _accountDetails = accountDetails;
            _systemDetails = systemDetails;
        }

        public bool Parse()
        {
            // Null or empty text fails at once, before any detail object is touched.
            if (string.IsNullOrEmpty(_aboutInfo))
            {
                return false;
            }

            try
            {
                // Parse as a dynamic/generic object or JsonDocument. System.Text.Json handles nested structures by default into JsonObjects or JsonArrays.
                JsonNode? rootNode = JsonNode.Parse(_aboutInfo);
                
                // The JSON literal null parses to a null node rather than throwing, so this check
                // turns that input into a failure too.
                if (rootNode == null)
                {
                    return false;
                }

                // Product Section
                JsonNode? productNode = rootNode["Product"];
                if (productNode != null)
                {
                    // Unlike the other text fields, the language falls back to "enu" rather than
                    // to an empty string.
                    _productDetails.ProductLanguage = productNode["ProductLanguage"]?.GetValue<string>() ?? "enu";
                    _productDetails.ProductVersion = productNode["ProductVersion"]?.GetValue<string>() ?? String.Empty;
                    _productDetails.ScriptRevision = productNode["ScriptRevision"]?.GetValue<string>() ?? String.Empty;
                    _productDetails.SerialNumber = productNode["SerialNumber"]?.GetValue<string>() ?? String.Empty;
                    _productDetails.LockingCode = productNode["LockingCode"]?.GetValue<string>() ?? String.Empty;
                    _productDetails.MDRNumber = productNode["MDRNumber"]?.GetValue<string>() ?? String.Empty;
                    _productDetails.SpecialUpdateCodeButtonVisible = productNode["SpecialUpdateCodeButtonVisible"]?.GetValue<bool>() ?? false;
                }

                // License Section
                JsonNode? licenseNode = rootNode["License"];
                if (licenseNode != null)
                {
                    _licenseDetails.LicenseType = licenseNode["LicenseType"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.Edition = licenseNode["Edition"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.ExpirationDate = licenseNode["ExpirationDate"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.MinutesRemaining = licenseNode["MinutesRemaining"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.UpgradesRemaining = licenseNode["UpgradesRemaining"]?.GetValue<string>() ?? String.Empty;
                    // A missing key is treated as "Hidden". Enum.TryParse matches names
                    // case-sensitively by default, so text such as "minutes" fails and reaches the
                    // else branch. RemainingStatus is therefore always set.
                    if (Enum.TryParse<RemainingRowStatus>(licenseNode["RemainingRowStatus"]?.GetValue<string>() ?? "Hidden", out RemainingRowStatus status))
                    {
                        _licenseDetails.RemainingStatus = status;
                    }
                    else
                    {
                        _licenseDetails.RemainingStatus = RemainingRowStatus.Hidden;
                    }
                    
                    // Only the Minutes status takes the minutes count. Every other status, Hidden
                    // included, copies UpgradesRemaining. For example, status "Minutes" with
                    // MinutesRemaining "30" gives a RemainingValue of "30".
                    if (_licenseDetails.RemainingStatus == RemainingRowStatus.Minutes)
                    {
                        _licenseDetails.RemainingValue = _licenseDetails.MinutesRemaining;
                    }
                    else
                    {
                        _licenseDetails.RemainingValue = _licenseDetails.UpgradesRemaining;
                    }

                    // The row is shown for every status except Hidden, so its visibility follows
                    // the parsed status and never the counts.
                    _licenseDetails.IsRemainingRowVisible = _licenseDetails.RemainingStatus != RemainingRowStatus.Hidden;
                    _licenseDetails.RemoteAccessStatus = licenseNode["RemoteAccessStatus"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.TandemDirectStatus = licenseNode["TandemDirectStatus"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.AuthorizationSource = licenseNode["AuthorizationSource"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.IssuedBy = licenseNode["IssuedBy"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.LicensedTo = licenseNode["LicensedTo"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.TestDrivers = licenseNode["TestDrivers"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.SpecialBrailleDriver = licenseNode["SpecialBrailleDriver"]?.GetValue<string>() ?? String.Empty;
                    _licenseDetails.IsLicenseAutoRenew = licenseNode["IsLicenseAutoRenew"]?.GetValue<bool>() ?? false;
                    _licenseDetails.IsTimedSma = licenseNode["IsTimedSma"]?.GetValue<bool>() ?? false;
                    _licenseDetails.IsAnnualMaintenanceSubscription = licenseNode["IsAnnualMaintenanceSubscription"]?.GetValue<bool>() ?? false;
                }

                // Account Section
                JsonNode? accountNode = rootNode["Account"];
                if (accountNode != null)
                {
                    _accountDetails.IsUserAccountFeatureEnabled = accountNode["IsUserAccountFeatureEnabled"]?.GetValue<bool>() ?? false;
                    _accountDetails.UserIsLoggedIn = accountNode["UserIsLoggedIn"]?.GetValue<bool>() ?? false;
                    _accountDetails.AccountName = accountNode["AccountName"]?.GetValue<string>() ?? String.Empty;
                    _accountDetails.AccountEmail = accountNode["AccountEmail"]?.GetValue<string>() ?? String.Empty;
                    _accountDetails.IsCloudSyncFeatureAvailable = accountNode["IsCloudSyncFeatureAvailable"]?.GetValue<bool>() ?? false;

                    // The value is kept nullable so that a missing key can be told apart from
                    // false. True gives the localized "Enabled", false gives "Disabled", and a
                    // missing key leaves an empty string.
                    bool? cloudSync = accountNode["CloudSync"]?.GetValue<bool>();
                    if (cloudSync.HasValue)
                    {
                        if (cloudSync.Value)
                        {
                            _accountDetails.CloudSync = Localizer.Localize("JAWS.AboutUI.CloudSyncEnabled", "Enabled");
                        }
                        else
                        {
                            _accountDetails.CloudSync = Localizer.Localize("JAWS.AboutUI.CloudSyncDisabled", "Disabled");
                        }
                    }
                    else
                    {
                        _accountDetails.CloudSync = string.Empty;
                    }
                }

                // System Section
                JsonNode? systemNode = rootNode["System"];
                if (systemNode != null)
                {
                    _systemDetails.SystemType = systemNode["SystemType"]?.GetValue<string>() ?? String.Empty;
                    _systemDetails.DisplayDevice = systemNode["DisplayDevice"]?.GetValue<string>() ?? String.Empty;
                }
            }
            catch (System.Text.Json.JsonException ex)
            {
                // Malformed JSON from JsonNode.Parse raises this exception. It is logged with its
                // full text and reported as a failure instead of being rethrown.
                FSLogging.Logging.FSLogError(AboutJAWS.AboutUI, $"AboutInfoParser.Parse exception\n{ex}");
                return false;
            }

            // Success is reported even when none of the four sections is present, in which case
            // every detail object is left as it was.
            return true;
        }
    }
}
