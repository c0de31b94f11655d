/*
 * Loads one named entry of a zip archive into a byte array, reading the archive from bytes passed
 * in or, when none are given, from a pack file on disk. startLoading runs the whole load
 * synchronously: it signals opening, looks the entry up, fills a buffer sized to the entry, then
 * signals completion or, for a missing entry or a read error, failure. getData exposes the buffer
 * only once the base loader marks it loaded, and clearData and dispose drop it.
 */
using System.IO;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;

namespace Slingshot.Assets {

    public class ZipResourceLoader : ResourceLoader {

        private byte[] _data;
        private byte[] _zipData;
        private string _packFile;
        private string _entryName;

        public ZipResourceLoader(string packFile, string name, byte[] zipData = null, uint timeoutLimit = 10000)
                : base(timeoutLimit) {
            _packFile = packFile;
            _entryName = name;
            _zipData = zipData;
        }

        public override object getData()
        {
            // Both the base loaded flag and a non-null buffer are required, so after clearData or
            // dispose this returns null even though the load had finished.
            if (_isLoaded && _data != null)
            {
                return _data;
            }

            return null;
        }

        public override void clearData()
        {
            _data = null;
        }

        public override float getProgress() {
            return 0;
        }
        
        protected override void startLoading()
        {
            handleOpening();

            // In-memory zipData takes precedence over _packFile whenever it is non-null; the using
            // block closes the archive on every exit, including the early failure returns.
            using (ZipFile zipFile = _zipData != null ? new ZipFile(new MemoryStream(_zipData)) : new ZipFile(_packFile))
            {
                // Found the file, unzip it
                ZipEntry entry = zipFile.GetEntry(_entryName);
                if (entry == null) {
                    Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Assets, "Entry " + _entryName + " not found in zip archive");
                    base.handleFailure();
                    return;
                }
                // The buffer is sized from the entry's uncompressed Size before any reading
                // starts.
                _data = new byte[entry.Size];
                using (Stream stream = zipFile.GetInputStream(entry)) {
                    try
                    {
                        // read into our byte[] buffer
                        int offset = 0;
                        int read;
                        // Read may return fewer bytes than requested, so the loop continues until
                        // the buffer is full or the stream returns 0.
                        while (offset < _data.Length && (read = stream.Read(_data, offset, _data.Length - offset)) > 0) {
                            offset += read;
                        }
                    }
                    catch (System.Exception e)
                    {
                        // A read error is logged, the partial buffer is dropped and failure is signalled.
                        Lanmefen.Logging.Logger.LogError( Lanmefen.Logging.LogGroups.Assets,"Exception("+e +")while reading bytes from ZipStream" + e.StackTrace );
                        _data = null;
                        base.handleFailure();
                        return;
                    }
                }
            }

            handleCompletion();
        }

        protected override void stopLoading() {
            unload();
        }

        protected void handleFailure(Event e) {
            Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Assets,"The Zip stream caught an IOErrorEvent.");
            base.handleFailure();
        }

        public override void dispose() {
            _data = null;
        }
    }
}
