/*
 * Checks the limits and naming rules that zones, channels, ARC4 keys and band clamping follow on
 * newly built steps. Each test takes a fresh step from CodecTests.NewStep, pushes one rule to its
 * edge, and asserts what is accepted or refused.
 */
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
            // The loop leaves zone set to the last zone listed.
            foreach (Zone item in step.GetSession().GetZones())
            {
                zone = item;
            }
            int limit = step.GetSession().GetZones().MaxZoneChannels();
            Assert.Equal(step.GetRule().GetLevel14(), limit);
            while (zone.Channels().Count < limit)
            {
                // Each add below the limit must succeed; the next one past it is refused.
                Assert.True(zone.Channels().AddChannel(zone.Channels().CreateChannel()));
            }
            Assert.False(zone.Channels().AddChannel(zone.Channels().CreateChannel()));
            HashSet<string> names = new HashSet<string>();
            foreach (ChannelConfig channel in zone.Channels())
            {
                // The label is passed as the failure message, so a duplicate shows which name
                // repeated.
                Assert.True(names.Add(channel.Label()), channel.Label());
            }
        }

        /// <summary>
        /// A new zone or channel whose number-derived name is taken keeps that name with a suffix.
        /// </summary>
        [Fact]
        public void NewZoneAndChannelStepAsideFromATakenName()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Pd880, true);
            ZoneCollection zones = step.GetSession().GetZones();
            Zone zone = null;
            foreach (Zone item in zones)
            {
                zone = item;
            }
            // The name a new zone would get is given to an existing zone first, so the next new
            // zone must add a suffix after an underscore.
            string name = zones.CreateZone().Name();
            zone.Name(name);
            Assert.StartsWith(name + "_", zones.CreateZone().Name());
            name = zone.Channels().CreateChannel().Label();
            foreach (ChannelConfig channel in zone.Channels())
            {
                // Every channel takes the label a new channel would get, so the next new channel
                // must step aside.
                channel.Label(name);
            }
            Assert.StartsWith(name + "_", zone.Channels().CreateChannel().Label());
        }

        [Fact]
        public void KeyNamesAndIdsStayUniqueInTheirList()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Dm9800, true);
            EncryptDataList keys = step.GetSession().GetArc4Keys();
            EncryptData second = new EncryptData(keys.GetLimit());
            Assert.True(keys.AddItem(second));
            // Index 1 skips the first entry of GetAllWithNone; NotSame makes sure it is a key
            // other than the one just added.
            EncryptData first = keys.GetAllWithNone()[1];
            Assert.NotSame(first, second);
            Assert.False(second.TrySetName(first.Name));
            Assert.True(second.TrySetName("Depot"));
            // The name and the id of an existing key are both refused, while a name not yet used
            // is accepted.
            Assert.False(second.TrySetId(first.ID));
        }

        /// <summary>
        /// On a dual-band model (400-480 and 136-174) a frequency inside either band stays, one
        /// outside both goes to the nearest band edge.
        /// </summary>
        [Fact]
        public void DualBandClampKeepsBothBands()
        {
            ModelSettings profile = CodecTests.NewStep(ModelRegistry.Pd880uv, true).GetSession().GetProfile();
            Assert.Equal(450m, profile.Clamp(450m));
            Assert.Equal(150m, profile.Clamp(150m));
            // 200 is 26 above 174 and 200 below 400, so it goes to 174; 300 is 126 above 174 and
            // 100 below 400, so it goes to 400.
            Assert.Equal(174m, profile.Clamp(200m));
            Assert.Equal(400m, profile.Clamp(300m));
            Assert.Equal(480m, profile.Clamp(900m));
            Assert.Equal(136m, profile.Clamp(100m));
        }
    }
}
