/*
 * Runs a console demo of the Shared library with an SSID and a passphrase as its two arguments. It
 * writes a file under the current folder, reads it back and looks up its path. It then prints this
 * machine's IP and broadcast addresses. Last, it asks WifiUtil to join the network and
 * WiimuSmartlink to start and stop provisioning, and prints what each callback reports.
 */
using System;
using System.IO;
using System.Text;
using Shared;
using Shared.IO;
using Shared.Net;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: dotnet run --project examples/Example -- <ssid> <passphrase>");
                // A wrong argument count prints the usage line and exits with 1, before any file
                // or network call is made.
                return 1;
            }
            string ssid = args[0];
            string passphrase = args[1];
            // This must come before the FileUtils calls, because they place relative names such as
            // example.txt under RootPath; left unset, RootPath is the Personal folder.
            Application.RootPath = Directory.GetCurrentDirectory();

            FileUtils.WriteFileByBytes("example.txt", Encoding.UTF8.GetBytes("hello\nfrom Shared"));
            Console.WriteLine("lines read back: " + string.Join(" | ", FileUtils.ReadStringList("example.txt", Encoding.UTF8)));
            Console.WriteLine("path found: " + FileUtils.GetImageFilePath("example.txt"));

            NetWiFi net = new NetWiFi();
            Console.WriteLine("ip address: " + net.IpAddress);
            Console.WriteLine("broadcast address: " + net.BroadcastIpAddress);

            WifiUtil.Instance.ConnectToWifi(joined => Console.WriteLine("joined " + ssid + ": " + joined), ssid, passphrase);

            WiimuSmartlink.SharedInstance.StartProvision(ssid, passphrase, result => Console.WriteLine("provision started: " + result));
            WiimuSmartlink.SharedInstance.StopProvision(result => Console.WriteLine("provision stopped: " + result));
            return 0;
        }
    }
}
