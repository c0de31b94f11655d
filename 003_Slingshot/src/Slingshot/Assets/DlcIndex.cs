/*
 * Holds a list of named pack groups, each with its asset pack entries, and moves it between three
 * forms: JSON text through a static JsonDlcIndexSerializer, a FlatBuffer file written by
 * cacheDlcIndexToFile, and that file read back by readCachedDlcIndex. Writing works depth first,
 * building each pack, then each group, then the root table, because a FlatBuffers table can only
 * be started once the strings and vectors it points to are finished. Reading walks the buffer's
 * groups and packs and copies every field into new AssetPackGroupIndex and AssetPackIndex objects.
 */
using System.Collections.Generic;
using Slingshot.Assets.DlcData;
using FlatBuffers;
using System.IO;
using DlcIndex__Table = Slingshot.Assets.DlcData.DlcIndex;

namespace Slingshot.Assets
{
    public class DlcIndex
    {
        private static IDlcIndexSerializer DESERIALIZER = new JsonDlcIndexSerializer();

        public DlcIndex()
        {
            _assetPackGroups = new List<AssetPackGroupIndex>();
        }

        /// <summary>
        /// Disposes every group and then sets the list to null, so assetPackGroups reads null
        /// afterwards and lookups or serialization need a fresh list.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < _assetPackGroups.Count; ++i)
            {
                _assetPackGroups[i].Dispose();
                _assetPackGroups[i] = null;
            }
            _assetPackGroups.Clear();
            _assetPackGroups = null;
        }

        public static DlcIndex fromJSON(string value) { return DESERIALIZER.deserialize(value); }

        public static DlcIndex readCachedDlcIndex(string flatBufferPath)
        {
            // The whole file is read into memory, and fromFlatBuffer then copies each field out of
            // these bytes.
            byte[] dlcIndexBytes = File.ReadAllBytes(flatBufferPath);
            ByteBuffer byteBuffer = new ByteBuffer(dlcIndexBytes);

            DlcIndex__Table fbDlcIndex = DlcIndex__Table.GetRootAsDlcIndex(byteBuffer);

            return fromFlatBuffer(fbDlcIndex);
        }

        public static void cacheDlcIndexToFile(DlcIndex _dlcIndex, string flatBufferOutPath)
        {
            // 1024 is only the starting capacity, and the builder grows its buffer as data is
            // added.
            FlatBufferBuilder fbb = new FlatBufferBuilder(1024);

            Offset<DlcIndex__Table> DlcIndexOffset = BuildDlcIndexAndGetOffset(fbb, _dlcIndex);
            DlcIndex__Table.FinishDlcIndexBuffer(fbb, DlcIndexOffset);

            // The builder fills its array from the end, so the finished data starts at
            // DataBuffer.Position and spans fbb.Offset bytes, and ToArray copies just that slice
            // to the file.
            using (MemoryStream ms = new MemoryStream(fbb.DataBuffer.Data, fbb.DataBuffer.Position, fbb.Offset))
            {
                File.WriteAllBytes(flatBufferOutPath, ms.ToArray());
            }
        }


        private List<AssetPackGroupIndex> _assetPackGroups;
        public List<AssetPackGroupIndex> assetPackGroups
        {
            get { return _assetPackGroups; }
            set { _assetPackGroups = value; }
        }

        /// <summary>
        /// Does a linear scan with ordinal string comparison and returns the first group whose name
        /// matches, or null when none does.
        /// </summary>
        public AssetPackGroupIndex getAssetPackGroup(string packName)
        {
            AssetPackGroupIndex packGroupFound = null;
            foreach (AssetPackGroupIndex packGroup in this.assetPackGroups)
            {
                if (string.Equals(packGroup.name, packName))
                {
                    packGroupFound = packGroup;
                    break;
                }
            }
            return packGroupFound;
        }

        static private DlcIndex fromFlatBuffer(DlcIndex__Table fbDlcIndex)
        {
            DlcIndex dlcIndex = new DlcIndex();

            for (int i = 0; i < fbDlcIndex.GroupsLength; i++)
            {
                string packGroupName = fbDlcIndex.GetGroups(i).Name;
                List<AssetPackIndex> packsInGroup = getPacksInGroup(fbDlcIndex.GetGroups(i));

                dlcIndex.assetPackGroups.Add(new AssetPackGroupIndex(packGroupName, packsInGroup));
            }
            return dlcIndex;
        }

        static private List<AssetPackIndex> getPacksInGroup(PackGroup fbPackGroup)
        {
            List<AssetPackIndex> packIndexes = new List<AssetPackIndex>();

            for (int j = 0; j < fbPackGroup.PacksLength; j++)
            {
                var fbPack = fbPackGroup.GetPacks(j);
                packIndexes.Add(new AssetPackIndex(fbPack.Crc, fbPack.Length, fbPack.Src, fbPack.Tier, fbPack.Lang, fbPack.Version));
            }
            return packIndexes;
        }


        /// <summary>
        /// All group tables are built before StartGroupsVector, because a vector or table cannot be
        /// opened while another object is being built in the same builder.
        /// </summary>
        static private Offset<DlcIndex__Table> BuildDlcIndexAndGetOffset(FlatBufferBuilder fbb, DlcIndex dlcIndex)
        {
            //Fill groups
            Offset<PackGroup>[] groupOffsets = new Offset<PackGroup>[dlcIndex.assetPackGroups.Count];
            for (int i = 0; i < dlcIndex.assetPackGroups.Count; i++)
            {
                groupOffsets[i] = BuildPackGroupAndGetOffset(fbb, dlcIndex.assetPackGroups[i]);
            }

            DlcIndex__Table.StartGroupsVector(fbb, dlcIndex.assetPackGroups.Count);
            for (int i = 0; i < dlcIndex.assetPackGroups.Count; i++)
            {
                fbb.AddOffset(groupOffsets[i].Value);
            }
            var groupsVector = fbb.EndVector();

            DlcIndex__Table.StartDlcIndex(fbb);
            DlcIndex__Table.AddGroups(fbb, groupsVector);

            return DlcIndex__Table.EndDlcIndex(fbb);
        }


        static private Offset<PackGroup> BuildPackGroupAndGetOffset(FlatBufferBuilder fbb, AssetPackGroupIndex packGroup)
        {
            // The name string and every pack table are created before the group table is started,
            // under the same nesting rule.
            StringOffset nameOffset = fbb.CreateString(packGroup.name);

            Offset<Pack>[] packOffsets = new Offset<Pack>[packGroup.assetPacks.Count];
            for (int i = 0; i < packGroup.assetPacks.Count; i++)
            {
                packOffsets[i] = BuildPackAndGetOffset(fbb, packGroup.assetPacks[i]);
            }

            PackGroup.StartPacksVector(fbb, packGroup.assetPacks.Count);
            for (int i = 0; i < packGroup.assetPacks.Count; i++)
            {
                fbb.AddOffset(packOffsets[i].Value);
            }
            var packsVector = fbb.EndVector();

            PackGroup.StartPackGroup(fbb);
            PackGroup.AddName(fbb, nameOffset);
            PackGroup.AddPacks(fbb, packsVector);

            return PackGroup.EndPackGroup(fbb);

        }

        static private Offset<Pack> BuildPackAndGetOffset(FlatBufferBuilder fbb, AssetPackIndex packIndex)
        {
            // All four strings are written before StartPack because strings cannot be created
            // while the Pack table is open; crc and length are scalars and are added inside it.
            StringOffset langOffset = fbb.CreateString(packIndex.lang);
            StringOffset srcOffset = fbb.CreateString(packIndex.src);
            StringOffset tierOffset = fbb.CreateString(packIndex.tier);
            StringOffset versionOffset = fbb.CreateString(packIndex.version);

            Pack.StartPack(fbb);

            Pack.AddCrc(fbb, packIndex.crc);
            Pack.AddLang(fbb, langOffset);
            Pack.AddLength(fbb, packIndex.length);
            Pack.AddSrc(fbb, srcOffset);
            Pack.AddTier(fbb, tierOffset);
            Pack.AddVersion(fbb, versionOffset);

            return Pack.EndPack(fbb);
        }
    }
}
