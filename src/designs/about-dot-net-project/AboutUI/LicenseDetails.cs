/*
 * Holds license fields for display as a plain property bag. Dates, minutes and upgrade counts are
 * kept as strings, so they are shown exactly as supplied and are never parsed or checked here.
 * Strings default to empty and flags default to false, so any field left unset shows as blank or
 * off.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;

namespace JAWS.AboutUI
{
    public class LicenseDetails
    {
        public RemainingRowStatus RemainingStatus { get; set; }
        public string LicenseType { get; set; } = string.Empty;
        public string Edition { get; set; } = string.Empty;
        public string ExpirationDate { get; set; } = string.Empty;
        public string MinutesRemaining { get; set; } = string.Empty;
        public string UpgradesRemaining { get; set; } = string.Empty;
        public string RemainingValue { get; set; } = string.Empty;
        public bool IsRemainingRowVisible { get; set; } = false;
        public string RemoteAccessStatus { get; set; } = string.Empty;
        public bool IsLicenseAutoRenew { get; set; } = false;
        public string TandemDirectStatus { get; set; } = string.Empty;
        public bool IsTimedSma { get; set; } = false;
        public bool IsAnnualMaintenanceSubscription { get; set; } = false;
        public string AuthorizationSource { get; set; } = string.Empty;
        public string IssuedBy { get; set; } = string.Empty;
        public string LicensedTo { get; set; } = string.Empty;
        public string TestDrivers { get; set; } = string.Empty;
        public string SpecialBrailleDriver { get; set; } = string.Empty;
    }
}
