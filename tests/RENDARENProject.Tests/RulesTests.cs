using System.Collections.Generic;
using Alerts;
using App.Options;
using RENDARENProject.BaseClass.Datas;
using Xunit;

namespace RENDARENProject.Tests
{
    /// <summary>
    /// Rules the editor pages rest on.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void ZoneTakesChannelsUpToItsLimitUnderUniqueNames()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Pd880, true);
            Zone zone = null;
            foreach (Zone item in step.GetSession().GetBuffer())
            {
                zone = item;
            }
            int limit = step.GetSession().GetBuffer().MaxZoneChannels();
            Assert.Equal(step.GetRule().GetLevel14(), limit);
            while (zone.Channels().Count < limit)
            {
                Assert.True(zone.Channels().AddChannel(zone.Channels().CreateChannel()));
            }
            Assert.False(zone.Channels().AddChannel(zone.Channels().CreateChannel()));
            HashSet<string> names = new HashSet<string>();
            foreach (ChannelConfig channel in zone.Channels())
            {
                Assert.True(names.Add(channel.Label()), channel.Label());
            }
        }

        [Fact]
        public void KeyNamesAndIdsStayUniqueInTheirList()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Dm9800, true);
            EncryptDataList keys = step.GetSession().GetLowerLimit();
            EncryptData second = new EncryptData(keys.GetLimit());
            Assert.True(keys.AddItem(second));
            EncryptData first = keys.GetAllWithNone()[1];
            Assert.NotSame(first, second);
            Assert.False(second.TrySetName(first.Name));
            Assert.True(second.TrySetName("Depot"));
            Assert.False(second.TrySetId(first.ID));
        }
    }
}
