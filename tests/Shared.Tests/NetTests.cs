/*
 * Checks NetWiFi against the operating system's own interface list, and checks
 * WifiUtil.ConnectToWifi against the NetworkExtension stub, which rejects bad passphrases and
 * reports a repeated SSID as already associated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Shared.Net;
using Xunit;

namespace Shared.Tests
{
    public class NetTests
    {
        [Fact]
        public void IpAddressIsThisMachinesWithItsBroadcastAddress()
        {
            NetWiFi net = new NetWiFi();
            IPAddress ip = net.IpAddress;
            // First throws if IpAddress is on no interface, so the test also requires it to be one
            // of this machine's unicast addresses.
            UnicastIPAddressInformation info = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(i => i.GetIPProperties().UnicastAddresses)
                .First(a => a.Address.Equals(ip));
            byte[] broadcast = ip.GetAddressBytes();
            byte[] mask = info.IPv4Mask.GetAddressBytes();
            for (int i = 0; i < broadcast.Length; i++)
            {
                broadcast[i] |= (byte)~mask[i];
            }
            Assert.Equal(new IPAddress(broadcast), net.BroadcastIpAddress);
        }

        [Fact]
        public void ConnectToWifiAnswersTrueOnJoiningOrWhenAlreadyJoined()
        {
            List<bool> answers = new List<bool>();
            WifiUtil.Instance.ConnectToWifi(answers.Add, "Home", "password1");
            WifiUtil.Instance.ConnectToWifi(answers.Add, "Home", "password1");
            WifiUtil.Instance.ConnectToWifi(answers.Add, "Guest", "short");
            WifiUtil.Instance.ConnectToWifi(answers.Add, "Open");
            // The repeated "Home" call answers true even though the stub reports it as already
            // associated. "short" has fewer than 8 characters, so it fails. The call with no
            // passphrase has no length check, so it joins.
            Assert.Equal(new[] { true, true, false, true }, answers);
        }
    }
}
