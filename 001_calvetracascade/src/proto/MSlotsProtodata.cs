#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace calvetra.cascade.proto {
  #region Messages
  /// <summary>
  /// Wraps one repeated field, tag 1, holding AccountLinkDefinition entries; the wrapper exists so
  /// a list can be sent as a single top-level message.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AccountLinkDefinitions")]
  [global::System.SerializableAttribute]
  public class AccountLinkDefinitions : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Created with the object and never replaced. protobuf-net fills repeated fields by adding to
    /// the existing list, so merging a second payload into an instance that already has entries
    /// appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition> _accountLinkDefinitions = new global::System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition>();
    /// <summary>
    /// The tag number, not the property name, identifies the field on the wire; changing it makes
    /// previously encoded data unreadable into this member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"accountLinkDefinitions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition> accountLinkDefinitions {
      get { return _accountLinkDefinitions; }
    }
  
    /// <summary>
    /// Stays null until protobuf-net requests it with createIfMissing set to true, which happens
    /// when a field with an undeclared tag is read. Those bytes are kept here and written back out
    /// when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface implementation, so it is hidden from a plain class reference. The
    /// field is passed by ref so the Extensible helper can create the extension object and store it
    /// in place.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one repeated string list plus five required scalars. None of the scalars has a Specified
  /// flag, so an unset value cannot be told apart from zero.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MachineLobbyConfig")]
  [global::System.SerializableAttribute]
  public class MachineLobbyConfig : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The scalar backing fields start at 0. Members 2 to 6 are marked IsRequired, so a fresh
    /// instance still serializes all five, each as an explicit zero.
    /// </summary>
    private uint _preloadCount;
    private float _fullShiftDuration;
    private float _lobbyScrollingFactor;
    private float _middlegroundScrollingFactor;
    private float _backgroundScrollingFactor;
    /// <summary>
    /// Location ids stay in wire order, and duplicates are kept because nothing here checks them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _locationIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"locationIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> locationIds {
      get { return _locationIds; }
    }

    /// <summary>
    /// TwosComplement on an unsigned value is a plain varint: 3 encodes in one byte, 300 needs two
    /// bytes, and any value up to 127 fits in one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"preloadCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint preloadCount {
      get { return _preloadCount; }
      set { _preloadCount = value; }
    }
    /// <summary>
    /// FixedSize floats always take four bytes, so 0.5 and 1000000 cost the same. The three
    /// scrolling factors below use the same encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fullShiftDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fullShiftDuration {
      get { return _fullShiftDuration; }
      set { _fullShiftDuration = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"lobbyScrollingFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float lobbyScrollingFactor {
      get { return _lobbyScrollingFactor; }
      set { _lobbyScrollingFactor = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"middlegroundScrollingFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float middlegroundScrollingFactor {
      get { return _middlegroundScrollingFactor; }
      set { _middlegroundScrollingFactor = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"backgroundScrollingFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float backgroundScrollingFactor {
      get { return _backgroundScrollingFactor; }
      set { _backgroundScrollingFactor = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

namespace calvetra.cascade.proto.lobbyv2 {

  /// <summary>
  /// Root of the lobbyv2 configuration: an ordered list of containers plus two optional
  /// sub-configurations that are either present or null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Config")]
  [global::System.SerializableAttribute]
  public class Config : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Containers stay in the order they had on the wire. The list is empty, not null, when the
    /// field is absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ContainerConfig> _containers = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ContainerConfig>();
    [global::ProtoBuf.ProtoMember(1, Name=@"containers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ContainerConfig> containers {
      get { return _containers; }
    }
  
    /// <summary>
    /// Null means absent. DefaultValue(null) means nothing is written while it is null, and after a
    /// read it stays null if tag 2 was missing, so code walking the tree has to handle null here.
    /// </summary>
    private calvetra.cascade.proto.lobbyv2.SlotContainerConfig _slotContainerConfig = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slotContainerConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public calvetra.cascade.proto.lobbyv2.SlotContainerConfig slotContainerConfig {
      get { return _slotContainerConfig; }
      set { _slotContainerConfig = value; }
    }
    /// <summary>
    /// Same presence rule as slotContainerConfig: it is null when tag 3 is absent and omitted from
    /// output while null.
    /// </summary>
    private calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig _scrollableMessageContainerConfig = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scrollableMessageContainerConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public calvetra.cascade.proto.lobbyv2.ScrollableMessageContainerConfig scrollableMessageContainerConfig {
      get { return _scrollableMessageContainerConfig; }
      set { _scrollableMessageContainerConfig = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One container: an ordered list of views plus two required floats that are always written, as
  /// zero if never assigned.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ContainerConfig")]
  [global::System.SerializableAttribute]
  public class ContainerConfig : global::ProtoBuf.IExtensible {
    private float _delay;
    private float _speed;
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ViewConfig> _views = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ViewConfig>();
    [global::ProtoBuf.ProtoMember(1, Name=@"views", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ViewConfig> views {
      get { return _views; }
    }

    /// <summary>
    /// A four-byte float. It differs in type from the int delay in
    /// ScrollableMessageContainerConfig, so the two values cannot be copied across unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float delay {
      get { return _delay; }
      set { _delay = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float speed {
      get { return _speed; }
      set { _speed = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The largest message: seven optional strings, five optional bools and five repeated lists. Each
  /// optional member has a value property, a Specified flag and a ShouldSerialize/Reset pair that
  /// together track whether the field was set.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ViewConfig")]
  [global::System.SerializableAttribute]
  public class ViewConfig : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Optional members are backed by string or bool? fields so that null can record "never set",
    /// separately from the value the getter reports.
    /// </summary>
    private string _viewType;
    private string _image;
    private string _deeplink;
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ComponentConfig> _components = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ComponentConfig>();
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> _properties = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues>();
    private bool? _defaultView;
    private string _imagePackFile;
    private string _layoutName;
    private readonly global::System.Collections.Generic.List<string> _applyOnPlatforms = new global::System.Collections.Generic.List<string>();
    private bool? _onClickDismiss;
    private bool? _freeze;
    private string _slotId;
    private readonly global::System.Collections.Generic.List<string> _applyOnVersions = new global::System.Collections.Generic.List<string>();
    private string _viewId;
    private bool? _keepHistory;
    private readonly global::System.Collections.Generic.List<string> _ignoreOnIds = new global::System.Collections.Generic.List<string>();
    private bool? _trackStats;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"viewType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string viewType {
      // Returns "" when unset, so this property alone cannot tell an unset field from an empty
      // string; check viewTypeSpecified for that.
      get { return _viewType ?? ""; }
      // Assigning null clears presence, so the field is not written. Assigning "" marks it
      // present, and an empty string field is written.
      set { _viewType = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep the flag out of XML serialization and designer property
    /// grids, so only the value property appears there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool viewTypeSpecified {
      // True once any non-null value has been stored, including "".
      get { return _viewType != null;}
      // Acts only when the requested state differs from the current one. Setting true while the
      // field is null stores this.viewType, which is "", making the field present and empty.
      // Setting false while it holds "abc" resets it to null and discards "abc". Setting true
      // while it is already set, or false while it is unset, changes nothing.
      set { if (value == (_viewType == null))_viewType = value ? this.viewType : (string)null; }
    }
    /// <summary>
    /// protobuf-net and the component model find ShouldSerializeX and ResetX by name through
    /// reflection, which is why they can be private. They must be renamed together with their
    /// property, or the pairing is lost.
    /// </summary>
    private bool ShouldSerializeviewType() { return viewTypeSpecified; }
    /// <summary>
    /// Returns the field to the unset state by routing through the Specified setter, which clears
    /// the backing value.
    /// </summary>
    private void ResetviewType() { viewTypeSpecified = false; }
    
    /// <summary>
    /// Follows the same presence pattern as viewType: it reads "" when unset, and the Specified
    /// flag tells the two states apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string image {
      get { return _image ?? ""; }
      set { _image = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool imageSpecified {
      get { return _image != null;}
      set { if (value == (_image == null))_image = value ? this.image : (string)null; }
    }
    private bool ShouldSerializeimage() { return imageSpecified; }
    private void Resetimage() { imageSpecified = false; }
    
    /// <summary>
    /// The same optional-string pattern as viewType, at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deeplink", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deeplink {
      get { return _deeplink ?? ""; }
      set { _deeplink = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deeplinkSpecified {
      get { return _deeplink != null;}
      set { if (value == (_deeplink == null))_deeplink = value ? this.deeplink : (string)null; }
    }
    private bool ShouldSerializedeeplink() { return deeplinkSpecified; }
    private void Resetdeeplink() { deeplinkSpecified = false; }
    
    /// <summary>
    /// Each ComponentConfig carries its own properties list, separate from the view-level one
    /// below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"components", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ComponentConfig> components {
      get { return _components; }
    }

    /// <summary>
    /// A list, not a map. Two entries may carry the same key, and nothing here merges or removes
    /// duplicates, so lookups have to choose which entry to use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> properties {
      get { return _properties; }
    }

    /// <summary>
    /// Returns false when unset. Assigning false still marks the field present and writes an
    /// explicit false, whereas leaving it unset writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"defaultView", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool defaultView {
      get { return _defaultView ?? default(bool); }
      set { _defaultView = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool defaultViewSpecified {
      get { return _defaultView != null;}
      // With _defaultView null, setting defaultViewSpecified to true stores this.defaultView,
      // which is false, so the field becomes present with value false. Setting the flag to false
      // drops any stored value.
      set { if (value == (_defaultView == null))_defaultView = value ? this.defaultView : (bool?)null; }
    }
    private bool ShouldSerializedefaultView() { return defaultViewSpecified; }
    private void ResetdefaultView() { defaultViewSpecified = false; }
    
    /// <summary>
    /// The same optional-string pattern as viewType, at tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"imagePackFile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string imagePackFile {
      get { return _imagePackFile ?? ""; }
      set { _imagePackFile = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool imagePackFileSpecified {
      get { return _imagePackFile != null;}
      set { if (value == (_imagePackFile == null))_imagePackFile = value ? this.imagePackFile : (string)null; }
    }
    private bool ShouldSerializeimagePackFile() { return imagePackFileSpecified; }
    private void ResetimagePackFile() { imagePackFileSpecified = false; }
    
    /// <summary>
    /// The same optional-string pattern as viewType, at tag 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"layoutName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string layoutName {
      get { return _layoutName ?? ""; }
      set { _layoutName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool layoutNameSpecified {
      get { return _layoutName != null;}
      set { if (value == (_layoutName == null))_layoutName = value ? this.layoutName : (string)null; }
    }
    private bool ShouldSerializelayoutName() { return layoutNameSpecified; }
    private void ResetlayoutName() { layoutNameSpecified = false; }
    
    /// <summary>
    /// A repeated string field. It is empty when absent and never null, so callers can enumerate it
    /// without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"applyOnPlatforms", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> applyOnPlatforms {
      get { return _applyOnPlatforms; }
    }

    /// <summary>
    /// The same optional-bool pattern as defaultView: it reads false when unset and is written only
    /// when present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"onClickDismiss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool onClickDismiss {
      get { return _onClickDismiss ?? default(bool); }
      set { _onClickDismiss = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool onClickDismissSpecified {
      get { return _onClickDismiss != null;}
      set { if (value == (_onClickDismiss == null))_onClickDismiss = value ? this.onClickDismiss : (bool?)null; }
    }
    private bool ShouldSerializeonClickDismiss() { return onClickDismissSpecified; }
    private void ResetonClickDismiss() { onClickDismissSpecified = false; }
    
    /// <summary>
    /// The same optional-bool pattern as defaultView, at tag 11.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"freeze", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool freeze {
      get { return _freeze ?? default(bool); }
      set { _freeze = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool freezeSpecified {
      get { return _freeze != null;}
      set { if (value == (_freeze == null))_freeze = value ? this.freeze : (bool?)null; }
    }
    private bool ShouldSerializefreeze() { return freezeSpecified; }
    private void Resetfreeze() { freezeSpecified = false; }
    
    /// <summary>
    /// The same optional-string pattern as viewType. An unset slotId reads as "", which is
    /// indistinguishable from an empty id unless slotIdSpecified is checked.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotId {
      get { return _slotId ?? ""; }
      set { _slotId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIdSpecified {
      get { return _slotId != null;}
      set { if (value == (_slotId == null))_slotId = value ? this.slotId : (string)null; }
    }
    private bool ShouldSerializeslotId() { return slotIdSpecified; }
    private void ResetslotId() { slotIdSpecified = false; }
    
    /// <summary>
    /// Stored as plain strings; nothing in this class parses or compares them as version numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"applyOnVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> applyOnVersions {
      get { return _applyOnVersions; }
    }

    /// <summary>
    /// The same optional-string pattern as viewType, at tag 14.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"viewId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string viewId {
      get { return _viewId ?? ""; }
      set { _viewId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool viewIdSpecified {
      get { return _viewId != null;}
      set { if (value == (_viewId == null))_viewId = value ? this.viewId : (string)null; }
    }
    private bool ShouldSerializeviewId() { return viewIdSpecified; }
    private void ResetviewId() { viewIdSpecified = false; }
    
    /// <summary>
    /// The same optional-bool pattern as defaultView, at tag 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"keepHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool keepHistory {
      get { return _keepHistory ?? default(bool); }
      set { _keepHistory = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keepHistorySpecified {
      get { return _keepHistory != null;}
      set { if (value == (_keepHistory == null))_keepHistory = value ? this.keepHistory : (bool?)null; }
    }
    private bool ShouldSerializekeepHistory() { return keepHistorySpecified; }
    private void ResetkeepHistory() { keepHistorySpecified = false; }
    
    /// <summary>
    /// A repeated string list, empty when absent; duplicates are kept as received.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name=@"ignoreOnIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ignoreOnIds {
      get { return _ignoreOnIds; }
    }

    /// <summary>
    /// The same optional-bool pattern as defaultView, at tag 17, the highest tag in this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"trackStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool trackStats {
      get { return _trackStats ?? default(bool); }
      set { _trackStats = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool trackStatsSpecified {
      get { return _trackStats != null;}
      set { if (value == (_trackStats == null))_trackStats = value ? this.trackStats : (bool?)null; }
    }
    private bool ShouldSerializetrackStats() { return trackStatsSpecified; }
    private void ResettrackStats() { trackStatsSpecified = false; }
    
    /// <summary>
    /// Each class keeps its own extension store, so unknown fields are preserved per message
    /// instance and not shared across the tree.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One component in a view: an optional type string, its own KeyValues list and one optional
  /// bool, all using the same presence pattern as ViewConfig.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ComponentConfig")]
  [global::System.SerializableAttribute]
  public class ComponentConfig : global::ProtoBuf.IExtensible {
    private string _componentType;
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> _properties = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues>();
    private bool? _killViewWithMe;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"componentType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string componentType {
      // Reads "" when unset; componentTypeSpecified separates an unset type from an empty one.
      get { return _componentType ?? ""; }
      set { _componentType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool componentTypeSpecified {
      get { return _componentType != null;}
      set { if (value == (_componentType == null))_componentType = value ? this.componentType : (string)null; }
    }
    private bool ShouldSerializecomponentType() { return componentTypeSpecified; }
    private void ResetcomponentType() { componentTypeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> properties {
      get { return _properties; }
    }

    /// <summary>
    /// Reads false when unset. Explicitly assigning false makes the field present, so it is
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"killViewWithMe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool killViewWithMe {
      get { return _killViewWithMe ?? default(bool); }
      set { _killViewWithMe = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool killViewWithMeSpecified {
      get { return _killViewWithMe != null;}
      set { if (value == (_killViewWithMe == null))_killViewWithMe = value ? this.killViewWithMe : (bool?)null; }
    }
    private bool ShouldSerializekillViewWithMe() { return killViewWithMeSpecified; }
    private void ResetkillViewWithMe() { killViewWithMeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a required integer delay, a property bag and an ordered list of messages.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ScrollableMessageContainerConfig")]
  [global::System.SerializableAttribute]
  public class ScrollableMessageContainerConfig : global::ProtoBuf.IExtensible {
    private int _delay;
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> _properties = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues>();
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ScrollableMessage> _messages = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ScrollableMessage>();
    /// <summary>
    /// An int written as a plain two's-complement varint, not zigzag. Small non-negative values
    /// take one or two bytes, but any negative value, for example -1, takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int delay {
      get { return _delay; }
      set { _delay = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> properties {
      get { return _properties; }
    }

    /// <summary>
    /// Messages keep their wire order. The list is empty, not null, when none were sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.ScrollableMessage> messages {
      get { return _messages; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both strings are required and have no ?? fallback or Specified flag, so each getter returns
  /// null until a value is assigned or read, unlike the optional strings elsewhere.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ScrollableMessage")]
  [global::System.SerializableAttribute]
  public class ScrollableMessage : global::ProtoBuf.IExtensible {
    private string _id;
    /// <summary>
    /// Kept as the raw string; no color parsing or format check happens in this class.
    /// </summary>
    private string _hexColor;
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> _properties = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hexColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hexColor {
      get { return _hexColor; }
      set { _hexColor = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.KeyValues> properties {
      get { return _properties; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a repeated list of slot ids; an absent field yields an empty list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SlotContainerConfig")]
  [global::System.SerializableAttribute]
  public class SlotContainerConfig : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<string> _specialSlots = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"specialSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> specialSlots {
      get { return _specialSlots; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single key with any number of string values. An entry may have an empty values list, and the
  /// same key may appear in several entries of an enclosing list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"KeyValues")]
  [global::System.SerializableAttribute]
  public class KeyValues : global::ProtoBuf.IExtensible {
    private string _key;
    private readonly global::System.Collections.Generic.List<string> _values = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      // An unset key reads as "". Check keySpecified to tell a missing key from an empty one.
      get { return _key ?? ""; }
      set { _key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keySpecified {
      get { return _key != null;}
      set { if (value == (_key == null))_key = value ? this.key : (string)null; }
    }
    private bool ShouldSerializekey() { return keySpecified; }
    private void Resetkey() { keySpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> values {
      // The values keep their wire order, and repeated values are not collapsed.
      get { return _values; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One interaction record with four required fields. The strings return null until assigned, and
  /// the timestamp starts at 0, which is still written because the field is required.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LobbyViewInteraction")]
  [global::System.SerializableAttribute]
  public class LobbyViewInteraction : global::ProtoBuf.IExtensible {
    private string _id;
    private string _type;
    private ulong _timestamp;
    private string _sessionHash;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// A ulong written as a varint at seven bits per byte: 1000000 needs 20 bits and therefore
    /// three bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sessionHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sessionHash {
      get { return _sessionHash; }
      set { _sessionHash = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a repeated list of interaction records so a batch travels as a single message; an empty
  /// batch writes no entries for tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LobbyViewInteractionList")]
  [global::System.SerializableAttribute]
  public class LobbyViewInteractionList : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.LobbyViewInteraction> _lobbyViewInteractions = new global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.LobbyViewInteraction>();
    [global::ProtoBuf.ProtoMember(1, Name=@"lobbyViewInteractions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<calvetra.cascade.proto.lobbyv2.LobbyViewInteraction> lobbyViewInteractions {
      get { return _lobbyViewInteractions; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  
}

#endregion Designer generated code
