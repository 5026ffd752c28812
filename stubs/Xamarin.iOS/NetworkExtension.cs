// Stand-in for the phone joining a Wi-Fi network through NetworkExtension of the Xamarin.iOS
// platform assembly: it remembers the network it joined and answers at once.
using System;
using Foundation;

namespace NetworkExtension
{
    public class NEHotspotConfiguration
    {
        public NEHotspotConfiguration(string ssid)
        {
            Ssid = ssid;
        }

        /// <summary>
        /// isWep is ignored here, so a WEP key is held to the WPA rule of 8 to 63 characters; iOS
        /// checks WEP keys by their own rules.
        /// </summary>
        public NEHotspotConfiguration(string ssid, string passphrase, bool isWep)
        {
            Ssid = ssid;
            Passphrase = passphrase ?? throw new ArgumentNullException(nameof(passphrase));
        }

        public string Ssid { get; }

        internal string Passphrase { get; }
    }

    public class NEHotspotConfigurationManager
    {
        string joinedSsid;

        public static NEHotspotConfigurationManager SharedManager { get; } = new NEHotspotConfigurationManager();

        public void ApplyConfiguration(NEHotspotConfiguration configuration, Action<NSError> completionHandler)
        {
            NSError error = null;
            string passphrase = configuration.Passphrase;
            if (passphrase != null && (passphrase.Length < 8 || passphrase.Length > 63))
            {
                error = new NSError("invalid WPA/WPA2 passphrase.");
            }
            else if (configuration.Ssid == joinedSsid)
            {
                error = new NSError("already associated.");
            }
            else
            {
                joinedSsid = configuration.Ssid;
            }
            completionHandler?.Invoke(error);
        }
    }
}
