/*
 * Describes one picker level as a protobuf-net message: a required unsigned count of choices and a
 * list of weighted PickerSelectionDescription entries.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace calvetra.cascade.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickerLevelDescription")]
    public class PickerLevelDescription : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
		private uint _numChoices;

		/// <summary>
		/// Required, so it is written even at 0. Nothing in this class relates it to pickers.Count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"numChoices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint numChoices
		{
			get { return _numChoices; }
			set { _numChoices = value; }
		}
		
        /// <summary>
        /// Each entry becomes a nested tag 2 message in list order. The read-only list is filled in
        /// place on reading.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PickerSelectionDescription> _pickers = new global::System.Collections.Generic.List<PickerSelectionDescription>();
        [global::ProtoBuf.ProtoMember(2, Name=@"pickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PickerSelectionDescription> pickers
        {
            get { return _pickers; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
