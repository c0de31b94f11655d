/*
 * Holds one reel's settings as a protobuf-net message: a required string id on tag 1, twenty-eight
 * optional scalar settings (unsigned integers, floats and booleans) on tags 2 to 12 and 14 to 30,
 * a repeated string list on tag 13, and a store for fields this class does not declare. Each
 * optional scalar lives in a nullable backing field, so the object can tell a value never set from
 * one set to zero or false. The public getter hides that by returning the type's default, while
 * the paired Specified property, ShouldSerialize method and Reset method expose and control
 * presence. Any assignment through a setter makes the value present, and only present values are
 * written out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace calvetra.cascade.proto
{
    /// <summary>
    /// The contract name fixes the message name that protobuf-net reports for schema purposes. The
    /// Serializable flag separately lets .NET formatters copy the nullable backing fields as they
    /// are.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReelConfig")]
    public class ReelConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A public parameterless constructor lets the serializer create an empty instance before
        /// filling it. A new instance has every optional setting absent, an empty tallSymbols list
        /// and a null id.
        /// </summary>
        public ReelConfig() {}
        /// <summary>
        /// Has no presence flag because tag 1 is required. It stays null until assigned.
        /// </summary>
        private string _id;

        /// <summary>
        /// Tag numbers on every member are the wire identity, so renumbering or reusing one makes
        /// previously encoded data decode into the wrong setting. Tag 1 is a length-delimited
        /// string and, being required, has no ShouldSerialize method to suppress it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Null means absent. Every optional scalar below repeats this nullable-field, getter,
        /// setter, Specified, ShouldSerialize and Reset pattern unchanged.
        /// </summary>
        private uint? _symbolWidth;

        /// <summary>
        /// TwosComplement on a uint gives a plain varint, so small widths cost one byte. For
        /// example, 300 is written as the two bytes 0xAC 0x02 after the one-byte key for tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"symbolWidth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint symbolWidth
        {
            // Reading gives 0 when absent, so a 0 here cannot tell absent from an explicit zero.
            // Check symbolWidthSpecified to tell them apart.
            get { return _symbolWidth ?? default(uint); }
            // Assigning any value, including 0, makes the field present. This setter cannot clear
            // it; use symbolWidthSpecified = false or ResetsymbolWidth.
            set { _symbolWidth = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the flag from being written as its own XML element, while XmlSerializer
        /// still honours the name-plus-Specified convention. Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool symbolWidthSpecified
        {
            get { return _symbolWidth != null; }
            // The branch runs only when the request changes presence. Absent and set true stores
            // this.symbolWidth, which reads 0 at that moment, so the field becomes an explicit 0.
            // Present with 7 and set true leaves 7. Present and set false stores null. Absent and
            // set false does nothing.
            set { if (value == (_symbolWidth == null)) _symbolWidth = value ? this.symbolWidth : (uint?) null; }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming pattern, so an absent width is left out of the output
        /// while an explicit 0 is still written.
        /// </summary>
        private bool ShouldSerializesymbolWidth() { return symbolWidthSpecified; }
        /// <summary>
        /// Clears presence by going through the Specified setter, so it behaves exactly like
        /// assigning symbolWidthSpecified = false.
        /// </summary>
        private void ResetsymbolWidth() { symbolWidthSpecified = false; }
        /// <summary>
        /// Same presence pattern as _symbolWidth. It is a separate field, so width and height can
        /// be present independently.
        /// </summary>
        private uint? _symbolHeight;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"symbolHeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint symbolHeight
        {
            get { return _symbolHeight ?? default(uint); }
            set { _symbolHeight = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool symbolHeightSpecified
        {
            get { return _symbolHeight != null; }
            set { if (value == (_symbolHeight == null)) _symbolHeight = value ? this.symbolHeight : (uint?) null; }
        }
        private bool ShouldSerializesymbolHeight() { return symbolHeightSpecified; }
        private void ResetsymbolHeight() { symbolHeightSpecified = false; }
        private float? _spinUpTime;

        /// <summary>
        /// FixedSize writes the float as four little-endian bytes, the fixed32 wire type. With its
        /// one-byte key, a present value costs five bytes whatever its magnitude, including 0f.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"spinUpTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float spinUpTime
        {
            // Gives 0f when absent. As with the integer settings, check spinUpTimeSpecified before
            // treating 0f as configured.
            get { return _spinUpTime ?? default(float); }
            set { _spinUpTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool spinUpTimeSpecified
        {
            get { return _spinUpTime != null; }
            // Turning presence on for an absent value stores 0f rather than leaving the field
            // empty.
            set { if (value == (_spinUpTime == null)) _spinUpTime = value ? this.spinUpTime : (float?) null; }
        }
        private bool ShouldSerializespinUpTime() { return spinUpTimeSpecified; }
        private void ResetspinUpTime() { spinUpTimeSpecified = false; }
        /// <summary>
        /// Float on tag 5 using the same fixed32 encoding. No code here ties it to spinUpTime or
        /// autoSpinTime.
        /// </summary>
        private float? _spinTime;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"spinTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float spinTime
        {
            get { return _spinTime ?? default(float); }
            set { _spinTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool spinTimeSpecified
        {
            get { return _spinTime != null; }
            set { if (value == (_spinTime == null)) _spinTime = value ? this.spinTime : (float?) null; }
        }
        private bool ShouldSerializespinTime() { return spinTimeSpecified; }
        private void ResetspinTime() { spinTimeSpecified = false; }
        /// <summary>
        /// Starts the group of float speeds on tags 6 to 10, each written as five bytes when
        /// present and omitted when absent.
        /// </summary>
        private float? _prewindSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"prewindSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float prewindSpeed
        {
            get { return _prewindSpeed ?? default(float); }
            set { _prewindSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prewindSpeedSpecified
        {
            get { return _prewindSpeed != null; }
            set { if (value == (_prewindSpeed == null)) _prewindSpeed = value ? this.prewindSpeed : (float?) null; }
        }
        private bool ShouldSerializeprewindSpeed() { return prewindSpeedSpecified; }
        private void ResetprewindSpeed() { prewindSpeedSpecified = false; }
        private float? _initSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"initSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float initSpeed
        {
            get { return _initSpeed ?? default(float); }
            set { _initSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool initSpeedSpecified
        {
            get { return _initSpeed != null; }
            set { if (value == (_initSpeed == null)) _initSpeed = value ? this.initSpeed : (float?) null; }
        }
        private bool ShouldSerializeinitSpeed() { return initSpeedSpecified; }
        private void ResetinitSpeed() { initSpeedSpecified = false; }
        private float? _maxSpeed;

        /// <summary>
        /// No code here checks this against initSpeed or exitSpeed. A maximum below either is
        /// accepted and serialized as given.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"maxSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float maxSpeed
        {
            get { return _maxSpeed ?? default(float); }
            set { _maxSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool maxSpeedSpecified
        {
            get { return _maxSpeed != null; }
            set { if (value == (_maxSpeed == null)) _maxSpeed = value ? this.maxSpeed : (float?) null; }
        }
        private bool ShouldSerializemaxSpeed() { return maxSpeedSpecified; }
        private void ResetmaxSpeed() { maxSpeedSpecified = false; }
        private float? _exitSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"exitSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float exitSpeed
        {
            get { return _exitSpeed ?? default(float); }
            set { _exitSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool exitSpeedSpecified
        {
            get { return _exitSpeed != null; }
            set { if (value == (_exitSpeed == null)) _exitSpeed = value ? this.exitSpeed : (float?) null; }
        }
        private bool ShouldSerializeexitSpeed() { return exitSpeedSpecified; }
        private void ResetexitSpeed() { exitSpeedSpecified = false; }
        private float? _bounceSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"bounceSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float bounceSpeed
        {
            get { return _bounceSpeed ?? default(float); }
            set { _bounceSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bounceSpeedSpecified
        {
            get { return _bounceSpeed != null; }
            set { if (value == (_bounceSpeed == null)) _bounceSpeed = value ? this.bounceSpeed : (float?) null; }
        }
        private bool ShouldSerializebounceSpeed() { return bounceSpeedSpecified; }
        private void ResetbounceSpeed() { bounceSpeedSpecified = false; }
        /// <summary>
        /// Unsigned varint on tag 11. Any uint is accepted, so no range against other settings is
        /// enforced here.
        /// </summary>
        private uint? _startSpindownFrom;

        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"startSpindownFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint startSpindownFrom
        {
            get { return _startSpindownFrom ?? default(uint); }
            set { _startSpindownFrom = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startSpindownFromSpecified
        {
            get { return _startSpindownFrom != null; }
            set { if (value == (_startSpindownFrom == null)) _startSpindownFrom = value ? this.startSpindownFrom : (uint?) null; }
        }
        private bool ShouldSerializestartSpindownFrom() { return startSpindownFromSpecified; }
        private void ResetstartSpindownFrom() { startSpindownFromSpecified = false; }
        /// <summary>
        /// Same varint encoding as startSpindownFrom. An absent value and an explicit 0 both read
        /// back as 0 through the getter.
        /// </summary>
        private uint? _numLeadingSymbols;

        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"numLeadingSymbols", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numLeadingSymbols
        {
            get { return _numLeadingSymbols ?? default(uint); }
            set { _numLeadingSymbols = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numLeadingSymbolsSpecified
        {
            get { return _numLeadingSymbols != null; }
            set { if (value == (_numLeadingSymbols == null)) _numLeadingSymbols = value ? this.numLeadingSymbols : (uint?) null; }
        }
        private bool ShouldSerializenumLeadingSymbols() { return numLeadingSymbolsSpecified; }
        private void ResetnumLeadingSymbols() { numLeadingSymbolsSpecified = false; }

        /// <summary>
        /// Readonly, so the list instance is created once and never replaced. protobuf-net adds
        /// decoded entries into it, which means deserializing into an already filled object appends
        /// to the existing entries rather than replacing them.
        /// </summary>
        private readonly List<string> _tallSymbols = new List<string>();
        /// <summary>
        /// Repeated tag 13: each string is written as its own length-delimited record, in list
        /// order. An empty list writes nothing, so an empty list and one that was never filled look
        /// the same after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, Name = @"tallSymbols", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> tallSymbols
        {
            // Has a getter only. Callers change the contents through the list itself, for example
            // Add or Clear, rather than assigning a new list.
            get { return _tallSymbols; }
        }

        /// <summary>
        /// Float on tag 14, the last tag whose key fits in one byte.
        /// </summary>
        private float? _delaySpin;

        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"delaySpin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float delaySpin
        {
            get { return _delaySpin ?? default(float); }
            set { _delaySpin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool delaySpinSpecified
        {
            get { return _delaySpin != null; }
            set { if (value == (_delaySpin == null)) _delaySpin = value ? this.delaySpin : (float?) null; }
        }
        private bool ShouldSerializedelaySpin() { return delaySpinSpecified; }
        private void ResetdelaySpin() { delaySpinSpecified = false; }
        /// <summary>
        /// Unsigned varint. No code here limits it to a fixed set of values, and an absent
        /// direction reads back as 0.
        /// </summary>
        private uint? _spinDirection;

        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"spinDirection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint spinDirection
        {
            get { return _spinDirection ?? default(uint); }
            set { _spinDirection = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool spinDirectionSpecified
        {
            get { return _spinDirection != null; }
            set { if (value == (_spinDirection == null)) _spinDirection = value ? this.spinDirection : (uint?) null; }
        }
        private bool ShouldSerializespinDirection() { return spinDirectionSpecified; }
        private void ResetspinDirection() { spinDirectionSpecified = false; }
        private uint? _startSlamStopFrom;

        /// <summary>
        /// From tag 16 onward the key itself needs two bytes, because (16 &lt;&lt; 3) | 0 = 128 no
        /// longer fits in seven bits. A present varint here therefore costs at least three bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"startSlamStopFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint startSlamStopFrom
        {
            get { return _startSlamStopFrom ?? default(uint); }
            set { _startSlamStopFrom = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startSlamStopFromSpecified
        {
            get { return _startSlamStopFrom != null; }
            set { if (value == (_startSlamStopFrom == null)) _startSlamStopFrom = value ? this.startSlamStopFrom : (uint?) null; }
        }
        private bool ShouldSerializestartSlamStopFrom() { return startSlamStopFromSpecified; }
        private void ResetstartSlamStopFrom() { startSlamStopFromSpecified = false; }
        private float? _spinDownTime;

        /// <summary>
        /// Fixed32 float on tag 17. Its key is (17 &lt;&lt; 3) | 5 = 141, written as two bytes, so
        /// a present value costs six bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"spinDownTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float spinDownTime
        {
            get { return _spinDownTime ?? default(float); }
            set { _spinDownTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool spinDownTimeSpecified
        {
            get { return _spinDownTime != null; }
            set { if (value == (_spinDownTime == null)) _spinDownTime = value ? this.spinDownTime : (float?) null; }
        }
        private bool ShouldSerializespinDownTime() { return spinDownTimeSpecified; }
        private void ResetspinDownTime() { spinDownTimeSpecified = false; }
        private float? _autoPrewindSpeed;

        /// <summary>
        /// Begins the auto-prefixed float settings on tags 18 to 25. Each is stored and flagged
        /// independently of its counterpart without the prefix, and no code copies one into the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"autoPrewindSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoPrewindSpeed
        {
            get { return _autoPrewindSpeed ?? default(float); }
            set { _autoPrewindSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoPrewindSpeedSpecified
        {
            get { return _autoPrewindSpeed != null; }
            set { if (value == (_autoPrewindSpeed == null)) _autoPrewindSpeed = value ? this.autoPrewindSpeed : (float?) null; }
        }
        private bool ShouldSerializeautoPrewindSpeed() { return autoPrewindSpeedSpecified; }
        private void ResetautoPrewindSpeed() { autoPrewindSpeedSpecified = false; }
        private float? _autoInitSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = @"autoInitSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoInitSpeed
        {
            get { return _autoInitSpeed ?? default(float); }
            set { _autoInitSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoInitSpeedSpecified
        {
            get { return _autoInitSpeed != null; }
            set { if (value == (_autoInitSpeed == null)) _autoInitSpeed = value ? this.autoInitSpeed : (float?) null; }
        }
        private bool ShouldSerializeautoInitSpeed() { return autoInitSpeedSpecified; }
        private void ResetautoInitSpeed() { autoInitSpeedSpecified = false; }
        private float? _autoMaxSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = @"autoMaxSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoMaxSpeed
        {
            get { return _autoMaxSpeed ?? default(float); }
            set { _autoMaxSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoMaxSpeedSpecified
        {
            get { return _autoMaxSpeed != null; }
            set { if (value == (_autoMaxSpeed == null)) _autoMaxSpeed = value ? this.autoMaxSpeed : (float?) null; }
        }
        private bool ShouldSerializeautoMaxSpeed() { return autoMaxSpeedSpecified; }
        private void ResetautoMaxSpeed() { autoMaxSpeedSpecified = false; }
        private float? _autoExitSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = @"autoExitSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoExitSpeed
        {
            get { return _autoExitSpeed ?? default(float); }
            set { _autoExitSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoExitSpeedSpecified
        {
            get { return _autoExitSpeed != null; }
            set { if (value == (_autoExitSpeed == null)) _autoExitSpeed = value ? this.autoExitSpeed : (float?) null; }
        }
        private bool ShouldSerializeautoExitSpeed() { return autoExitSpeedSpecified; }
        private void ResetautoExitSpeed() { autoExitSpeedSpecified = false; }
        private float? _autoBounceSpeed;

        [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name = @"autoBounceSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoBounceSpeed
        {
            get { return _autoBounceSpeed ?? default(float); }
            set { _autoBounceSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoBounceSpeedSpecified
        {
            get { return _autoBounceSpeed != null; }
            set { if (value == (_autoBounceSpeed == null)) _autoBounceSpeed = value ? this.autoBounceSpeed : (float?) null; }
        }
        private bool ShouldSerializeautoBounceSpeed() { return autoBounceSpeedSpecified; }
        private void ResetautoBounceSpeed() { autoBounceSpeedSpecified = false; }
        private float? _autoSpinTime;

        [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name = @"autoSpinTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoSpinTime
        {
            get { return _autoSpinTime ?? default(float); }
            set { _autoSpinTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoSpinTimeSpecified
        {
            get { return _autoSpinTime != null; }
            set { if (value == (_autoSpinTime == null)) _autoSpinTime = value ? this.autoSpinTime : (float?) null; }
        }
        private bool ShouldSerializeautoSpinTime() { return autoSpinTimeSpecified; }
        private void ResetautoSpinTime() { autoSpinTimeSpecified = false; }
        private float? _autoSpinUpTime;

        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = @"autoSpinUpTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoSpinUpTime
        {
            get { return _autoSpinUpTime ?? default(float); }
            set { _autoSpinUpTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoSpinUpTimeSpecified
        {
            get { return _autoSpinUpTime != null; }
            set { if (value == (_autoSpinUpTime == null)) _autoSpinUpTime = value ? this.autoSpinUpTime : (float?) null; }
        }
        private bool ShouldSerializeautoSpinUpTime() { return autoSpinUpTimeSpecified; }
        private void ResetautoSpinUpTime() { autoSpinUpTimeSpecified = false; }
        private float? _autoSpinDownTime;

        [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = @"autoSpinDownTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float autoSpinDownTime
        {
            get { return _autoSpinDownTime ?? default(float); }
            set { _autoSpinDownTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoSpinDownTimeSpecified
        {
            get { return _autoSpinDownTime != null; }
            set { if (value == (_autoSpinDownTime == null)) _autoSpinDownTime = value ? this.autoSpinDownTime : (float?) null; }
        }
        private bool ShouldSerializeautoSpinDownTime() { return autoSpinDownTimeSpecified; }
        private void ResetautoSpinDownTime() { autoSpinDownTimeSpecified = false; }
        private uint? _autoSpinDownFrom;

        /// <summary>
        /// Unsigned varint on tag 26, kept apart from startSpindownFrom on tag 11. Setting one
        /// never changes the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = @"autoSpinDownFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint autoSpinDownFrom
        {
            get { return _autoSpinDownFrom ?? default(uint); }
            set { _autoSpinDownFrom = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoSpinDownFromSpecified
        {
            get { return _autoSpinDownFrom != null; }
            set { if (value == (_autoSpinDownFrom == null)) _autoSpinDownFrom = value ? this.autoSpinDownFrom : (uint?) null; }
        }
        private bool ShouldSerializeautoSpinDownFrom() { return autoSpinDownFromSpecified; }
        private void ResetautoSpinDownFrom() { autoSpinDownFromSpecified = false; }
        private float? _anticipationTimeAdded;

        /// <summary>
        /// Float on tag 27. Negative values are accepted and written as given, since no code checks
        /// the sign.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name = @"anticipationTimeAdded", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float anticipationTimeAdded
        {
            get { return _anticipationTimeAdded ?? default(float); }
            set { _anticipationTimeAdded = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anticipationTimeAddedSpecified
        {
            get { return _anticipationTimeAdded != null; }
            set { if (value == (_anticipationTimeAdded == null)) _anticipationTimeAdded = value ? this.anticipationTimeAdded : (float?) null; }
        }
        private bool ShouldSerializeanticipationTimeAdded() { return anticipationTimeAddedSpecified; }
        private void ResetanticipationTimeAdded() { anticipationTimeAddedSpecified = false; }
        private uint? _anticipationSpinDownStart;

        /// <summary>
        /// Unsigned varint on tag 28. The getter gives 0 when absent, so check
        /// anticipationSpinDownStartSpecified before relying on it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name = @"anticipationSpinDownStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anticipationSpinDownStart
        {
            get { return _anticipationSpinDownStart ?? default(uint); }
            set { _anticipationSpinDownStart = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anticipationSpinDownStartSpecified
        {
            get { return _anticipationSpinDownStart != null; }
            set { if (value == (_anticipationSpinDownStart == null)) _anticipationSpinDownStart = value ? this.anticipationSpinDownStart : (uint?) null; }
        }
        private bool ShouldSerializeanticipationSpinDownStart() { return anticipationSpinDownStartSpecified; }
        private void ResetanticipationSpinDownStart() { anticipationSpinDownStartSpecified = false; }
        /// <summary>
        /// Nullable bool, so there are three states: absent, explicit false and true. The default
        /// format writes a present flag as a varint 0 or 1.
        /// </summary>
        private bool? _showPrewind;

        [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name = @"showPrewind", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool showPrewind
        {
            // Reading an absent flag gives false, the same as an explicit false. Use
            // showPrewindSpecified to tell them apart.
            get { return _showPrewind ?? default(bool); }
            set { _showPrewind = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool showPrewindSpecified
        {
            get { return _showPrewind != null; }
            // Turning presence on for an absent flag stores an explicit false, following the same
            // branch as the numeric settings.
            set { if (value == (_showPrewind == null)) _showPrewind = value ? this.showPrewind : (bool?) null; }
        }
        private bool ShouldSerializeshowPrewind() { return showPrewindSpecified; }
        private void ResetshowPrewind() { showPrewindSpecified = false; }
        /// <summary>
        /// Same three-state pattern as _showPrewind on tag 30, the highest tag this class declares.
        /// </summary>
        private bool? _showBounce;

        [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name = @"showBounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool showBounce
        {
            get { return _showBounce ?? default(bool); }
            set { _showBounce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool showBounceSpecified
        {
            get { return _showBounce != null; }
            set { if (value == (_showBounce == null)) _showBounce = value ? this.showBounce : (bool?) null; }
        }
        private bool ShouldSerializeshowBounce() { return showBounceSpecified; }
        private void ResetshowBounce() { showBounceSpecified = false; }

        /// <summary>
        /// Stays null until the serializer needs it. It then holds any fields read with tags not
        /// declared in this class, so serializing the object again writes them back instead of
        /// dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Implements IExtensible for protobuf-net. Passing the field by ref lets the helper create
        /// and store the extension on first use when createIfMissing is true. With createIfMissing
        /// false, it returns whatever is already stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
