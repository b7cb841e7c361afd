/*
 * Tests drive the configuration window through reflection. Each test opens a ConfigForm on a
 * freshly built MeasurementStep, selects tree nodes and checks which page shows in the split
 * container's second panel. Tests that edit a page then set text in its private controls and call
 * the session's RaiseUpdated to commit those edits before asserting on the session's data. Helpers
 * walk the tree depth-first, read private fields and read the Key and Item fields of each node's
 * Tag. Every form is closed in a finally block, so a failed assertion leaves no window open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;
using Alerts;
using App;
using App.Options;
using Xunit;

namespace RENDARENProject.Tests
{
    public class ConfigFormTests
    {
        /// <summary>
        /// Finds only instance fields, private or internal. Public and static fields are not
        /// matched.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Returns a shown form. The caller owns it and must Close it.
        /// </summary>
        internal static ConfigForm Open(MeasurementStep step)
        {
            ConfigForm form = new ConfigForm(step);
            form.FilePath("/tmp/test.dat");
            form.Show();
            form.EnsureFontLoaded();
            return form;
        }

        internal static TreeView Tree(ConfigForm form)
        {
            // Reads the window's private tree field. The cast throws if that field is not a
            // TreeView.
            return (TreeView)typeof(ConfigForm).GetField("tree", Private).GetValue(form);
        }

        /// <summary>
        /// Yields nodes in pre-order, each parent before its children, by recursing into every
        /// node's Nodes. Find calls on this sequence therefore return the node nearest the top of
        /// the tree.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Maps a node's Key to the page type expected when that node is selected. A key not listed
        /// here makes the dictionary lookup throw, which fails the test.
        /// </summary>
        private static readonly Dictionary<string, Type> PageKinds = new Dictionary<string, Type>
        {
            { "device", typeof(DeviceInfoPage) }, { "general", typeof(GeneralSettingsPage) },
            { "keys", typeof(ButtonSettingsPage) }, { "menu", typeof(MenuSettingsPage) },
            { "attach", typeof(AttachSettingsPage) }, { "alerts", typeof(AlertConfigPage) },
            { "gps", typeof(GpsSettingsPage) }, { "messages", typeof(ShortMessagePage) },
            { "zones", typeof(ChannelRootPanel) }, { "zone", typeof(ChannelPanel) },
            { "channel", typeof(ChannelPage) }, { "rxgroups", typeof(BlankPage) },
            { "rxgroup", typeof(RxGroupPanel) }, { "groups", typeof(BlankPage) },
            { "group", typeof(GroupListPage) }, { "scan", typeof(ScanSettingsPage) },
            { "roam", typeof(RoamListPanel) }, { "roamchannel", typeof(RoamListPage) },
            { "signaling", typeof(SignalingPanel) }, { "redalerts", typeof(BlankPage) },
            { "redalert", typeof(DigitalRedAlertPage) }, { "encrypt", typeof(EncryptSettingsPanel) },
            { "keylist", typeof(EncryptKeyPanel) },
        };

        /// <summary>
        /// GetField without binding flags finds only public fields of the Tag's runtime type. A
        /// node with a null Tag throws here.
        /// </summary>
        private static T Tag<T>(TreeNode node, string name)
        {
            return (T)node.Tag.GetType().GetField(name).GetValue(node.Tag);
        }

        /// <summary>
        /// Selects the node and returns the one page that shows.
        /// </summary>
        private static Control Show(ConfigForm form, TreeNode node)
        {
            // Selecting the node raises the tree's selection events. DoEvents then lets queued
            // window messages run before the visible pages are counted.
            Tree(form).SelectedNode = node;
            Application.DoEvents();
            List<Control> shown = new List<Control>();
            foreach (Control page in Field<SplitContainer>(form, "splitContainer").Panel2.Controls)
            {
                if (page.Visible)
                {
                    shown.Add(page);
                }
            }
            // Fails unless exactly one control in the panel is visible. Zero pages or two
            // overlapping pages both fail.
            return Assert.Single(shown);
        }

        private static Control Show(ConfigForm form, string key)
        {
            // Finds the first node in pre-order whose Key equals the given key. If none matches,
            // Find yields null.
            return Show(form, new List<TreeNode>(All(Tree(form).Nodes)).Find(node => Tag<string>(node, "Key") == key));
        }

        /// <summary>
        /// Every node of a new document's window shows the page its key names, a zone's or a
        /// channel's bound to it, for each model.
        /// </summary>
        [Theory]
        [MemberData(nameof(CodecTests.Models), MemberType = typeof(CodecTests))]
        public void EveryNodeShowsItsPage(string code)
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.FindByCode(code), true);
            ConfigForm form = Open(step);
            try
            {
                List<TreeNode> nodes = new List<TreeNode>(All(Tree(form).Nodes));
                // Guards against an empty or cut-down tree passing the loop trivially.
                Assert.True(nodes.Count > 20);
                foreach (TreeNode node in nodes)
                {
                    string key = Tag<string>(node, "Key");
                    Control page = Show(form, node);
                    // Every key starting with "channel" is checked against the single "channel"
                    // entry. For example, "channel3" expects a ChannelPage.
                    Assert.IsType(PageKinds[key.StartsWith("channel") ? "channel" : key], page);
                    object item = Tag<object>(node, "Item");
                    if (item != null)
                    {
                        // A node that carries an Item must show a ChannelPanel bound to that zone
                        // or a ChannelPage bound to that channel. Any other page type fails the
                        // ChannelPage cast.
                        Assert.Same(item, page is ChannelPanel ? (object)((ChannelPanel)page).Zone : ((ChannelPage)page).ChannelData);
                    }
                }
                // Commits after every page has been built and shown, so one commit covers all
                // pages at once.
                step.GetSession().RaiseUpdated();
            }
            finally
            {
                form.Close();
            }
        }
    
        private static T Field<T>(object owner, string name)
        {
            // Uses the owner's runtime type. Private fields declared only on a base class are not
            // found.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static ChannelPage ShowFirstChannel(ConfigForm form)
        {
            // Picks the first node in pre-order whose Item is a ChannelConfig and casts the shown
            // page to ChannelPage.
            return (ChannelPage)Show(form, new List<TreeNode>(All(Tree(form).Nodes)).Find(node => Tag<object>(node, "Item") is ChannelConfig));
        }

        /// <summary>
        /// A channel's frequency typed on its page and committed as the main window commits before
        /// Save or Write.
        /// </summary>
        [Fact]
        public void ChannelEditLandsInTheSession()
        {
            MeasurementStep step = MeasurementStep.Create(ModelRegistry.Dm9800, new VoltageRange[] { StandardRanges.Range400To480 }, new byte[2], true);
            ConfigForm form = Open(step);
            try
            {
                ChannelPage page = ShowFirstChannel(form);
                ChannelConfig channel = Field<ChannelConfig>(page, "_channel");
                TextBox rx = Field<TextBox>(page, "txtRxFrequency");
                // The box gets focus before its text changes, as it would when typed into by a
                // user.
                rx.Focus();
                rx.Text = "450.125";
                step.GetSession().RaiseUpdated();
                Assert.Equal(450.125m, channel.RxFrequency());
                // The page must edit the session's own channel object. A copy would pass the value
                // check but fail this identity check.
                Assert.Same(channel, step.GetSession().GetZones().ChannelByNumber(channel.Priority()));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// A channel page of a document with no keys in its lists saves, and Tab leaves a
        /// frequency box.
        /// </summary>
        [Fact]
        public void ChannelPageSavesWithoutKeysAndLetsTabLeave()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Dm9600, true);
            // Clearing both the ARC4 and AES key lists leaves the channel page's key choices
            // empty.
            step.GetSession().GetArc4Keys().Clear();
            step.GetSession().GetAesKeys().Clear();
            ConfigForm form = Open(step);
            try
            {
                ChannelPage page = ShowFirstChannel(form);
                TextBox rx = Field<TextBox>(page, "txtRxFrequency");
                rx.Focus();
                rx.Text = "450.125";
                object[] args = { new Message(), Keys.Tab };
                // ProcessCmdKey is invoked through reflection with Tab. A false result means the
                // page does not swallow Tab, so focus can leave the frequency box.
                Assert.False((bool)typeof(ChannelPage).GetMethod("ProcessCmdKey", Private).Invoke(page, args));
                step.GetSession().RaiseUpdated();
                Assert.Equal(450.125m, Field<ChannelConfig>(page, "_channel").RxFrequency());
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// A frequency out of the band is pulled to its edge, one that is no number to the band's
        /// lowest.
        /// </summary>
        [Fact]
        public void ChannelFrequencyStaysInTheBand()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Pd880, true);
            ConfigForm form = Open(step);
            try
            {
                ChannelPage page = ShowFirstChannel(form);
                ChannelConfig channel = Field<ChannelConfig>(page, "_channel");
                TextBox rx = Field<TextBox>(page, "txtRxFrequency");
                rx.Focus();
                // The test expects this model's first channel band to span 400 to 480. So 520 is
                // pulled down to 480.
                rx.Text = "520";
                step.GetSession().RaiseUpdated();
                Assert.Equal(480m, channel.RxFrequency());
                // Focus is set again so the second edit is handled like a fresh entry.
                rx.Focus();
                // Text that does not parse as a number is expected to land on the band's low edge,
                // 400.
                rx.Text = "abc";
                step.GetSession().RaiseUpdated();
                Assert.Equal(400m, channel.RxFrequency());
            }
            finally
            {
                form.Close();
            }
        }
    
        /// <summary>
        /// A zone picked on the GPS page, and one that its list cannot show, come back from the
        /// document's records with their offsets.
        /// </summary>
        [Fact]
        public void TimeZoneSurvivesThePageAndTheFile()
        {
            ReadOnlyCollection<TimeZoneInfo> zones = TimeZoneInfo.GetSystemTimeZones();
            // A custom offset of minus 7.5 hours that the system zone list does not contain.
            TimeZoneInfo unlisted = TimeZoneInfo.CreateCustomTimeZone("Unlisted", TimeSpan.FromHours(-7.5), "Unlisted", "Unlisted");
            foreach (TimeZoneInfo zone in new TimeZoneInfo[] { zones[zones.Count - 1], unlisted })
            {
                MeasurementStep step = CodecTests.NewStep(ModelRegistry.Dm9600, true);
                step.GetSession().GetClockOptions().SetTimeZone(zone);
                ConfigForm form = Open(step);
                try
                {
                    // Showing the GPS page lets it load the zone into its list, and the commit
                    // then writes the page's choice back.
                    Show(form, "gps");
                    step.GetSession().RaiseUpdated();
                }
                finally
                {
                    form.Close();
                }
                // A second, separate step reads the document back, so nothing is shared with the
                // one that was written.
                MeasurementStep read = CodecTests.NewStep(ModelRegistry.Dm9600, false);
                // Serializes the first step and splits the output into frames. Each frame is then
                // applied as a record to the reading session.
                foreach (byte[] frame in CodecTests.Frames(DocumentManager.SerializeDocument(step)))
                {
                    Crypto.ApplyRecord(frame, read.GetSession());
                }
                Assert.Equal(zone.BaseUtcOffset, read.GetSession().GetClockOptions().GetTimeZone().BaseUtcOffset);
                // A listed zone must keep its system Id. The unlisted one is expected back with an
                // Id built from its offset: minus 7.5 hours gives UTC-07:30:00.
                Assert.Equal(zone == unlisted ? "UTC-07:30:00" : zone.Id, read.GetSession().GetClockOptions().GetTimeZone().Id);
            }
        }

        /// <summary>
        /// Checks that showing the messages page and committing it leaves slot 0 as set before the
        /// page loaded.
        /// </summary>
        [Fact]
        public void MessagesPageKeepsTheFirstMessage()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Dm9600, true);
            step.GetSession().GetMessageBank().GetMessage(0).Text = "one";
            step.GetSession().GetMessageBank().GetMessage(1).Text = "two";
            ConfigForm form = Open(step);
            try
            {
                Show(form, "messages");
                step.GetSession().RaiseUpdated();
                Assert.Equal("one", step.GetSession().GetMessageBank().GetMessage(0).Text);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// A zone given to its page before the page is shown is in the grid once it shows.
        /// </summary>
        [Fact]
        public void ZoneSetBeforeThePageShowsIsInTheGrid()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Dm9600, true);
            Zone zone = (Zone)((System.Collections.IList)step.GetSession().GetZones())[0];
            // The panel is built outside ConfigForm and hosted in a plain Form, so its Zone is
            // assigned before any handle exists.
            ChannelPanel page = new ChannelPanel(ref step);
            page.Zone = zone;
            Form form = new Form();
            form.Controls.Add(page);
            try
            {
                form.Show();
                Application.DoEvents();
                // Grid row 0 is expected to show the channel at index 1, so row r holds index r +
                // 1.
                ChannelConfig channel = zone.Channels().FindByIndex(1);
                Assert.Equal(channel.Label(), Field<DataGridView>(page, "dgvZone")[0, 0].Value);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// A channel added on an empty row of the zone page is named like the zone's other
        /// channels.
        /// </summary>
        [Fact]
        public void ChannelAddedOnTheZonePageTakesTheChannelName()
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.Dm9600, true);
            ConfigForm form = Open(step);
            try
            {
                ChannelPanel page = (ChannelPanel)Show(form, "zone");
                DataGridView grid = Field<DataGridView>(page, "dgvZone");
                // Targets an empty row past the zone's channels. With 3 channels this is row 4,
                // while row 3 is also empty. The grid must have at least row + 1 rows or the
                // indexer throws.
                int row = page.Zone.Channels().Count + 1;
                grid.CurrentCell = grid[0, row];
                typeof(ChannelPanel).GetMethod("menuAdd_Click", Private).Invoke(page, new object[] { null, EventArgs.Empty });
                // With the r + 1 mapping, a click on row 4 adds index 5. Its label must be 5
                // formatted by the collection's NameFormat.
                Assert.Equal((row + 1).ToString(page.Zone.Collection().NameFormat()), page.Zone.Channels().FindByIndex(row + 1).Label());
            }
            finally
            {
                form.Close();
            }
        }
    }
}
