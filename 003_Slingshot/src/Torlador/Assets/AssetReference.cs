/*
 * Names an asset by library and name, with an optional pack field that AssetInjector splits on
 * commas to find the packs to load. All three values are fixed at construction.
 */
using System;
using UnityEngine;
using Slingshot.Assets;

namespace Torlador.Assets {

    public class AssetReference : IAssetReference {

        private string _name;
        private string _library;
        private string _pack;

        public AssetReference(string library, string name, string pack = null) {
            _library = library;
            _name = name;
            _pack = pack;
        }
        
        public string library {
            get { return _library; }
        }

        public string name {
            get { return _name; }
        }

        public string pack {
            get { return _pack; }
        }

        /// <summary>
        /// Only library and name are compared, so references to the same asset in different packs
        /// are equal, and a null argument gives false.
        /// </summary>
        public bool equals(IAssetReference anotherReference) {
            return anotherReference != null
                && string.Equals(anotherReference.library, library)
                && string.Equals(anotherReference.name, name); 
        }

        /// <summary>
        /// A null pack adds nothing to the text, leaving "Pack: " empty.
        /// </summary>
        public String toString() {
            return "[AssetReference] Library: " + _library + ", Name: " + _name + ", Pack: " + pack;
        }
    }
}
