public sealed partial class MSlotsProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes a ChanceReward as a protobuf message: each entry of outcomes becomes its own field-1
	/// record, and then any unknown fields kept from an earlier read are appended. Only the exact
	/// ChanceReward type is accepted; a derived instance reaches ThrowUnexpectedSubtype instead of
	/// being written with fields missing.
	/// </summary>
	private static void Write(calvetra.velvet.store.ChanceReward obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = typeof(calvetra.velvet.store.ChanceReward);
		if (obj.GetType() != type)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.ChanceReward), obj.GetType());
		}
		// A null outcomes list writes nothing for field 1, and so does an empty one, so on reading
		// both come back with no outcomes.
		global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome> outcomes = obj.outcomes;
		if (outcomes != null)
		{
			global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome> list = outcomes;
			int i = 0;
			// Count is captured once before the loop, so the list must not change while it is
			// being written. Entries are not packed: three outcomes give three separate field-1
			// headers, each followed by its own length-delimited nested message.
			for (int count = list.Count; i < count; i++)
			{
				calvetra.velvet.store.ChanceOutcome value = list[i];
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				// StartSubItem opens the length-delimited nested message and EndSubItem closes it
				// with the token it returned. The nested Write must run between them, and each
				// element needs its own matching pair.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
				global::MSlotsProtoSerializer.Write(value, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data goes out after the known fields, so unknown fields captured by Read are
		// echoed back in the output.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a ChanceReward from the current message or sub-item, merging into obj when one is
	/// passed in. The loop ends when ReadFieldHeader returns zero, at end of input or at the end of
	/// the enclosing sub-item. The object is created lazily when the first field arrives, and the
	/// fallback after the loop gives an empty message a new instance, so the result is never null.
	/// </summary>
	private static calvetra.velvet.store.ChanceReward Read(calvetra.velvet.store.ChanceReward obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// Any field number other than 1 is kept as extension data on obj rather than dropped,
			// which lets Write round-trip it.
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					global::calvetra.velvet.store.ChanceReward chanceReward = new calvetra.velvet.store.ChanceReward();
					// NoteObject registers the new instance with the reader before any of its
					// fields are read.
					ProtoBuf.ProtoReader.NoteObject(chanceReward, source);
					obj = chanceReward;
				}
				source.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				global::calvetra.velvet.store.ChanceReward chanceReward2 = new calvetra.velvet.store.ChanceReward();
				ProtoBuf.ProtoReader.NoteObject(chanceReward2, source);
				obj = chanceReward2;
			}
			global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome> list = obj.outcomes;
			if (list == null)
			{
				list = new global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome>();
			}
			// The inner loop keeps reading while the next header repeats the same field number, so
			// a run of consecutive field-1 outcomes is consumed here in one pass. A later field-1
			// header that is not adjacent brings control back through the outer loop to this
			// branch.
			int fieldNumber2 = source.FieldNumber;
			do
			{
				global::System.Collections.Generic.List<calvetra.velvet.store.ChanceOutcome> list2 = list;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				// The target passed is null, so no existing outcome is handed in to merge into.
				calvetra.velvet.store.ChanceOutcome obj2 = global::MSlotsProtoSerializer.Read((global::calvetra.velvet.store.ChanceOutcome)null, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				list2.Add(obj2);
			}
			while (source.TryReadFieldHeader(fieldNumber2));
		}
		// Reached only when the message had no fields at all, for example a zero-length sub-item.
		if (obj == null)
		{
			global::calvetra.velvet.store.ChanceReward chanceReward3 = new calvetra.velvet.store.ChanceReward();
			ProtoBuf.ProtoReader.NoteObject(chanceReward3, source);
			obj = chanceReward3;
		}
		return obj;
	}

	/// <summary>
	/// Writes a CollectibleReward. The count goes out as field 1 only when countSpecified is set,
	/// so a count of 0 with the flag set is still written, while any count with the flag cleared is
	/// omitted.
	/// </summary>
	private static void Write(calvetra.velvet.store.CollectibleReward obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = typeof(calvetra.velvet.store.CollectibleReward);
		if (obj.GetType() != type)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.CollectibleReward), obj.GetType());
		}
		if (obj.countSpecified)
		{
			int value = obj.count;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// With the standard protobuf int32 varint, values 0 to 127 take one byte, while a
			// negative count is sign-extended and takes ten.
			ProtoBuf.ProtoWriter.WriteInt32(value, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a CollectibleReward and sets count and countSpecified together whenever field 1
	/// appears; if field 1 occurs more than once, the last value wins. Other fields become
	/// extension data, and an empty message yields a new instance with countSpecified left at its
	/// default.
	/// </summary>
	private static calvetra.velvet.store.CollectibleReward Read(calvetra.velvet.store.CollectibleReward obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					global::calvetra.velvet.store.CollectibleReward collectibleReward = new calvetra.velvet.store.CollectibleReward();
					ProtoBuf.ProtoReader.NoteObject(collectibleReward, source);
					obj = collectibleReward;
				}
				source.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				global::calvetra.velvet.store.CollectibleReward collectibleReward2 = new calvetra.velvet.store.CollectibleReward();
				ProtoBuf.ProtoReader.NoteObject(collectibleReward2, source);
				obj = collectibleReward2;
			}
			// Example: the bytes 08 05 are field 1 with a varint of 5, so count becomes 5 and
			// countSpecified becomes true.
			int count = source.ReadInt32();
			obj.count = count;
			obj.countSpecified = true;
		}
		if (obj == null)
		{
			global::calvetra.velvet.store.CollectibleReward collectibleReward3 = new calvetra.velvet.store.CollectibleReward();
			ProtoBuf.ProtoReader.NoteObject(collectibleReward3, source);
			obj = collectibleReward3;
		}
		return obj;
	}

	/// <summary>
	/// Writes a RewardList in field order: each reward as a separate field-1 nested message, then
	/// itemId as field 2, then invoiceId as field 3, then the retained extension data.
	/// </summary>
	private static void Write(calvetra.velvet.store.RewardList obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = typeof(calvetra.velvet.store.RewardList);
		if (obj.GetType() != type)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.RewardList), obj.GetType());
		}
		global::System.Collections.Generic.List<calvetra.velvet.store.Reward> rewards = obj.rewards;
		if (rewards != null)
		{
			global::System.Collections.Generic.List<calvetra.velvet.store.Reward> list = rewards;
			int i = 0;
			for (int count = list.Count; i < count; i++)
			{
				calvetra.velvet.store.Reward value = list[i];
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
				global::MSlotsProtoSerializer.Write(value, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// A string is written only when its Specified flag is true and the value is also non-null.
		// A flag that is set on a null string writes nothing, so after a round trip that flag
		// reads back as not set.
		if (obj.itemIdSpecified)
		{
			string itemId = obj.itemId;
			if (itemId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(itemId, dest);
			}
		}
		if (obj.invoiceIdSpecified)
		{
			string invoiceId = obj.invoiceId;
			if (invoiceId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(invoiceId, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a RewardList by dispatching on field number: 1 appends nested rewards, 2 and 3 read
	/// strings, and anything else is kept as extension data. Fields may arrive in any order, and
	/// each branch creates obj on first use.
	/// </summary>
	private static calvetra.velvet.store.RewardList Read(calvetra.velvet.store.RewardList obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (obj == null)
						{
							global::calvetra.velvet.store.RewardList rewardList = new calvetra.velvet.store.RewardList();
							ProtoBuf.ProtoReader.NoteObject(rewardList, source);
							obj = rewardList;
						}
						source.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							global::calvetra.velvet.store.RewardList rewardList2 = new calvetra.velvet.store.RewardList();
							ProtoBuf.ProtoReader.NoteObject(rewardList2, source);
							obj = rewardList2;
						}
						// A repeated field 3 replaces the earlier value, and invoiceIdSpecified is
						// set whenever the field is seen.
						string invoiceId = source.ReadString();
						if (invoiceId != null)
						{
							obj.invoiceId = invoiceId;
						}
						obj.invoiceIdSpecified = true;
					}
				}
				else
				{
					if (obj == null)
					{
						global::calvetra.velvet.store.RewardList rewardList3 = new calvetra.velvet.store.RewardList();
						ProtoBuf.ProtoReader.NoteObject(rewardList3, source);
						obj = rewardList3;
					}
					// Same handling as invoiceId: the last field-2 string wins, and
					// itemIdSpecified is set on sight.
					string itemId = source.ReadString();
					if (itemId != null)
					{
						obj.itemId = itemId;
					}
					obj.itemIdSpecified = true;
				}
			}
			else
			{
				if (obj == null)
				{
					global::calvetra.velvet.store.RewardList rewardList4 = new calvetra.velvet.store.RewardList();
					ProtoBuf.ProtoReader.NoteObject(rewardList4, source);
					obj = rewardList4;
				}
				global::System.Collections.Generic.List<calvetra.velvet.store.Reward> list = obj.rewards;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<calvetra.velvet.store.Reward>();
				}
				// Same run-reading pattern as for outcomes: consecutive field-1 entries are read
				// in this do-while, each passed to the Reward overload of Read with a null target.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<calvetra.velvet.store.Reward> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					calvetra.velvet.store.Reward obj2 = global::MSlotsProtoSerializer.Read((global::calvetra.velvet.store.Reward)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(obj2);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (obj == null)
		{
			global::calvetra.velvet.store.RewardList rewardList5 = new calvetra.velvet.store.RewardList();
			ProtoBuf.ProtoReader.NoteObject(rewardList5, source);
			obj = rewardList5;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Reward by emitting each non-null variant as its own nested message: wallet as field
	/// 1, energy as 2, chance as 3 and collectible as 4. Nothing here enforces that only one is
	/// set, so a Reward holding several variants writes all of them, in that order.
	/// </summary>
	private static void Write(calvetra.velvet.store.Reward obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = typeof(calvetra.velvet.store.Reward);
		if (obj.GetType() != type)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.Reward), obj.GetType());
		}
		calvetra.velvet.store.WalletReward walletReward = obj.walletReward;
		if (walletReward != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			// The nested Write overload is chosen at compile time by the static type of the field,
			// not by the runtime type of the value.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(walletReward, dest);
			global::MSlotsProtoSerializer.Write(walletReward, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		calvetra.velvet.store.EnergyReward energyReward = obj.energyReward;
		if (energyReward != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(energyReward, dest);
			global::MSlotsProtoSerializer.Write(energyReward, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
		}
		calvetra.velvet.store.ChanceReward chanceReward = obj.chanceReward;
		if (chanceReward != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(chanceReward, dest);
			global::MSlotsProtoSerializer.Write(chanceReward, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
		}
		calvetra.velvet.store.CollectibleReward collectibleReward = obj.collectibleReward;
		if (collectibleReward != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(collectibleReward, dest);
			global::MSlotsProtoSerializer.Write(collectibleReward, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a Reward with one branch per variant field. Each nested read passes the variant
	/// already on obj as its target, so when the same field number appears twice, the second
	/// occurrence is handed the first instance to merge into instead of starting from scratch.
	/// </summary>
	private static calvetra.velvet.store.Reward Read(calvetra.velvet.store.Reward obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (obj == null)
							{
								global::calvetra.velvet.store.Reward reward = new calvetra.velvet.store.Reward();
								ProtoBuf.ProtoReader.NoteObject(reward, source);
								obj = reward;
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								global::calvetra.velvet.store.Reward reward2 = new calvetra.velvet.store.Reward();
								ProtoBuf.ProtoReader.NoteObject(reward2, source);
								obj = reward2;
							}
							calvetra.velvet.store.CollectibleReward value = obj.collectibleReward;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// The result replaces obj.collectibleReward only when it is non-null.
							// The CollectibleReward Read above always returns an instance, so this
							// stores either the merged existing object or a newly built one.
							calvetra.velvet.store.CollectibleReward collectibleReward = global::MSlotsProtoSerializer.Read(value, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							calvetra.velvet.store.CollectibleReward collectibleReward2 = collectibleReward;
							if (collectibleReward2 != null)
							{
								obj.collectibleReward = collectibleReward2;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							global::calvetra.velvet.store.Reward reward3 = new calvetra.velvet.store.Reward();
							ProtoBuf.ProtoReader.NoteObject(reward3, source);
							obj = reward3;
						}
						calvetra.velvet.store.ChanceReward value2 = obj.chanceReward;
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
						// The ChanceReward read merges in the same way. Outcomes from a second
						// occurrence are read into the list that Read builds, not into a separate
						// ChanceReward.
						calvetra.velvet.store.ChanceReward chanceReward = global::MSlotsProtoSerializer.Read(value2, source);
						ProtoBuf.ProtoReader.EndSubItem(token2, source);
						calvetra.velvet.store.ChanceReward chanceReward2 = chanceReward;
						if (chanceReward2 != null)
						{
							obj.chanceReward = chanceReward2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						global::calvetra.velvet.store.Reward reward4 = new calvetra.velvet.store.Reward();
						ProtoBuf.ProtoReader.NoteObject(reward4, source);
						obj = reward4;
					}
					calvetra.velvet.store.EnergyReward value3 = obj.energyReward;
					ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
					calvetra.velvet.store.EnergyReward energyReward = global::MSlotsProtoSerializer.Read(value3, source);
					ProtoBuf.ProtoReader.EndSubItem(token3, source);
					calvetra.velvet.store.EnergyReward energyReward2 = energyReward;
					if (energyReward2 != null)
					{
						obj.energyReward = energyReward2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::calvetra.velvet.store.Reward reward5 = new calvetra.velvet.store.Reward();
					ProtoBuf.ProtoReader.NoteObject(reward5, source);
					obj = reward5;
				}
				calvetra.velvet.store.WalletReward value4 = obj.walletReward;
				ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
				calvetra.velvet.store.WalletReward walletReward = global::MSlotsProtoSerializer.Read(value4, source);
				ProtoBuf.ProtoReader.EndSubItem(token4, source);
				calvetra.velvet.store.WalletReward walletReward2 = walletReward;
				if (walletReward2 != null)
				{
					obj.walletReward = walletReward2;
				}
			}
		}
		if (obj == null)
		{
			global::calvetra.velvet.store.Reward reward6 = new calvetra.velvet.store.Reward();
			ProtoBuf.ProtoReader.NoteObject(reward6, source);
			obj = reward6;
		}
		return obj;
	}

	/// <summary>
	/// Writes a PlatformProductId: id as field 1 when it is non-null, then platform and region as
	/// fields 2 and 3. Unlike the optional fields elsewhere in this class, platform and region have
	/// no Specified flag and are written unconditionally, even when they hold their default value.
	/// </summary>
	private static void Write(calvetra.velvet.store.PlatformProductId obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = typeof(calvetra.velvet.store.PlatformProductId);
		if (obj.GetType() != type)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.PlatformProductId), obj.GetType());
		}
		string id = obj.id;
		if (id != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(id, dest);
		}
		calvetra.velvet.store.PlatformProductId.Platform platform = obj.platform;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		calvetra.velvet.store.PlatformProductId.Platform status = platform;
		calvetra.velvet.store.PlatformProductId.Platform platform2 = status;
		// Wire values come from this mapping, not from the enum's numeric values: IOS 1,
		// ANDROID_GOOGLE 2, ANDROID_AMAZON 3, UNKNOWN 4. It must stay in step with the switch
		// in Read.
		if (platform2 != calvetra.velvet.store.PlatformProductId.Platform.IOS)
		{
			if (platform2 != calvetra.velvet.store.PlatformProductId.Platform.ANDROID_GOOGLE)
			{
				if (platform2 != calvetra.velvet.store.PlatformProductId.Platform.ANDROID_AMAZON)
				{
					if (platform2 != calvetra.velvet.store.PlatformProductId.Platform.UNKNOWN)
					{
						// An enum value outside the four mapped cases, such as one produced by
						// casting an arbitrary int, throws here instead of writing an undefined
						// wire value.
						ProtoBuf.ProtoWriter.ThrowEnumException(dest, status);
					}
					else
					{
						ProtoBuf.ProtoWriter.WriteInt32(4, dest);
					}
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		calvetra.velvet.store.PlatformProductId.Region region = obj.region;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		calvetra.velvet.store.PlatformProductId.Region status2 = region;
		calvetra.velvet.store.PlatformProductId.Region region2 = status2;
		// Region is always written as well: US as 1, REST_OF_WORLD as 2. Any other value throws.
		if (region2 != calvetra.velvet.store.PlatformProductId.Region.US)
		{
			if (region2 != calvetra.velvet.store.PlatformProductId.Region.REST_OF_WORLD)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, status2);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a PlatformProductId. Platform and region are decoded into locals that start at their
	/// enum defaults and are then copied onto obj. An unknown field number is kept as extension
	/// data, while an unknown enum number throws.
	/// </summary>
	private static calvetra.velvet.store.PlatformProductId Read(calvetra.velvet.store.PlatformProductId obj, ProtoBuf.ProtoReader source)
	{
		calvetra.velvet.store.PlatformProductId.Platform platform = default(calvetra.velvet.store.PlatformProductId.Platform);
		calvetra.velvet.store.PlatformProductId.Region region = default(calvetra.velvet.store.PlatformProductId.Region);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (obj == null)
						{
							global::calvetra.velvet.store.PlatformProductId platformProductId = new calvetra.velvet.store.PlatformProductId();
							ProtoBuf.ProtoReader.NoteObject(platformProductId, source);
							obj = platformProductId;
						}
						source.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							global::calvetra.velvet.store.PlatformProductId platformProductId2 = new calvetra.velvet.store.PlatformProductId();
							ProtoBuf.ProtoReader.NoteObject(platformProductId2, source);
							obj = platformProductId2;
						}
						// Example: a varint of 2 in field 3 maps to REST_OF_WORLD, while a value
						// such as 5 reaches the default case and ThrowEnumException.
						int regionValue = source.ReadInt32();
						switch (regionValue)
						{
						case 1:
							region = calvetra.velvet.store.PlatformProductId.Region.US;
							break;
						case 2:
							region = calvetra.velvet.store.PlatformProductId.Region.REST_OF_WORLD;
							break;
						default:
							source.ThrowEnumException(typeof(calvetra.velvet.store.PlatformProductId.Region), regionValue);
							break;
						}
						// The chained assignment stores the decoded value on obj, so a repeated
						// field 3 leaves the last decoded region in place.
						region = (obj.region = region);
					}
				}
				else
				{
					if (obj == null)
					{
						global::calvetra.velvet.store.PlatformProductId platformProductId3 = new calvetra.velvet.store.PlatformProductId();
						ProtoBuf.ProtoReader.NoteObject(platformProductId3, source);
						obj = platformProductId3;
					}
					int platformValue = source.ReadInt32();
					switch (platformValue)
					{
					case 1:
						platform = calvetra.velvet.store.PlatformProductId.Platform.IOS;
						break;
					case 2:
						platform = calvetra.velvet.store.PlatformProductId.Platform.ANDROID_GOOGLE;
						break;
					case 3:
						platform = calvetra.velvet.store.PlatformProductId.Platform.ANDROID_AMAZON;
						break;
					case 4:
						platform = calvetra.velvet.store.PlatformProductId.Platform.UNKNOWN;
						break;
					default:
						source.ThrowEnumException(typeof(calvetra.velvet.store.PlatformProductId.Platform), platformValue);
						break;
					}
					// As with region, a repeated field 2 overwrites platform with the later value.
					platform = (obj.platform = platform);
				}
			}
			else
			{
				if (obj == null)
				{
					global::calvetra.velvet.store.PlatformProductId platformProductId4 = new calvetra.velvet.store.PlatformProductId();
					ProtoBuf.ProtoReader.NoteObject(platformProductId4, source);
					obj = platformProductId4;
				}
				// Field 1 has no Specified flag, so an absent id leaves obj.id at whatever the
				// object already held, which for a new instance is its constructor default.
				string id = source.ReadString();
				if (id != null)
				{
					obj.id = id;
				}
			}
		}
		if (obj == null)
		{
			global::calvetra.velvet.store.PlatformProductId platformProductId5 = new calvetra.velvet.store.PlatformProductId();
			ProtoBuf.ProtoReader.NoteObject(platformProductId5, source);
			obj = platformProductId5;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Product as fields 1 to 21 in ascending order: id, three repeated nested lists
	/// (platform ids as 2, costs as 3, rewards as 4), a run of optional scalars, the upgrades list
	/// at 18, and more optional scalars up to 21, followed by retained extension data. Protobuf
	/// readers accept fields in any order, but this writer keeps them ascending.
	/// </summary>
	private static void Write(calvetra.velvet.store.Product obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = typeof(calvetra.velvet.store.Product);
		if (obj.GetType() != type)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(calvetra.velvet.store.Product), obj.GetType());
		}
		string id = obj.id;
		if (id != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(id, dest);
		}
		// Example: two platform ids produce two field-2 records, each a length-prefixed
		// PlatformProductId message, in list order.
		global::System.Collections.Generic.List<calvetra.velvet.store.PlatformProductId> platformProductIds = obj.platformProductIds;
		if (platformProductIds != null)
		{
			global::System.Collections.Generic.List<calvetra.velvet.store.PlatformProductId> list = platformProductIds;
			int i = 0;
			for (int count = list.Count; i < count; i++)
			{
				calvetra.velvet.store.PlatformProductId value = list[i];
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
				global::MSlotsProtoSerializer.Write(value, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Costs and rewards use the same per-element pattern, with the Cost and Reward overloads
		// of Write picked by each list's element type.
		global::System.Collections.Generic.List<calvetra.velvet.store.Cost> costs = obj.costs;
		if (costs != null)
		{
			global::System.Collections.Generic.List<calvetra.velvet.store.Cost> list2 = costs;
			int j = 0;
			for (int count2 = list2.Count; j < count2; j++)
			{
				calvetra.velvet.store.Cost value2 = list2[j];
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(value2, dest);
				global::MSlotsProtoSerializer.Write(value2, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
			}
		}
		global::System.Collections.Generic.List<calvetra.velvet.store.Reward> rewards = obj.rewards;
		if (rewards != null)
		{
			global::System.Collections.Generic.List<calvetra.velvet.store.Reward> list3 = rewards;
			int k = 0;
			for (int count3 = list3.Count; k < count3; k++)
			{
				calvetra.velvet.store.Reward value3 = list3[k];
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(value3, dest);
				global::MSlotsProtoSerializer.Write(value3, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
			}
		}
		// From here on, each optional field follows the same rule: it is written only when its
		// Specified flag is true, and a string field also only when the value is non-null.
		if (obj.descriptionSpecified)
		{
			string description = obj.description;
			if (description != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(description, dest);
			}
		}
		if (obj.consumableSpecified)
		{
			bool value4 = obj.consumable;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			// A boolean goes out as a one-byte varint holding 0 or 1.
			ProtoBuf.ProtoWriter.WriteBoolean(value4, dest);
		}
		if (obj.useCountSpecified)
		{
			int value5 = obj.useCount;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
		}
		if (obj.giftableSpecified)
		{
			bool value6 = obj.giftable;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(value6, dest);
		}
		if (obj.startDateSpecified)
		{
			// startDate, endDate and endSaleDate are 64-bit values written as varints; nothing
			// here fixes their unit.
			long value7 = obj.startDate;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(value7, dest);
		}
		if (obj.endDateSpecified)
		{
			long value8 = obj.endDate;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(value8, dest);
		}
		if (obj.onSaleSpecified)
		{
			bool value9 = obj.onSale;
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(value9, dest);
		}
		if (obj.minClientVersionSupportedSpecified)
		{
			string minClientVersionSupported = obj.minClientVersionSupported;
			if (minClientVersionSupported != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(minClientVersionSupported, dest);
			}
		}
		if (obj.consumeImmediatelySpecified)
		{
			bool value10 = obj.consumeImmediately;
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(value10, dest);
		}
		if (obj.tagsSpecified)
		{
			string tags = obj.tags;
			if (tags != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tags, dest);
			}
		}
		if (obj.customFieldSpecified)
		{
			string customField = obj.customField;
			if (customField != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(customField, dest);
			}
		}
		if (obj.reportedCurrencySpecified)
		{
			string reportedCurrency = obj.reportedCurrency;
			if (reportedCurrency != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(reportedCurrency, dest);
			}
		}
		if (obj.reportedPriceSpecified)
		{
			double value11 = obj.reportedPrice;
			// reportedPrice is the only field that uses Fixed64. The double's eight IEEE 754 bytes
			// are written as they are rather than as a varint, so after the header it always takes
			// eight bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed64, dest);
			ProtoBuf.ProtoWriter.WriteDouble(value11, dest);
		}
		// Upgrades sit between fields 17 and 19 so the output stays in field-number order; a null
		// or empty list writes nothing for field 18.
		global::System.Collections.Generic.List<calvetra.velvet.store.Upgrade> upgrades = obj.upgrades;
		if (upgrades != null)
		{
			global::System.Collections.Generic.List<calvetra.velvet.store.Upgrade> list4 = upgrades;
			int l = 0;
			for (int count4 = list4.Count; l < count4; l++)
			{
				calvetra.velvet.store.Upgrade value12 = list4[l];
				ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(value12, dest);
				global::MSlotsProtoSerializer.Write(value12, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
			}
		}
		if (obj.endSaleDateSpecified)
		{
			long value13 = obj.endSaleDate;
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(value13, dest);
		}
		if (obj.invisibleSpecified)
		{
			bool value14 = obj.invisible;
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(value14, dest);
		}
		if (obj.weightSpecified)
		{
			// Weight uses the same int32 varint as count in CollectibleReward, so a negative
			// weight takes ten bytes.
			int value15 = obj.weight;
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(value15, dest);
		}
		// Unknown fields captured when this Product was read are written last, after field 21.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
