/*
 * Collects per-asset and per-pack load statistics in dictionaries keyed by name and assembles a
 * text report from them. Callers must call assetRequested before assetLoaded for the same asset
 * name. For each pack, packEvent must also be called with all four reason keys (PARSE_START,
 * PARSE_END, LOAD_START, LOAD_END) before its report is built, because those lookups use the
 * indexer and throw KeyNotFoundException when a key is absent. Timestamps come from getTimer, are
 * stored as strings in _packDetails, and are parsed back when the report is built.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Lanmefen.Logging;
using Slingshot.Core;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Assets
{
    /// ***************************************************************************
    /// <summary>
    /// Memory Manager.
    /// Advanced Memory manager that keeps track of memory usage and generates a
    /// usage report at the end of each game.
    /// </summary>
    /// ***************************************************************************

    public class MemoryManager
    {
        /// <summary>
        /// The static initializer creates the shared instance while _instance is still null, so
        /// only later direct constructions log the singleton error, and each of them still builds a
        /// separate object.
        /// </summary>
        private static MemoryManager _instance = new MemoryManager();

        /// <summary>
        /// Per asset name, the count is 0 after the first request and goes up by one on each later
        /// request, so three requests leave 2.
        /// </summary>
        private Dictionary<string, int> _assetsCount;
        /// <summary>
        /// Per pack name, holds a map with the keys name, size and time.
        /// </summary>
        private Dictionary<string, Dictionary<string, object>> _assetsLoaded;
        private Dictionary<string, float> _assetStartLoadingTime;

        private string[] _levels = { "bytes",
                                    "Kb",
                                    "MB",
                                    "GB" };

        private float _peakMemory;

        private float _totalTime;

        private Dictionary<string, Dictionary<string, string>> _packDetails;

        public static string PARSE_START = "parseStart";
        public static string PARSE_END = "parseEnd";
        public static string LOAD_START = "loadStart";
        public static string LOAD_END = "loadEnd";

        private static uint CRITICAL = 5 * 1024;
        private static uint DANGEROUS = 30 * 512;

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryManager"/> class.
        /// </summary>
        public MemoryManager()
        {
            if (_instance != null)
            {
                Logger.LogError(LogGroups.Assets, "Singleton can only be accessed through Singleton.instance");
            }

            _assetsCount = new Dictionary<string, int>();
            _assetsLoaded = new Dictionary<string, Dictionary<string, object>>();
            _assetStartLoadingTime = new Dictionary<string, float>();
            _packDetails = new Dictionary<string, Dictionary<string, string>>();
            _totalTime = 0;
        }
      

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static MemoryManager instance
        {
            get { return _instance; }
        }
       
        /// <summary>
        /// Convert byte(s) to Largest Byte Size Unit for Human Legible Format.
        /// </summary>
        /// <returns>The to string.</returns>
        /// <param name="bytes">bytes to convert.</param>
        private string bytesToString(float bytes)
        {
            // Values below 1 skip the logarithm, which would be negative or undefined there, and
            // are printed in bytes.
            if (bytes < 1)
            {
                return bytes.ToString() + _levels[0];
            }
			// Picks the power of 1024 that fits: for 2048 bytes, log(2048)/log(1024) = 1.1, which
			// floors to 1, so the result is 2048/1024 = 2 followed by Kb.
			float l = Mathf.Floor(Mathf.Log(bytes) / Mathf.Log(1024));
			return (bytes / Mathf.Pow(1024.0f, l)).ToString() + _levels [(int)l];
        }

        /// <summary>
        /// Gets the timer.
        /// </summary>
        /// <returns>The timer.</returns>
        public float getTimer()
        {
            return 0f;
        }

        public void packEvent(string packName, string reason)
        {
            // A pack's first event creates its detail map, and later events either add a reason or
            // overwrite the time already stored for it.
            if (!_packDetails.ContainsKey(packName))
            {
                Dictionary<string, string> logDetail = new Dictionary<string, string>();
                logDetail.Add(reason, getTimer().ToString());
                _packDetails.Add(packName, logDetail);
            }
            else
            {
                _packDetails[packName][reason] = getTimer().ToString();
            }
        }
        /// <summary>
        /// Update memory information.
        /// </summary>
        public void updateMemoryUsage()
        {
        }


        public void assetRequested(string packName, string assetName)
        {
            if (!_assetsCount.ContainsKey(assetName))
            {
                _assetsCount.Add(assetName, 0);
            }
            else if(!_assetsCount.ContainsKey(assetName))
            {
                _assetsCount.Add(assetName, 0);
            }
            else
            {
                _assetsCount[assetName]++;
            }

            if (!_assetStartLoadingTime.ContainsKey(assetName))
            {
                _assetStartLoadingTime.Add(assetName, getTimer());
            }
            else
            {
                _assetStartLoadingTime[assetName] = getTimer();
            }
            updateMemoryUsage();
        }

        public void assetLoaded(string packName, string assetName, uint size)
        {
            float endTimer = getTimer();
            // The elapsed time is this call's timer value minus the value stored by the latest
            // assetRequested for the asset, and it is added to _totalTime.
            float timeMsLoadAsset = endTimer - _assetStartLoadingTime[assetName];
            _totalTime += timeMsLoadAsset;

            Dictionary<string, object> assetLoaded = new Dictionary<string, object>();
            assetLoaded.Add("name", assetName);
            assetLoaded.Add("size", size);
            assetLoaded.Add("time", timeMsLoadAsset);
            
            if (!_assetsLoaded.ContainsKey(packName))
            {
                _assetsLoaded.Add(packName, new Dictionary<string, object>());
            }
            // The pack's entry is replaced by a copy of this asset's map, so the report keeps only
            // the most recent asset for each pack.
            _assetsLoaded[packName] = new Dictionary<string, object>(assetLoaded);
        }
      
        public void logReport()
        {
            string report = "\n";
            report += "=================== \n";
            report += "MEMORY USAGE REPORT \n";
            report += "=================== \n";

            report += "Peak Memory :" + bytesToString(_peakMemory) + "\n";
            report += "Total time :" + (_totalTime / 1000) + " seconds\n";

            // Appends one section to the report string for each pack in _assetsLoaded.
            foreach (KeyValuePair<string, Dictionary<string, object>> assetsLoaded in _assetsLoaded)
            {
                report += getPackageReport(assetsLoaded.Key, assetsLoaded.Value);
            }
        }
               
        private string getPackageReport(string name, Dictionary<string, object> assetsLoaded)
        {
            string report = string.Empty;

            uint numberOfAssetsUsed = 0;

            foreach (KeyValuePair<string,object> entry in assetsLoaded)
            {
                if (entry.Key.Equals("name"))
                {
                    // An asset counts as used only when its request count is above 0, which means
                    // it was requested at least twice.
                    if (_assetsCount[(string)entry.Value] > 0)
                    {
                        ++numberOfAssetsUsed;
                    }
                    report += "\n" + "Name: " + entry.Value.ToString();
                    report += "Usage: " + _assetsCount[(string)entry.Value].ToString();
                }
                else if (entry.Key.Equals("size"))
                {
                    report += ", Size: " + bytesToString((float)(uint)entry.Value);
                }
                else if (entry.Key.Equals("time"))
                {
                    report += ", Time: " + entry.Value.ToString();
                }
            }

            // assetsLoaded.Count is the number of keys in the pack's map, and assetLoaded always
            // fills it with three, so one used asset gives 1/3*100, which rounds to 33%.
            float usageRatio = (float)numberOfAssetsUsed / (float)assetsLoaded.Count * 100;
            float parseTime = 0;
            float parseStartTime = 0;
            float loadTime = 0;
            float loadStartTime = 0;

            // TryParse leaves 0 when a stored time does not parse, and each reported time is end
            // minus start for that pack.
            float.TryParse(_packDetails[name][PARSE_END], out parseTime);
            float.TryParse(_packDetails[name][PARSE_START], out parseStartTime);
            float.TryParse(_packDetails[name][LOAD_END], out loadTime);
            float.TryParse(_packDetails[name][LOAD_START], out loadStartTime);

            report += "\n=============================" +
                "\nPack Name : " + name +
                "\nUsage Ratio : " + Mathf.Round(usageRatio) + "%" +
                "\nParsing Time : " + (parseTime - parseStartTime) +
                "\nLoading Time : " + (loadTime - loadStartTime);

            return report;
        }
    }
}
