/*
 * The program's settings: the shop server, an optional HTTP proxy and the log level. They are
 * kept as JSON in MiniWebShop\Einstellungen.json below the user's application data folder, read
 * on first access of Instance and written by Save, which then raises SettingsChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtania.Framework.Logging;
using MiniWebShop;

namespace MiniWebShopNetCore.Controls.Settings
{
    public class AppSettingsViewModel : IServiceSettings
    {
        private static readonly string SettingsFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MiniWebShop", "Einstellungen.json");

        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions()
        {
            WriteIndented = true,
            Converters = { new JsonStringEnumConverter() }
        };

        private static readonly Lazy<AppSettingsViewModel> _Instance = new Lazy<AppSettingsViewModel>(Read);

        public static AppSettingsViewModel Instance => _Instance.Value;

        public ServiceEndpointType EndpointMode { get; set; }

        public string ProxyHostname { get; set; }

        public uint ProxyPort { get; set; }

        public string ProxyUsername { get; set; }

        public string ProxyPassword { get; set; }

        public string ProxyUserDomainName { get; set; }

        public ErrorLevel LogLevel { get; set; }

        [JsonIgnore]
        public IEnumerable<ServiceEndpointTypeViewModel> EndpointTypes =>
            Enum.GetValues<ServiceEndpointType>().Select(type => new ServiceEndpointTypeViewModel(type));

        [JsonIgnore]
        public IEnumerable<ErrorLevel> LogLevels => Enum.GetValues<ErrorLevel>();

        public event EventHandler SettingsChanged;

        private static AppSettingsViewModel Read()
        {
            if (File.Exists(SettingsFile))
            {
                try
                {
                    return JsonSerializer.Deserialize<AppSettingsViewModel>(File.ReadAllText(SettingsFile), JsonOptions) ?? new AppSettingsViewModel();
                }
                catch (JsonException)
                {
                    // An unreadable file falls back to the defaults; the next Save overwrites it.
                }
            }
            return new AppSettingsViewModel();
        }

        /// <summary>
        /// Sets the stored values again, dropping unsaved edits.
        /// </summary>
        public void Reload()
        {
            var stored = Read();
            EndpointMode = stored.EndpointMode;
            ProxyHostname = stored.ProxyHostname;
            ProxyPort = stored.ProxyPort;
            ProxyUsername = stored.ProxyUsername;
            ProxyPassword = stored.ProxyPassword;
            ProxyUserDomainName = stored.ProxyUserDomainName;
            LogLevel = stored.LogLevel;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, JsonSerializer.Serialize(this, JsonOptions));
            SettingsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
