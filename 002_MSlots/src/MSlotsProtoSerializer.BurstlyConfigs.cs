/*
 * Protocol-buffer encoding and decoding for a boot configuration, a set of per-app ad
 * configurations with their regions, platforms and zone maps, and a cascade game configuration,
 * written as static Read and Write overloads that the compiler picks by the instance's declared
 * type. Each Read loops over field headers until the reader reports the end of the current
 * message, creates the target object only when the first field arrives, and reads nested messages
 * between StartSubItem and EndSubItem. Field numbers it does not recognise are kept as extension
 * data on the object. Each Write first rejects subclasses, then emits only fields that are flagged
 * as specified or are non-null lists, and finally appends any stored extension data. The read
 * chain for ad settings runs from the configuration set to each configuration and from there to
 * each zone map.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MSlotsProtoSerializer : TypeModel
{
	/// <summary>
	/// Decodes fields 1 through 9, each a nested message, into the matching member. For each one it
	/// passes the member's current value into the nested Read, so a field that repeats on the wire
	/// merges into the same sub-object instead of starting over. A caller may pass null, and the
	/// object is then created when the first field arrives.
	/// </summary>
	private static global::calvetra.cascade.proto.BootStrapConfig Read(global::calvetra.cascade.proto.BootStrapConfig instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 when the current message or sub-item has no more bytes, so
		// this loop also stops at the end of a nested message.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created only when a field is actually read, and NoteObject
				// registers it with the reader. The same block is repeated in every case because
				// any field may arrive first.
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig, source);
				}
				// The returned token must go back to EndSubItem with the same reader, so the
				// reader leaves the nested message's length-limited region and resumes the outer
				// message.
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig = Read(instance.saveIntervalConfig, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.SaveIntervalConfig saveIntervalConfig2 = saveIntervalConfig;
				// A null result leaves the existing member as it is instead of clearing it.
				if (saveIntervalConfig2 != null)
				{
					instance.saveIntervalConfig = saveIntervalConfig2;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig2 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig2, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.AssetConfig assetConfig = Read(instance.asset_config, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.AssetConfig assetConfig2 = assetConfig;
				if (assetConfig2 != null)
				{
					instance.asset_config = assetConfig2;
				}
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig3 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig3, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.ConfigSettings configSettings = Read(instance.config_settings, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.ConfigSettings configSettings2 = configSettings;
				if (configSettings2 != null)
				{
					instance.config_settings = configSettings2;
				}
				continue;
			}
			case 4:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig4 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig4, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.KillSwitchConfig killSwitchConfig = Read(instance.killSwitchConfig, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.KillSwitchConfig killSwitchConfig2 = killSwitchConfig;
				if (killSwitchConfig2 != null)
				{
					instance.killSwitchConfig = killSwitchConfig2;
				}
				continue;
			}
			case 5:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig5 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig5, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig = Read(instance.burstlyBootConfig, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.BurstlyBootConfig burstlyBootConfig2 = burstlyBootConfig;
				if (burstlyBootConfig2 != null)
				{
					instance.burstlyBootConfig = burstlyBootConfig2;
				}
				continue;
			}
			case 6:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig6 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig6, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig = Read(instance.tournamentsBootConfig, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.TournamentsBootConfig tournamentsBootConfig2 = tournamentsBootConfig;
				if (tournamentsBootConfig2 != null)
				{
					instance.tournamentsBootConfig = tournamentsBootConfig2;
				}
				continue;
			}
			case 7:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig7 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig7, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.AgeCheckConfig ageCheckConfig = Read(instance.ageCheckConfig, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.AgeCheckConfig ageCheckConfig2 = ageCheckConfig;
				if (ageCheckConfig2 != null)
				{
					instance.ageCheckConfig = ageCheckConfig2;
				}
				continue;
			}
			case 8:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig8 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig8, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig = Read(instance.boosterSeedConfig, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.BoosterSeedConfig boosterSeedConfig2 = boosterSeedConfig;
				if (boosterSeedConfig2 != null)
				{
					instance.boosterSeedConfig = boosterSeedConfig2;
				}
				continue;
			}
			case 9:
			{
				if (instance == null)
				{
					global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig9 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
					ProtoReader.NoteObject(bootStrapConfig9, source);
				}
				SubItemToken value = ProtoReader.StartSubItem(source);
				global::calvetra.cascade.proto.GameProperties gameProperties = Read(instance.gameProperties, source);
				ProtoReader.EndSubItem(value, source);
				global::calvetra.cascade.proto.GameProperties gameProperties2 = gameProperties;
				if (gameProperties2 != null)
				{
					instance.gameProperties = gameProperties2;
				}
				continue;
			}
			}
			// Field numbers outside 1 to 9 reach this point. Their raw bytes are stored on the
			// instance as extension data rather than dropped, so a later Write can emit them
			// again.
			if (instance == null)
			{
				global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig10 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
				ProtoReader.NoteObject(bootStrapConfig10, source);
			}
			source.AppendExtensionData(instance);
		}
		// Input with no fields at all still produces a new, registered object, so a caller that
		// passes null never gets null back.
		if (instance == null)
		{
			global::calvetra.cascade.proto.BootStrapConfig bootStrapConfig11 = (instance = new global::calvetra.cascade.proto.BootStrapConfig());
			ProtoReader.NoteObject(bootStrapConfig11, source);
		}
		return instance;
	}

	/// <summary>
	/// Encodes the configuration list as repeated field 1, one length-delimited entry per element.
	/// </summary>
	private static void Write(global::calvetra.cascade.config.burstly.BurstlyConfigs instance, ProtoWriter dest)
	{
		// Only the exact type is accepted, because these methods know only this type's field
		// layout. A derived instance throws before anything is written.
		if (instance.GetType() != typeof(global::calvetra.cascade.config.burstly.BurstlyConfigs))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.config.burstly.BurstlyConfigs), instance.GetType());
		}
		List<global::calvetra.cascade.config.burstly.BurstlyConfig> configs = instance.configs;
		if (configs != null)
		{
			// Each element gets its own header and its own length-prefixed body. A null list and
			// an empty list both produce no bytes, so a reader cannot tell them apart.
			foreach (global::calvetra.cascade.config.burstly.BurstlyConfig item in configs)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields kept from an earlier read are written after the known fields, which
		// preserves them across a read and write round trip.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes repeated field 1 into BurstlyConfig elements. Any other field number is kept as
	/// extension data.
	/// </summary>
	private static global::calvetra.cascade.config.burstly.BurstlyConfigs Read(global::calvetra.cascade.config.burstly.BurstlyConfigs instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					global::calvetra.cascade.config.burstly.BurstlyConfigs burstlyConfigs = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfigs());
					ProtoReader.NoteObject(burstlyConfigs, source);
				}
				List<global::calvetra.cascade.config.burstly.BurstlyConfig> list = instance.configs;
				if (list == null)
				{
					list = new List<global::calvetra.cascade.config.burstly.BurstlyConfig>();
				}
				// Consecutive elements of a repeated field share the same field number.
				// TryReadFieldHeader consumes the next header only if it matches, so a run of
				// three field 1 entries is read by one pass of this do/while, and a different
				// header is left for the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<global::calvetra.cascade.config.burstly.BurstlyConfig> obj = list;
					SubItemToken value = ProtoReader.StartSubItem(source);
					// Passing null makes the element Read build a fresh object for each entry, so
					// elements are never merged into one another.
					global::calvetra.cascade.config.burstly.BurstlyConfig burstlyConfig = Read((global::calvetra.cascade.config.burstly.BurstlyConfig) null, source);
					ProtoReader.EndSubItem(value, source);
					obj.Add(burstlyConfig);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (instance == null)
			{
				global::calvetra.cascade.config.burstly.BurstlyConfigs burstlyConfigs2 = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfigs());
				ProtoReader.NoteObject(burstlyConfigs2, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			global::calvetra.cascade.config.burstly.BurstlyConfigs burstlyConfigs3 = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfigs());
			ProtoReader.NoteObject(burstlyConfigs3, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes the optional appId (field 1), region (field 2) and platform (field 3), each only when
	/// its Specified flag is set, followed by every zone map as repeated field 4.
	/// </summary>
	private static void Write(global::calvetra.cascade.config.burstly.BurstlyConfig instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::calvetra.cascade.config.burstly.BurstlyConfig))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.config.burstly.BurstlyConfig), instance.GetType());
		}
		// Both conditions must hold. A specified but null appId writes nothing, so after a round
		// trip appIdSpecified comes back false.
		if (instance.appIdSpecified)
		{
			string appId = instance.appId;
			if (appId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(appId, dest);
			}
		}
		if (instance.regionSpecified)
		{
			global::calvetra.cascade.config.burstly.Region region = instance.region;
			// Enum members are mapped explicitly to wire numbers (US=0, ROW=1), so reordering or
			// renumbering the C# enum does not change the encoding. Adding a member requires a
			// matching case here and in every Read, or it throws.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			switch (region)
			{
			case global::calvetra.cascade.config.burstly.Region.US:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case global::calvetra.cascade.config.burstly.Region.ROW:
				ProtoWriter.WriteInt32(1, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, region);
				break;
			}
		}
		// Platform uses the same explicit mapping, IOS=0, ANDROID=1, AMAZON=2. These numbers must
		// stay in step with the platform decode in the Read below and in the standalone
		// AppPlatform Read.
		if (instance.platformSpecified)
		{
			global::calvetra.cascade.config.burstly.AppPlatform appPlatform = instance.platform;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			switch (appPlatform)
			{
			case global::calvetra.cascade.config.burstly.AppPlatform.IOS:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case global::calvetra.cascade.config.burstly.AppPlatform.ANDROID:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case global::calvetra.cascade.config.burstly.AppPlatform.AMAZON:
				ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, appPlatform);
				break;
			}
		}
		// Zone maps are not gated by a flag. Only a null list is skipped, and each entry is
		// written as its own length-delimited field 4.
		List<global::calvetra.cascade.config.burstly.ZoneMap> zoneMap = instance.zoneMap;
		if (zoneMap != null)
		{
			foreach (global::calvetra.cascade.config.burstly.ZoneMap item in zoneMap)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes the appId, region, platform and zone map fields. For each scalar it also sets the
	/// Specified flag, so a decoded object writes the same fields back out.
	/// </summary>
	private static global::calvetra.cascade.config.burstly.BurstlyConfig Read(global::calvetra.cascade.config.burstly.BurstlyConfig instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					global::calvetra.cascade.config.burstly.BurstlyConfig burstlyConfig = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfig());
					ProtoReader.NoteObject(burstlyConfig, source);
				}
				// If a string field repeats, the later value overwrites the earlier one.
				string text = source.ReadString();
				if (text != null)
				{
					instance.appId = text;
				}
				instance.appIdSpecified = true;
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					global::calvetra.cascade.config.burstly.BurstlyConfig burstlyConfig2 = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfig());
					ProtoReader.NoteObject(burstlyConfig2, source);
				}
				int num2 = source.ReadInt32();
				// Casting to uint also rejects negatives: -1 becomes 4294967295, which is above 1,
				// so only 0 (US) and 1 (ROW) are accepted and anything else throws.
				if ((uint)num2 <= 1u)
				{
					// Once the range check has passed, only 0 and 1 remain, so a single test
					// decides the value. For example, wire 0 gives US and wire 1 gives ROW.
					global::calvetra.cascade.config.burstly.Region val = (instance.region = ((num2 == 0) ? global::calvetra.cascade.config.burstly.Region.US : global::calvetra.cascade.config.burstly.Region.ROW));
				}
				else
				{
					// This branch throws, so regionSpecified is not set for a rejected value.
					source.ThrowEnumException(typeof(global::calvetra.cascade.config.burstly.Region), num2);
				}
				instance.regionSpecified = true;
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					global::calvetra.cascade.config.burstly.BurstlyConfig burstlyConfig3 = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfig());
					ProtoReader.NoteObject(burstlyConfig3, source);
				}
				int num2 = source.ReadInt32();
				// The same unsigned test accepts only 0 (IOS), 1 (ANDROID) and 2 (AMAZON). A
				// negative or larger wire value throws and does not fall through to AMAZON.
				if ((uint)num2 <= 2u)
				{
					// Worked through: wire 2 fails num2 == 0 and num2 == 1 and lands on AMAZON,
					// while wire 1 gives ANDROID.
					global::calvetra.cascade.config.burstly.AppPlatform val2 = (instance.platform = ((num2 == 0) ? global::calvetra.cascade.config.burstly.AppPlatform.IOS : ((num2 == 1) ? global::calvetra.cascade.config.burstly.AppPlatform.ANDROID : global::calvetra.cascade.config.burstly.AppPlatform.AMAZON)));
				}
				else
				{
					source.ThrowEnumException(typeof(global::calvetra.cascade.config.burstly.AppPlatform), num2);
				}
				instance.platformSpecified = true;
				continue;
			}
			case 4:
			{
				if (instance == null)
				{
					global::calvetra.cascade.config.burstly.BurstlyConfig burstlyConfig4 = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfig());
					ProtoReader.NoteObject(burstlyConfig4, source);
				}
				List<global::calvetra.cascade.config.burstly.ZoneMap> list = instance.zoneMap;
				if (list == null)
				{
					list = new List<global::calvetra.cascade.config.burstly.ZoneMap>();
				}
				// The same run-reading pattern as the configuration list: consecutive field 4
				// headers are read in one do/while, and each entry is a fresh ZoneMap because null
				// is passed in.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<global::calvetra.cascade.config.burstly.ZoneMap> obj = list;
					SubItemToken value = ProtoReader.StartSubItem(source);
					global::calvetra.cascade.config.burstly.ZoneMap zoneMap = Read((global::calvetra.cascade.config.burstly.ZoneMap) null, source);
					ProtoReader.EndSubItem(value, source);
					obj.Add(zoneMap);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (instance == null)
			{
				global::calvetra.cascade.config.burstly.BurstlyConfig burstlyConfig5 = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfig());
				ProtoReader.NoteObject(burstlyConfig5, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			global::calvetra.cascade.config.burstly.BurstlyConfig burstlyConfig6 = (instance = new global::calvetra.cascade.config.burstly.BurstlyConfig());
			ProtoReader.NoteObject(burstlyConfig6, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes name as field 1 and zoneId as field 2. Each string is written only when its flag is
	/// set and its value is non-null.
	/// </summary>
	private static void Write(global::calvetra.cascade.config.burstly.ZoneMap instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::calvetra.cascade.config.burstly.ZoneMap))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.config.burstly.ZoneMap), instance.GetType());
		}
		if (instance.nameSpecified)
		{
			string name = instance.name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(name, dest);
			}
		}
		if (instance.zoneIdSpecified)
		{
			string zoneId = instance.zoneId;
			if (zoneId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(zoneId, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads name and zoneId and marks each one specified. If either field repeats, the last value
	/// wins, and other field numbers go to extension data.
	/// </summary>
	private static global::calvetra.cascade.config.burstly.ZoneMap Read(global::calvetra.cascade.config.burstly.ZoneMap instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					global::calvetra.cascade.config.burstly.ZoneMap zoneMap = (instance = new global::calvetra.cascade.config.burstly.ZoneMap());
					ProtoReader.NoteObject(zoneMap, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.name = text;
				}
				instance.nameSpecified = true;
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					global::calvetra.cascade.config.burstly.ZoneMap zoneMap2 = (instance = new global::calvetra.cascade.config.burstly.ZoneMap());
					ProtoReader.NoteObject(zoneMap2, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.zoneId = text;
				}
				instance.zoneIdSpecified = true;
				continue;
			}
			}
			// Unknown fields still cause the object to be created, so even a zone map that holds
			// only unrecognised fields is returned as a real object.
			if (instance == null)
			{
				global::calvetra.cascade.config.burstly.ZoneMap zoneMap3 = (instance = new global::calvetra.cascade.config.burstly.ZoneMap());
				ProtoReader.NoteObject(zoneMap3, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			global::calvetra.cascade.config.burstly.ZoneMap zoneMap4 = (instance = new global::calvetra.cascade.config.burstly.ZoneMap());
			ProtoReader.NoteObject(zoneMap4, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes a Region on its own, under field number 1, using the same 0/1 mapping as the region
	/// field inside BurstlyConfig.
	/// </summary>
	private static void Write(global::calvetra.cascade.config.burstly.Region instance, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (instance)
		{
		case global::calvetra.cascade.config.burstly.Region.US:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case global::calvetra.cascade.config.burstly.Region.ROW:
			ProtoWriter.WriteInt32(1, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, instance);
			break;
		}
	}

	/// <summary>
	/// Reads one varint from the reader's current position and maps it with the same unsigned range
	/// check as the region field. The incoming instance value does not affect the result.
	/// </summary>
	private static global::calvetra.cascade.config.burstly.Region Read(global::calvetra.cascade.config.burstly.Region instance, ProtoReader source)
	{
		global::calvetra.cascade.config.burstly.Region result = default(global::calvetra.cascade.config.burstly.Region);
		int num = source.ReadInt32();
		if ((uint)num <= 1u)
		{
			global::calvetra.cascade.config.burstly.Region result2 = (result = ((num == 0) ? global::calvetra.cascade.config.burstly.Region.US : global::calvetra.cascade.config.burstly.Region.ROW));
		}
		else
		{
			source.ThrowEnumException(typeof(global::calvetra.cascade.config.burstly.Region), num);
		}
		return result;
	}

	/// <summary>
	/// Writes an AppPlatform on its own under field 1, using the same 0/1/2 mapping as the platform
	/// field inside BurstlyConfig.
	/// </summary>
	private static void Write(global::calvetra.cascade.config.burstly.AppPlatform instance, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (instance)
		{
		case global::calvetra.cascade.config.burstly.AppPlatform.IOS:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case global::calvetra.cascade.config.burstly.AppPlatform.ANDROID:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case global::calvetra.cascade.config.burstly.AppPlatform.AMAZON:
			ProtoWriter.WriteInt32(2, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, instance);
			break;
		}
	}

	/// <summary>
	/// Reads one varint and accepts only 0 to 2, mapping them the same way as the platform field
	/// inside BurstlyConfig. The incoming instance value is not used.
	/// </summary>
	private static global::calvetra.cascade.config.burstly.AppPlatform Read(global::calvetra.cascade.config.burstly.AppPlatform instance, ProtoReader source)
	{
		global::calvetra.cascade.config.burstly.AppPlatform result = default(global::calvetra.cascade.config.burstly.AppPlatform);
		int num = source.ReadInt32();
		if ((uint)num <= 2u)
		{
			global::calvetra.cascade.config.burstly.AppPlatform result2 = (result = ((num == 0) ? global::calvetra.cascade.config.burstly.AppPlatform.IOS : ((num == 1) ? global::calvetra.cascade.config.burstly.AppPlatform.ANDROID : global::calvetra.cascade.config.burstly.AppPlatform.AMAZON)));
		}
		else
		{
			source.ThrowEnumException(typeof(global::calvetra.cascade.config.burstly.AppPlatform), num);
		}
		return result;
	}

	/// <summary>
	/// Writes fields in ascending order: lists 1 to 5 as repeated nested messages, three optional
	/// scalars as 6 to 8, then another resource list as 9. Each nested element is encoded by the
	/// Write overload for its own type.
	/// </summary>
	private static void Write(global::calvetra.cascade.proto.CascadeConfig instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::calvetra.cascade.proto.CascadeConfig))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::calvetra.cascade.proto.CascadeConfig), instance.GetType());
		}
		List<global::calvetra.cascade.proto.XPLevelConfig> xpLevels = instance.xpLevels;
		if (xpLevels != null)
		{
			foreach (global::calvetra.cascade.proto.XPLevelConfig item in xpLevels)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<global::calvetra.cascade.proto.SuiteConfig> suites = instance.suites;
		if (suites != null)
		{
			foreach (global::calvetra.cascade.proto.SuiteConfig item2 in suites)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		List<global::calvetra.cascade.proto.MoverConfig> movers = instance.movers;
		if (movers != null)
		{
			foreach (global::calvetra.cascade.proto.MoverConfig item3 in movers)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				SubItemToken token3 = ProtoWriter.StartSubItem(item3, dest);
				Write(item3, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
		}
		List<global::calvetra.cascade.proto.Resource> globalResourceFiles = instance.globalResourceFiles;
		if (globalResourceFiles != null)
		{
			foreach (global::calvetra.cascade.proto.Resource item4 in globalResourceFiles)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token4 = ProtoWriter.StartSubItem(item4, dest);
				Write(item4, dest);
				ProtoWriter.EndSubItem(token4, dest);
			}
		}
		// Global and suite resource lists hold the same Resource type, and only their field
		// numbers, 4 and 5, keep them apart on the wire. Swapping those numbers would silently
		// move files between the lists.
		List<global::calvetra.cascade.proto.Resource> suite1ResourceFiles = instance.suite1ResourceFiles;
		if (suite1ResourceFiles != null)
		{
			foreach (global::calvetra.cascade.proto.Resource item5 in suite1ResourceFiles)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token5 = ProtoWriter.StartSubItem(item5, dest);
				Write(item5, dest);
				ProtoWriter.EndSubItem(token5, dest);
			}
		}
		if (instance.globalXPMultiplierSpecified)
		{
			float globalXPMultiplier = instance.globalXPMultiplier;
			// A float is written as Fixed32, always four bytes, unlike the variable-length
			// integers that follow.
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(globalXPMultiplier, dest);
		}
		if (instance.numDailyFreeSpinsSpecified)
		{
			uint numDailyFreeSpins = instance.numDailyFreeSpins;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			// Unsigned values are written as varints, so small counts stay short. For example, 5
			// takes one byte and 300 takes two.
			ProtoWriter.WriteUInt32(numDailyFreeSpins, dest);
		}
		if (instance.globalBetMultiplierDailyFreeSpinsSpecified)
		{
			uint globalBetMultiplierDailyFreeSpins = instance.globalBetMultiplierDailyFreeSpins;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(globalBetMultiplierDailyFreeSpins, dest);
		}
		// Background resources use field 9, after the scalar fields, and are written exactly like
		// the other resource lists, one length-delimited entry per element.
		List<global::calvetra.cascade.proto.Resource> backgroundResourceFiles = instance.backgroundResourceFiles;
		if (backgroundResourceFiles != null)
		{
			foreach (global::calvetra.cascade.proto.Resource item6 in backgroundResourceFiles)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				SubItemToken token6 = ProtoWriter.StartSubItem(item6, dest);
				Write(item6, dest);
				ProtoWriter.EndSubItem(token6, dest);
			}
		}
		// Any unknown fields stored on the instance are appended last, after field 9.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
