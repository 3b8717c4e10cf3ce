/*
 * Holds the editor's settings as a flat set of switches and strings, each mapped to a camelCase
 * JSON key through System.Text.Json attributes.
 */
using System.Text.Json.Serialization;

namespace ConfigEditor.Model;

public sealed class AppConfig
{
    [JsonPropertyName("showDebug")] public bool ShowDebug { get; set; }
    /// <summary>
    /// Initializers apply when the JSON omits a key, so this flag and the next read as true when
    /// absent, while every other flag reads as false.
    /// </summary>
    [JsonPropertyName("enableCopTrace")] public bool EnableCopTrace { get; set; } = true;
    [JsonPropertyName("enableDebugLogFile")] public bool EnableDebugLogFile { get; set; } = true;
    [JsonPropertyName("useWebsocket")] public bool UseWebsocket { get; set; }
    [JsonPropertyName("useSerial")] public bool UseSerial { get; set; }
    [JsonPropertyName("useCloud")] public bool UseCloud { get; set; }
    [JsonPropertyName("useBle")] public bool UseBle { get; set; }
    [JsonPropertyName("dummyDevice")] public bool DummyDevice { get; set; }
    [JsonPropertyName("useProxy")] public bool UseProxy { get; set; }
    [JsonPropertyName("disableCertValidation")] public bool DisableCertValidation { get; set; }

    /// <summary>
    /// Strings start empty rather than null, so a key missing from the JSON leaves an empty string.
    /// </summary>
    [JsonPropertyName("serverAddress")] public string ServerAddress { get; set; } = "";
    [JsonPropertyName("websocketAddress")] public string WebsocketAddress { get; set; } = "";
    [JsonPropertyName("proxyAddress")] public string ProxyAddress { get; set; } = "";
    [JsonPropertyName("devicePrivateKey")] public string DevicePrivateKey { get; set; } = "";
    [JsonPropertyName("serverPublicKey")] public string ServerPublicKey { get; set; } = "";
}
