// Stands in for the Urban Airship Unity plugin's UAirship: the push switch, channel id, alias and tags kept in
// PlayerPrefs, listener objects; no push ever arrives.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class UAirship
{
    static readonly List<GameObject> _listeners = new List<GameObject>();

    public static bool IsPushEnabled() { return PlayerPrefs.GetInt("UAirship.pushEnabled", 0) == 1; }

    public static void EnablePush() { Set("UAirship.pushEnabled", 1); }

    public static void DisablePush() { Set("UAirship.pushEnabled", 0); }

    /// <summary>The channel this install registered, made the first time push is enabled; null before that.</summary>
    public static string GetChannelId()
    {
        if (!IsPushEnabled() && !PlayerPrefs.HasKey("UAirship.channelId")) return null;
        if (!PlayerPrefs.HasKey("UAirship.channelId")) Set("UAirship.channelId", Guid.NewGuid().ToString());
        return PlayerPrefs.GetString("UAirship.channelId");
    }

    public static void SetAlias(string alias) { Set("UAirship.alias", alias); }

    public static void AddTag(string tag)
    {
        string tags = PlayerPrefs.GetString("UAirship.tags", "");
        if (Array.IndexOf(tags.Split('\n'), tag) < 0) Set("UAirship.tags", tags == "" ? tag : tags + "\n" + tag);
    }

    /// <summary>The payload of the push that opened the app; none arrives here.</summary>
    public static string GetIncomingPush(bool clear) { return null; }

    public static void AddListener(GameObject listener) { if (!_listeners.Contains(listener)) _listeners.Add(listener); }

    public static void RemoveListener(GameObject listener) { _listeners.Remove(listener); }

    static void Set(string key, int value) { PlayerPrefs.SetInt(key, value); PlayerPrefs.Save(); }

    static void Set(string key, string value) { PlayerPrefs.SetString(key, value); PlayerPrefs.Save(); }
}
