using System.IO;
using System.Linq;
using calvetra.cascade.proto.lobbyv2;
using calvetra.cascade.save.change;
using calvetra.velvet.save.change;
using Slingshot.Save;
using Xunit;

namespace Game.Tests.Services
{
    public class SaveDeltaBatchTests
    {
        static Change spin(string machine, double coins, double bonus)
        {
            SaveDeltaBuilder builder = new SaveDeltaBuilder();
            builder.setValuesInSaveChange(new SpinChange { machine_id = machine, betAmount = 50 });
            builder.spinAward("coins", coins).spinAward("coins", bonus);
            builder.timestamp = 1700000000;
            return builder.build();
        }

        [Fact]
        public void A_shorter_message_written_over_a_longer_file_reads_back_whole()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pn-" + Path.GetRandomFileName());
            IncentivisedPNConfig config = new IncentivisedPNConfig();
            config.incentivisedPns.Add(new IncentivisedPn { minutesAfter = 1440, message = "bonus" });
            Slingshot.Game.ProtobufMessageUtils.writeToFile("pn.pb", dir, config);
            config.incentivisedPns[0].minutesAfter = 1;
            Slingshot.Game.ProtobufMessageUtils.writeToFile("pn.pb", dir, config);
            var read = (IncentivisedPNConfig)Slingshot.Game.ProtobufMessageUtils.readFromFile("pn.pb", dir, typeof(IncentivisedPNConfig));
            Directory.Delete(dir, true);

            Assert.Equal(1ul, read.incentivisedPns.Single().minutesAfter);
        }

        [Fact]
        public void A_config_compared_with_a_missing_one_is_not_equal()
        {
            IncentivisedPNConfig config = new IncentivisedPNConfig();
            Assert.False(Slingshot.Game.ProtobufMessageUtils.isProtoEqual(config, null));
            Assert.False(Slingshot.Game.ProtobufMessageUtils.isProtoEqual(null, config));
            Assert.True(Slingshot.Game.ProtobufMessageUtils.isProtoEqual(null, null));
            Assert.True(Slingshot.Game.ProtobufMessageUtils.isProtoEqual(config, new IncentivisedPNConfig()));
        }

        [Fact]
        public void BatchWrittenToFileReadsBackWithItsChangesInOrder()
        {
            SaveDeltaBatch batch = new SaveDeltaBatch { saveVersion = 7, tntId = "tnt-42" };
            batch.addChange(spin("slot_a", 10, 2.5));
            SaveDeltaBuilder unlock = new SaveDeltaBuilder();
            unlock.setValuesInSaveChange(new SlotUnlockChange { machine_id = "slot_b" });
            batch.addChange(unlock.build());

            string path = Path.Combine(Path.GetTempPath(), "batch-" + Path.GetRandomFileName());
            SaveDeltaBatch.writeToFile(batch, path);
            SaveDeltaBatch read = SaveDeltaBatch.readFromFile(path);
            File.Delete(path);

            Assert.Equal(7, read.saveVersion);
            Assert.Equal("tnt-42", read.tntId);
            Assert.Equal(2, read.changesCount);
            ChangeList list = read.changeListObject;
            Assert.Equal(7, list.revision);
            Change first = firstChange(read);
            Assert.Equal(ChangeType.SPIN, first.type);
            Assert.Equal(1700000000UL, first.timestamp);
            Assert.Equal("slot_a", first.spin_change.machine_id);
            Assert.Equal("coins", first.spin_change.awards[0].name);
            Assert.Equal(12.5.ToString(), first.spin_change.awards[0].value);
        }

        static Change firstChange(SaveDeltaBatch batch)
        {
            using (MemoryStream stream = new MemoryStream(batch.changeListObject.changes))
            {
                Changes changes = new Changes();
                new MSlotsProtoSerializer().Deserialize(stream, changes, typeof(Changes));
                return changes.changes[0];
            }
        }

        [Fact]
        public void MissingBatchFileReadsAsNull()
        {
            Assert.Null(SaveDeltaBatch.readFromFile(Path.Combine(Path.GetTempPath(), "none-" + Path.GetRandomFileName())));
        }

        [Fact]
        public void AppendKeepsTheFirstBatchIdAndBothChangeLists()
        {
            SaveDeltaBatch first = new SaveDeltaBatch { saveVersion = 3, tntId = "a" };
            first.addChange(spin("s", 1, 1));
            SaveDeltaBatch second = new SaveDeltaBatch { saveVersion = 9, tntId = "b" };
            Assert.Same(first, first.append(second));

            second.addChange(spin("t", 2, 2));
            SaveDeltaBatch combined = first.append(second);
            Assert.Equal(2, combined.changesCount);
            Assert.Equal("a", combined.tntId);
            Assert.Equal(3, combined.saveVersion);
            Assert.Equal(1, first.changesCount);
        }
    }
}
