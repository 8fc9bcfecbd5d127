/*
 * Builds Json.NET settings that convert dates to UTC and format them with milliseconds and literal
 * T and Z.
 */
namespace TradePlatformIntegration.Core.Common.Healpers {
    using Newtonsoft.Json;

    public static class JsonSerializerSettingsHelper {
        public static JsonSerializerSettings GetJsonSerializerSettings() {
            return new JsonSerializerSettings {
                DateFormatString = "yyyy-MM-ddTHH:mm:ss.fffZ",
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            };
        }
    }
}
