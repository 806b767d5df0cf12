/*
 * Carries account and cloud-sync state for the About UI as a serializable object, and is
 * registered with the source-generated JSON context; any field missing from the input keeps its
 * empty or false default.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace JAWS.AboutUI
{
    public class AccountDetails
    {
        public string AccountName { get; set; } = string.Empty;
        public string AccountEmail { get; set; } = string.Empty;

        public bool IsUserAccountFeatureEnabled { get; set; } = false;
        public bool UserIsLoggedIn { get; set; } = false;
        public bool IsCloudSyncFeatureAvailable { get; set; } = false;
        public string CloudSync { get; set; } = string.Empty;
    }
}
