/*
 * Holds product and version details for display; the shown Version is built from other fields
 * rather than set directly.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;

namespace JAWS.AboutUI
{
    public class ProductDetails
    {
        public bool SpecialUpdateCodeButtonVisible { get; set; } = false;
        /// <summary>
        /// Version is derived here, for example "1.2", "Scripts" and "7" give "1.2 (Scripts 7)".
        /// Call it again after changing ProductVersion or ScriptRevision, or Version goes stale.
        /// </summary>
        public void UpdateVersion(string scriptRevisionLabel)
        {
            Version = $"{ProductVersion} ({scriptRevisionLabel} {ScriptRevision})";
        }
        public string ProductLanguage { get; set; } = "enu";
        public string ProductVersion { get; set; } = string.Empty;
        public string ScriptRevision { get; set; } = string.Empty;
        public string Version { get; private set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string LockingCode { get; set; } = string.Empty;
        public string MDRNumber { get; set; } = string.Empty;
    }
}
