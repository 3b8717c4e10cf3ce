/*
 * Deserializes a JSON object with camelCase keys into AppConfig. It checks that the four keys
 * given reach their properties and that four properties whose keys are absent keep values of true,
 * false and empty strings.
 */
using System.Text.Json;
using ConfigEditor.Model;
using Xunit;

public class AppConfigTests
{
    [Fact]
    public void ReadsKeysByTheirJsonNamesAndKeepsDefaultsForKeysLeftOut()
    {
        AppConfig config = JsonSerializer.Deserialize<AppConfig>(
            "{\"showDebug\": true, \"useProxy\": true, \"proxyAddress\": \"proxy:8080\", \"enableCopTrace\": false}");

        Assert.True(config.ShowDebug);
        Assert.True(config.UseProxy);
        Assert.Equal("proxy:8080", config.ProxyAddress);
        Assert.False(config.EnableCopTrace);
        Assert.True(config.EnableDebugLogFile);
        Assert.False(config.UseCloud);
        Assert.Equal("", config.ServerAddress);
        Assert.Equal("", config.DevicePrivateKey);
    }
}
