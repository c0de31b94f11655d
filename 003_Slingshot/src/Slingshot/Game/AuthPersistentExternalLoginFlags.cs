/*
 * Stores an on or off flag per login endpoint, keyed by LoginEndpointType.name, as a JSON
 * dictionary in the persistent string key "auth-external-login". The constructor loads it once,
 * and every set or clear writes the whole dictionary back straight away.
 */
using System.Collections.Generic;
using Slingshot.Core;
using UnityEngine;
using Lanmefen.Logging;
using Newtonsoft.Json;

namespace Slingshot.Game
{
    public class AuthPersistentExternalLoginFlags
    {
        private PersistentKeyStringValue _persistentKeyStringValue;

        private Dictionary<string, bool> _flagByEndpointName;

        public AuthPersistentExternalLoginFlags()
        {
            _persistentKeyStringValue = new PersistentKeyStringValue("auth-external-login");
            load();
        }

        public bool isEndpointEnabled(LoginEndpointType loginEndpointType)
        {
            // An endpoint that was never set reads as false.
            return _flagByEndpointName.ContainsKey(loginEndpointType.name) ? _flagByEndpointName[loginEndpointType.name] : false;
        }

        public void setEndpointEnabled(LoginEndpointType loginEndpointType, bool value)
        {
            _flagByEndpointName[loginEndpointType.name] = value;
            save();
        }

        /// <summary>
        /// Writes false for every value GetValues returns rather than removing keys, so names
        /// outside that list keep their stored value.
        /// </summary>
        public void clear()
        {
            List<LoginEndpointType> platformVariants = LoginEndpointType.GetValues();
            foreach(LoginEndpointType platformVariant in platformVariants)
            {
                _flagByEndpointName[platformVariant.name] = false;
            }

            save();
        }

        private void save()
        {
            _persistentKeyStringValue.value = JsonConvert.SerializeObject(_flagByEndpointName);
        }

        private void load()
        {
            string jsonString = _persistentKeyStringValue.value;

            if (jsonString != null && jsonString != string.Empty)
            {
                _flagByEndpointName = JsonConvert.DeserializeObject<Dictionary<string, bool>>(jsonString);
            }

			// Covers a missing value, an empty string and the JSON text "null", all of which leave
			// an empty dictionary; malformed JSON throws from DeserializeObject instead.
			if (_flagByEndpointName == null)
			{
				_flagByEndpointName = new Dictionary<string, bool>();
			}
        }
    }
}
