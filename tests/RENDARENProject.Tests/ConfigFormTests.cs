using System.Collections.Generic;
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
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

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
            return (TreeView)typeof(ConfigForm).GetField("tree", Private).GetValue(form);
        }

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
        /// Every node of a new document's window shows its page, for each model.
        /// </summary>
        [Theory]
        [MemberData(nameof(CodecTests.Models), MemberType = typeof(CodecTests))]
        public void EveryNodeShowsItsPage(string code)
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.FindByName(code), true);
            ConfigForm form = Open(step);
            try
            {
                List<TreeNode> nodes = new List<TreeNode>(All(Tree(form).Nodes));
                Assert.True(nodes.Count > 20);
                foreach (TreeNode node in nodes)
                {
                    Tree(form).SelectedNode = node;
                    Application.DoEvents();
                }
                step.GetSession().RaiseUpdated();
            }
            finally
            {
                form.Close();
            }
        }
    
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static ChannelPage ShowFirstChannel(ConfigForm form)
        {
            TreeNode zones = null;
            foreach (TreeNode node in Tree(form).Nodes)
            {
                if (node.Text == Localization.Translate(3344))
                {
                    zones = node;
                }
            }
            Tree(form).SelectedNode = zones.Nodes[0].Nodes[0];
            foreach (Control page in Field<SplitContainer>(form, "splitContainer").Panel2.Controls)
            {
                if (page.Visible)
                {
                    return (ChannelPage)page;
                }
            }
            return null;
        }

        /// <summary>
        /// File > New as DocumentManager.CreateDocument does it, then a channel's frequency typed on
        /// its page and committed as the main window commits before Save or Write.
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
                rx.Focus();
                rx.Text = "450.125";
                step.GetSession().RaiseUpdated();
                Assert.Equal(450.125m, channel.Amount());
                Assert.Same(channel, step.GetSession().GetBuffer().ChannelByNumber(channel.Priority()));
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
                rx.Text = "520";
                step.GetSession().RaiseUpdated();
                Assert.Equal(480m, channel.Amount());
                rx.Focus();
                rx.Text = "abc";
                step.GetSession().RaiseUpdated();
                Assert.Equal(400m, channel.Amount());
            }
            finally
            {
                form.Close();
            }
        }
    }
}
