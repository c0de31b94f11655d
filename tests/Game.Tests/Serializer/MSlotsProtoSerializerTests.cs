using System;
using System.IO;
using System.Linq;
using calvetra.cascade.award;
using AwardDescription = calvetra.cascade.config.award.AwardDescription;
using calvetra.cascade.proto;
using calvetra.cascade.save.change;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace Game.Tests.Serializer
{
    /// <summary>
    /// The prebuilt serializer must round-trip and must write exactly the bytes protobuf-net's
    /// runtime model writes for the same contracts.
    /// </summary>
    public class MSlotsProtoSerializerTests
    {
        static readonly MSlotsProtoSerializer Model = new MSlotsProtoSerializer();

        static byte[] Bytes(TypeModel model, object obj)
        {
            var stream = new MemoryStream();
            model.Serialize(stream, obj);
            return stream.ToArray();
        }

        // protobuf-net's own model over the 001 contract attributes is the reference.
        static void AssertSameBytesAsRuntimeModel(object obj)
        {
            Assert.Equal(Bytes(RuntimeTypeModel.Create(), obj), Bytes(Model, obj));
        }

        [Fact]
        public void SaveChangesRoundTrip()
        {
            var spin = new SpinChange { machine_id = "slot1", betAmount = 250 };
            spin.awards.Add(new Award { name = "coins", value = "1000" });
            var changes = new Changes();
            changes.changes.Add(new Change { type = ChangeType.SPIN, timestamp = 1234567, spin_change = spin });

            var stream = new MemoryStream();
            Model.Serialize(stream, changes);
            // Rewinds so reading starts at the written bytes.
            stream.Position = 0;
            var back = (Changes) Model.Deserialize(stream, null, typeof(Changes));

            var change = Assert.Single(back.changes);
            Assert.Equal(ChangeType.SPIN, change.type);
            Assert.Equal(1234567UL, change.timestamp);
            Assert.Equal("slot1", change.spin_change.machine_id);
            Assert.Equal(250L, change.spin_change.betAmount);
            Assert.Equal("1000", Assert.Single(change.spin_change.awards).value);
        }

        [Fact]
        public void NestedMessageMatchesRuntimeModel()
        {
            var change = new Change { type = ChangeType.LEVEL_UP, level_up_change = new LevelUpChange { xp = new XP { level = 7, points = 300 }, coinsToAward = 500 } };
            AssertSameBytesAsRuntimeModel(change);
        }

        [Fact]
        public void RepeatedFieldFollowedByAnotherMessageFieldMatchesAndReadsBack()
        {
            var selection = new PickerSelectionDescription { weight = 3, fallbackAward = new AwardDescription { awardId = "fallback", delta = 1, type = AwardDescription.AwardType.MODE } };
            selection.awards.Add(new AwardDescription { awardId = "a", delta = 5, type = AwardDescription.AwardType.MODE });
            selection.awards.Add(new AwardDescription { awardId = "b", delta = 6, type = AwardDescription.AwardType.AWARD });
            AssertSameBytesAsRuntimeModel(selection);

            var back = (PickerSelectionDescription) Model.Deserialize(new MemoryStream(Bytes(Model, selection)), null, typeof(PickerSelectionDescription));
            Assert.Equal(new[] { "a", "b" }, back.awards.Select(a => a.awardId));
            Assert.Equal("fallback", back.fallbackAward.awardId);
        }

        [Fact]
        public void EnumsMatchRuntimeModel()
        {
            // Every enum value is checked, not only the default.
            foreach (ChangeType type in Enum.GetValues(typeof(ChangeType)))
                AssertSameBytesAsRuntimeModel(new Change { type = type });
            foreach (DeedColor color in Enum.GetValues(typeof(DeedColor)))
                AssertSameBytesAsRuntimeModel(new DeedConfig { id = "d", color = color });
        }

        [Fact]
        public void ZigZagAndFixedSizeFieldsMatchRuntimeModel()
        {
            // Negative values and fixed-size fields must encode byte for byte as in the runtime
            // model.
            AssertSameBytesAsRuntimeModel(new PlayBoardBonusChange { xp = -3 });
            AssertSameBytesAsRuntimeModel(new SpinChange { betAmount = -40 });
            AssertSameBytesAsRuntimeModel(new AgeCheckChange { age = 21, timestamp = 99 });
        }

        [Fact]
        public void OptionalFieldLeftUnsetIsNotWritten()
        {
            var levelUp = new LevelUpChange { diamondsToAward = 2 };
            // Unset until assigned, so coinsToAward is left off the wire.
            Assert.False(levelUp.coinsToAwardSpecified);
            AssertSameBytesAsRuntimeModel(levelUp);
            // A message with nothing set serializes to zero bytes.
            Assert.Empty(Bytes(Model, new AgeCheckConfig()));
        }

        [Fact]
        public void UnknownFieldsAreKeptAsExtensionData()
        {
            // field 1000, varint 5, after a known field 1
            byte[] input = Bytes(Model, new PlayBoardBonusChange { xp = 4 }).Concat(new byte[] { 0xC0, 0x3E, 0x05 }).ToArray();
            var read = Model.Deserialize(new MemoryStream(input), null, typeof(PlayBoardBonusChange));
            // Writing back reproduces the unknown field, so the output equals the input.
            Assert.Equal(input, Bytes(Model, read));
        }

        [ProtoContract]
        class NotInModel { [ProtoMember(1)] public int value; }

        [Fact]
        public void UnknownTypeIsNotExpected()
        {
            // Types outside the prebuilt model are refused in both directions, even for
            // well-formed input.
            Assert.False(Model.IsDefined(typeof(NotInModel)));
            Assert.Throws<InvalidOperationException>(() => Model.Serialize(new MemoryStream(), new NotInModel()));
            Assert.Throws<InvalidOperationException>(() => Model.Deserialize(new MemoryStream(new byte[] { 8, 1 }), null, typeof(NotInModel)));
        }
    }
}
