/*
 * Joins a Wi-Fi network through NEHotspotConfigurationManager and tells a callback whether it
 * succeeded; one shared instance is available through Instance.
 */
using System;
using CoreFoundation;
using Foundation;
using NetworkExtension;
using ObjCRuntime;

namespace Shared.Net
{
    public class WifiUtil
    {
        public void ConnectToWifi(Action<bool> action, string wifiName, string wifiPwd = null)
        {
            // Without a password an open-network configuration is built; otherwise the third
            // argument, isWEP, is false, which selects WPA/WPA2 instead of WEP.
            var configuration = wifiPwd == null ? new NEHotspotConfiguration(wifiName) : new NEHotspotConfiguration(wifiName, wifiPwd, false);
            NEHotspotConfigurationManager.SharedManager.ApplyConfiguration(configuration,
                               completionHandler: (result) =>
                               {
                           if (action != null)
                                   {
                                       // A null error counts as success, and so does an error
                                       // whose text contains "already associated"; any other error
                                       // reports false.
                                       if (result == null || result.ToString().Contains("already associated"))
                                       {
                                           action(true);
                                       }
                                       else
                                       {
                                           action(false);
                                       }
                                   }
                               });
        }

        static WifiUtil ourInstance = new WifiUtil();
        public static WifiUtil Instance
        {
            get { return ourInstance; }
        }

    }
}
