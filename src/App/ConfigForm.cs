/*
 * Shows one configuration as a section tree with a page area beside it, and keeps the two in step
 * with the session. ReloadTree builds the nodes, each tagged with a PageNode. Selecting a node
 * first validates the open page, then fetches or makes the page for the node's key from a shared
 * cache, shows it and binds the node's item. The session's update and finish notifications drive
 * CommitPage and ReloadTree, which both move to the UI thread first. Nothing is put in the tree
 * until EnsureFontLoaded has run once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Alerts;
using App.Options;
using RENDARENProject.BaseClass.Datas;

namespace App
{
    /// <summary>
    /// The window of one configuration: the tree of its sections on the left, the page of the
    /// selected node on the right. Each page is made once per window (a channel page once per
    /// channel kind); an item page is shown before its item is set, as its setters need a handle.
    /// </summary>
    internal class ConfigForm : Form
    {
        /// <summary>
        /// Handed by ref to every page constructor, so each page receives this field itself rather
        /// than a copy of the reference.
        /// </summary>
        private MeasurementStep step;
        private string filePath;
        /// <summary>
        /// Gate for ReloadTree: until EnsureFontLoaded sets it, session finish notifications leave
        /// the tree empty.
        /// </summary>
        private bool treeBuilt;
        /// <summary>
        /// Cache of pages by PageNode.Key, so nodes sharing a key share one page. Every Rx group
        /// node, for instance, reuses a single RxGroupPanel and rebinds it on each selection. The
        /// cache outlives tree rebuilds.
        /// </summary>
        private readonly Dictionary<string, Control> pages = new Dictionary<string, Control>();
        private SplitContainer splitContainer;
        private TreeView tree;

        /// <summary>
        /// What a node shows: the key of its page, how to make the page, what to set on it once it
        /// is shown, and the zone or channel it stands for, if any.
        /// </summary>
        private class PageNode
        {
            public string Key;
            public Func<Control> Create;
            public Action<Control> Bind;
            /// <summary>
            /// Set only for zone and channel nodes; FindNode compares it by reference to locate the
            /// node of a zone or channel.
            /// </summary>
            public object Item;
        }

        /// <summary>
        /// Builds no handle, so it may run off the UI thread; the tree is built by
        /// EnsureFontLoaded once the window is shown.
        /// </summary>
        public ConfigForm(MeasurementStep step)
        {
            this.step = step;
            InitializeComponent();
            // The notifications may arrive on another thread, which is why both handlers marshal
            // themselves with Invoke.
            step.GetSession().AddUpdated(new MethodInvoker(CommitPage));
            step.GetSession().AddFinished(new MethodInvoker(ReloadTree));
        }

        public MeasurementStep Project()
        {
            return step;
        }

        public string FilePath()
        {
            return filePath;
        }

        public void FilePath(string value)
        {
            filePath = value;
            // The title is the bare file name, so a path ending in radio.cfg titles the window
            // radio.
            Text = Path.GetFileNameWithoutExtension(value);
        }

        /// <summary>
        /// Builds the section tree with the texts of the current language and shows the first
        /// page, the first time the window is shown or activated.
        /// </summary>
        public void EnsureFontLoaded()
        {
            if (!treeBuilt)
            {
                // Set before the call, since ReloadTree returns at once while the flag is false.
                treeBuilt = true;
                ReloadTree();
            }
        }

        /// <summary>
        /// The session's update notification: the focus leaves the open page, so that the box
        /// being edited and then the page validate and the page saves what is on screen.
        /// </summary>
        private void CommitPage()
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the commit has run on the UI thread, so the session's caller
                // continues only after the page has saved.
                Invoke(new MethodInvoker(CommitPage));
                return;
            }
            // InvokeRequired is false when no handle exists, so a call made before the window is
            // shown lands here and does nothing.
            if (IsHandleCreated)
            {
                // Moving focus away makes the edited box raise its leave and validation events;
                // ValidateChildren then validates every child, which is what saves the open page.
                tree.Focus();
                ValidateChildren();
            }
        }

        private void ReloadTree()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ReloadTree));
                return;
            }
            if (!treeBuilt)
            {
                return;
            }
            // The selection is remembered by its text path because the nodes are about to be
            // recreated; SelectPath restores it at the end.
            string selected = tree.SelectedNode != null ? tree.SelectedNode.FullPath : null;
            tree.BeginUpdate();
            // Clearing the nodes leaves the page cache intact, so the rebuilt nodes reopen the
            // same page objects.
            tree.Nodes.Clear();
            DeviceSession session = step.GetSession();
            MeasurementContext context = step.GetContext();
            AddSection(1280, "device", () => new DeviceInfoPage(ref step));
            AddSection(1281, "general", () => new GeneralSettingsPage(ref step));
            AddSection(1282, "keys", () => new ButtonSettingsPage(ref step));
            AddSection(1283, "menu", () => new MenuSettingsPage(ref step));
            AddSection(1025, "attach", () => new AttachSettingsPage(ref step));
            AddSection(2598, "alerts", () => new AlertConfigPage(ref step));
            // The GPS section exists only while the conference flags are enabled; the roam section
            // below follows the transfer flags the same way.
            if (context.GetOperationRules().ConferenceFlags().IsEnabled())
            {
                AddSection(1310, "gps", () => new GpsSettingsPage(ref step));
            }
            AddSection(2104, "messages", () => new ShortMessagePage(ref step));
            TreeNode zones = AddSection(3344, "zones", CreateZonesPage);
            foreach (Zone zone in session.GetZones())
            {
                AddZoneNode(zones, zone);
            }
            TreeNode rxGroups = AddSection(2347, "rxgroups", () => new BlankPage(), page => ((BlankPage)page).Title = Localization.Translate(2347));
            foreach (RxGroup group in session.GetRxGroups().ToList())
            {
                // A fresh local for each pass, so each node's Bind lambda keeps its own group; the
                // other item loops repeat this pattern.
                RxGroup item = group;
                AddItem(rxGroups, item.Name, "rxgroup", () => new RxGroupPanel(ref step), page => ((RxGroupPanel)page).Group = item);
            }
            TreeNode groups = AddSection(2155, "groups", () => new BlankPage(), page => ((BlankPage)page).Title = Localization.Translate(2155));
            foreach (AddressGroup group in session.GetAddressGroups().GetList())
            {
                AddressGroup item = group;
                AddItem(groups, item.Name, "group", () => new GroupListPage(ref step), page => ((GroupListPage)page).Group = item);
            }
            AddSection(1293, "scan", () => new ScanSettingsPage(ref step));
            if (context.GetOperationRules().TransferFlags().IsEnabled())
            {
                TreeNode roam = AddSection(1328, "roam", () => new RoamListPanel(ref step));
                foreach (RoamChannel channel in session.GetRoamChannels().ToList())
                {
                    RoamChannel item = channel;
                    AddItem(roam, item.GetName(), "roamchannel", () => new RoamListPage(ref step), page => ((RoamListPage)page).SetRoamChannel(item));
                }
            }
            AddSection(3645, "signaling", () => new SignalingPanel(ref step));
            TreeNode alerts = AddSection(3604, "redalerts", () => new BlankPage(), page => ((BlankPage)page).Title = Localization.Translate(3604));
            foreach (DigitalRedAlert alert in session.GetChannelProfile().GetAlerts())
            {
                DigitalRedAlert item = alert;
                AddItem(alerts, item.Name, "redalert", () => new DigitalRedAlertPage(ref step), page => ((DigitalRedAlertPage)page).UpdateAlert(item));
            }
            TreeNode encrypt = AddSection(4353, "encrypt", () => new EncryptSettingsPanel(ref step));
            // Two key lists, ARC4 first and then AES, each a node that shares the single keylist
            // page.
            foreach (EncryptDataList keys in new EncryptDataList[] { session.GetArc4Keys(), session.GetAesKeys() })
            {
                EncryptDataList item = keys;
                // Bind reads the flag holder from the session on every selection rather than
                // keeping the one current when the node was made.
                AddItem(encrypt, KeyListName(item), "keylist", () => new EncryptKeyPanel(ref step), page =>
                {
                    ((EncryptKeyPanel)page).KeyStore = step.GetSession().GetFlagHolder();
                    ((EncryptKeyPanel)page).DataStore = item;
                });
            }
            tree.EndUpdate();
            // Selecting after EndUpdate raises AfterSelect, which shows a page; on the first build
            // nothing was selected, so the first section is chosen.
            SelectPath(selected);
        }

        private Control CreateZonesPage()
        {
            ChannelRootPanel panel = new ChannelRootPanel(ref step);
            panel.ZoneSelected += delegate(object sender, ZoneEventArgs e)
            {
                // Moves the tree to the zone's node, whose selection then shows the zone page.
                SelectItem(e.Zone());
            };
            return panel;
        }

        private void AddZoneNode(TreeNode zones, Zone zone)
        {
            // The zone is attached as the node's item right after AddItem, so FindNode can later
            // reach this node from the zone object.
            TreeNode node = AddItem(zones, zone.Name(), "zone", CreateZonePage, page => ((ChannelPanel)page).Zone = zone);
            ((PageNode)node.Tag).Item = zone;
            foreach (ChannelConfig channel in zone.Channels())
            {
                AddChannelNode(node, channel);
            }
        }

        private Control CreateZonePage()
        {
            ChannelPanel panel = new ChannelPanel(ref step);
            panel.AddChannelUpdated(delegate(object sender, ChannelEventArgs e)
            {
                // The owner zone is rebuilt first so the channel's new node exists before
                // SelectItem looks for it; the old nodes are gone after the rebuild.
                RefreshZone(e.Channel().Source().Owner());
                SelectItem(e.Channel());
            });
            panel.AddChannelMoved(delegate(object sender, ChannelEventArgs e)
            {
                RefreshZone(((ChannelPanel)sender).Zone);
            });
            panel.AddZoneChanged(delegate(object sender, ChannelEventArgs e)
            {
                RefreshZone(((ChannelPanel)sender).Zone);
            });
            return panel;
        }

        private void AddChannelNode(TreeNode zoneNode, ChannelConfig channel)
        {
            Anchor kind = channel.Kind();
            // The key joins channel with the kind, so there is one channel page per kind, each
            // made by CreateChannelPage with that kind; the channel is then attached as the node's
            // item.
            TreeNode node = AddItem(zoneNode, channel.Label(), "channel" + kind, () => CreateChannelPage(kind), page => ((ChannelPage)page).ChannelData = channel);
            ((PageNode)node.Tag).Item = channel;
        }

        private Control CreateChannelPage(Anchor kind)
        {
            ChannelPage page = new ChannelPage(kind, ref step);
            page.ChannelChanged += delegate(object sender, ChannelEventArgs e)
            {
                TreeNode node = FindNode(tree.Nodes, e.Channel());
                if (node != null)
                {
                    node.Text = e.Channel().Label();
                }
            };
            return page;
        }

        /// <summary>
        /// Rebuilds a zone's channel nodes after the zone page added, removed or moved one.
        /// </summary>
        private void RefreshZone(Zone zone)
        {
            TreeNode node = FindNode(tree.Nodes, zone);
            if (node != null)
            {
                // Clears and recreates the channel nodes in the zone's current order, then renames
                // the zone node in case its name changed.
                node.Nodes.Clear();
                foreach (ChannelConfig channel in zone.Channels())
                {
                    AddChannelNode(node, channel);
                }
                node.Text = zone.Name();
            }
        }

        private static string KeyListName(EncryptDataList keys)
        {
            return (keys.GetSettings() == Compression.Arc4 ? "ARC4 " : "AES ") + Localization.Translate(3704);
        }

        private TreeNode AddSection(int textId, string key, Func<Control> create, Action<Control> bind = null)
        {
            return AddItem(null, Localization.Translate(textId), key, create, bind);
        }

        private TreeNode AddItem(TreeNode parent, string text, string key, Func<Control> create, Action<Control> bind)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = new PageNode { Key = key, Create = create, Bind = bind };
            if (parent == null)
            {
                tree.Nodes.Add(node);
            }
            else
            {
                parent.Nodes.Add(node);
            }
            return node;
        }

        /// <summary>
        /// Searches depth-first, parents before children; the first node whose Item is the same
        /// object wins, and null comes back when none matches.
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, object item)
        {
            foreach (TreeNode node in nodes)
            {
                if (((PageNode)node.Tag).Item == item)
                {
                    return node;
                }
                TreeNode found = FindNode(node.Nodes, item);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void SelectItem(object item)
        {
            TreeNode node = FindNode(tree.Nodes, item);
            if (node != null)
            {
                tree.SelectedNode = node;
            }
        }

        private void SelectPath(string path)
        {
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode found = null;
            if (path != null)
            {
                // Walks the saved path one level at a time, stops at the first part with no
                // matching text and keeps the deepest match. If a channel was renamed, for
                // instance, its zone is selected instead.
                foreach (string part in path.Split(new string[] { tree.PathSeparator }, StringSplitOptions.None))
                {
                    TreeNode next = null;
                    foreach (TreeNode node in nodes)
                    {
                        if (node.Text == part)
                        {
                            next = node;
                            break;
                        }
                    }
                    if (next == null)
                    {
                        break;
                    }
                    found = next;
                    nodes = next.Nodes;
                }
            }
            // With no match the first section is chosen, or nothing when the tree has no nodes.
            tree.SelectedNode = found ?? (tree.Nodes.Count > 0 ? tree.Nodes[0] : null);
        }

        /// <summary>
        /// Shows the page of the selected node: the page is made the first time, shown, and then
        /// given the node's item.
        /// </summary>
        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PageNode node = (PageNode)e.Node.Tag;
            Control page;
            if (!pages.TryGetValue(node.Key, out page))
            {
                // Create runs only the first time a key is seen; later selections reuse the cached
                // page.
                page = node.Create();
                page.Dock = DockStyle.Fill;
                pages.Add(node.Key, page);
                splitContainer.Panel2.Controls.Add(page);
            }
            // Every other cached page is hidden, so only the chosen page is visible in the right
            // panel.
            foreach (Control other in pages.Values)
            {
                if (other != page)
                {
                    other.Visible = false;
                }
            }
            page.Visible = true;
            page.BringToFront();
            // CreateControl forces the handle into existence now, even for a page made a moment
            // ago, before Bind runs its setters.
            page.CreateControl();
            if (node.Bind != null)
            {
                node.Bind(page);
            }
            // The zone overview reloads its zones each time it is shown, not only when first made.
            if (page is ChannelRootPanel)
            {
                ((ChannelRootPanel)page).LoadZones();
            }
        }

        /// <summary>
        /// Before another node is shown, the page on screen validates, which saves it.
        /// </summary>
        private void Tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (tree.SelectedNode != null)
            {
                // Its result is not checked, so the selection moves on whatever the validation
                // outcome.
                ValidateChildren();
            }
        }

        /// <summary>
        /// Docks the tree in the left panel, which keeps its width when the window resizes, and
        /// hooks both selection events; HideSelection off keeps the selected node marked while a
        /// page has focus.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer = new SplitContainer();
            tree = new TreeView();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();

            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(tree);
            splitContainer.Size = new System.Drawing.Size(900, 600);
            splitContainer.SplitterDistance = 200;

            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.Name = "tree";
            tree.BeforeSelect += new TreeViewCancelEventHandler(Tree_BeforeSelect);
            tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(900, 600);
            Controls.Add(splitContainer);
            Name = "ConfigForm";
            WindowState = FormWindowState.Maximized;
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
