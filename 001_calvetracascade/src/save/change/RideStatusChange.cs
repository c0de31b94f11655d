/*
 * Holds one protobuf-net message pairing an optional RideStatus object with an optional
 * ride_complete flag. ride_status has no Specified property, so its presence is simply whether it
 * is non-null, and null leaves tag 1 unwritten. ride_complete uses a nullable backing field, so an
 * explicit false stays distinct from absent. The extension object keeps unknown tags.
 */
using System;
using ProtoBuf;

namespace calvetra.cascade.save.change
{
    [Serializable]
    [ProtoContract(Name = @"RideStatusChange")]
    public class RideStatusChange : IExtensible
    {
        private calvetra.cascade.proto.RideStatus _ride_status = null;
        private bool? _ride_complete;
        private IExtension extensionObject;

        public RideStatusChange() {}

        [ProtoMember(1, IsRequired = false, Name = @"ride_status", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public calvetra.cascade.proto.RideStatus ride_status
        {
            get { return _ride_status; }
            set { _ride_status = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"ride_complete", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool ride_complete
        {
            // Returns false both when the flag is unset and when it was sent as false;
            // ride_completeSpecified separates the two.
            get { return _ride_complete ?? default(bool); }
            set { _ride_complete = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool ride_completeSpecified
        {
          get { return _ride_complete != null; }
          // Setting true on an unset flag stores false and writes it; setting false clears it; a
          // request that matches the current state does nothing.
          set { if (value == (_ride_complete == null)) _ride_complete = value ? ride_complete : (bool?)null; }
        }
        private bool ShouldSerializeride_complete() { return ride_completeSpecified; }
        private void Resetride_complete() { ride_completeSpecified = false; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
