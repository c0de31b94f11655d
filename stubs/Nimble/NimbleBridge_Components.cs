// Stands in for EA Nimble's Unity bridge components for tracking, network, application and Synergy environment
// (NimbleBridge_Tracking, NimbleBridge_Network, NimbleBridge_ApplicationEnvironment, NimbleBridge_SynergyEnvironment,
// NimbleBridge_SynergyIdManager). Tracking calls are accepted and kept; the network is up (on Wi-Fi unless the host sets
// NimbleBridge_Network.Wifi false); device ids are generated once and kept in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UnityEngine;

public class NimbleBridge_Tracking
{
    static readonly NimbleBridge_Tracking _instance = new NimbleBridge_Tracking();

    /// <summary>Events logged while tracking was enabled, oldest first.</summary>
    public readonly List<KeyValuePair<string, Dictionary<string, string>>> LoggedEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();
    public readonly Dictionary<string, string> CustomSessionValues = new Dictionary<string, string>();
    bool _enabled = true;

    public static NimbleBridge_Tracking GetComponent() { return _instance; }

    public void SetEnabled(bool enabled) { _enabled = enabled; }

    public void LogEvent(string type, Dictionary<string, string> parameters)
    {
        if (_enabled) LoggedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(type, parameters));
    }

    public void AddCustomSessionValue(string key, string value) { CustomSessionValues[key] = value; }
}

public class NimbleBridge_Network
{
    public enum NimbleBridge_Network_Status { STATUS_UNKNOWN, STATUS_NONE, STATUS_OK }

    static readonly NimbleBridge_Network _instance = new NimbleBridge_Network();

    public static NimbleBridge_Network GetComponent() { return _instance; }

    public NimbleBridge_Network_Status GetNetworkStatus() { return NimbleBridge_Network_Status.STATUS_OK; }

    /// <summary>A desktop host has no metered mobile data unless the host sets the device on carrier data.</summary>
    public static bool Wifi { get; set; } = true;

    public bool IsNetworkWifi() { return Wifi; }
}

public class NimbleBridge_ApplicationEnvironment
{
    static readonly NimbleBridge_ApplicationEnvironment _instance = new NimbleBridge_ApplicationEnvironment();

    public static NimbleBridge_ApplicationEnvironment GetComponent() { return _instance; }

    public string GetApplicationBundleId() { return Application.bundleIdentifier; }

    static NetworkInterface Interface()
    {
        return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
    }

    public string GetIPAddress()
    {
        NetworkInterface n = Interface();
        UnicastIPAddressInformation a = n == null ? null : n.GetIPProperties().UnicastAddresses.FirstOrDefault(u => u.Address.AddressFamily == AddressFamily.InterNetwork);
        return a == null ? "127.0.0.1" : a.Address.ToString();
    }

    public string GetMACAddress()
    {
        NetworkInterface n = Interface();
        return n == null ? "" : string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
    }
}

static class NimbleBridge_Ids
{
    /// <summary>The id kept under the key, generated the first time it is asked for.</summary>
    internal static string Get(string key)
    {
        string id = PlayerPrefs.GetString(key, "");
        if (id == "")
        {
            id = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString(key, id);
            PlayerPrefs.Save();
        }
        return id;
    }
}

public class NimbleBridge_SynergyEnvironment
{
    static readonly NimbleBridge_SynergyEnvironment _instance = new NimbleBridge_SynergyEnvironment();

    public static NimbleBridge_SynergyEnvironment GetComponent() { return _instance; }

    public string GetEADeviceId() { return NimbleBridge_Ids.Get("nimble.eaDeviceId"); }
    public string GetEAHardwareId() { return NimbleBridge_Ids.Get("nimble.eaHardwareId"); }
    public string GetSellId() { return NimbleBridge_Ids.Get("nimble.sellId"); }
}

public class NimbleBridge_SynergyIdManager
{
    static readonly NimbleBridge_SynergyIdManager _instance = new NimbleBridge_SynergyIdManager();

    public static NimbleBridge_SynergyIdManager GetComponent() { return _instance; }

    public string GetSynergyId() { return NimbleBridge_Ids.Get("nimble.synergyId"); }
}
