using System.Text.Json.Serialization;

namespace JAWS.AboutUI
{
    [JsonSerializable(typeof(AccountDetails))]
    internal sealed partial class AboutJsonContext : JsonSerializerContext
    {
    }
}
