/*
 * Holds two display strings, the system type and display device, both empty by default.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;

namespace JAWS.AboutUI
{
    public class SystemDetails
    {
        public string SystemType { get; set; } = string.Empty;
        public string DisplayDevice { get; set; } = string.Empty;
    }
}
