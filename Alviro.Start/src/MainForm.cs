/*
 * Builds the main window. Each module's structure XML becomes a navigation group whose entry nodes
 * carry the module and the entry's keyword, and opening an entry hands that keyword to the
 * module's OnFormRequest. After the form is first shown, an update check runs if the help-centre
 * settings ask for it. Its callback is marshalled back to the UI thread before any new versions
 * are shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.Controls;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Alviro.HilfeCenter.UpdateService;
using Alviro.Interfaces;

namespace Alviro.Start
{
    /// <summary>
    /// The main window: the navigation built from each module's ModuleStructureXml on the left,
    /// the screen the module activates on the right.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm(string companyName, IEnumerable<IModule> modules)
        {
            InitializeComponent();
            Text = "Alviro Finanz - " + companyName;
            // The content panel is published before the navigation is built, so it is in place
            // before any entry can be opened.
            ContentToHolderLoader.MainHolder = pContent;
            foreach (IModule module in modules)
                AddNavigation(module);
        }

        /// <summary>
        /// The module's XML: &lt;module caption=".."&gt;&lt;entry caption=".." keyword=".."/&gt;...&lt;/module&gt;.
        /// </summary>
        private void AddNavigation(IModule module)
        {
            // Invalid XML throws here, and because this runs from the constructor, the form is not
            // created. A missing caption or keyword attribute casts to null instead of throwing.
            XElement structure = XElement.Parse(module.ModuleStructureXml);
            var group = new TreeNode((string)structure.Attribute("caption"));
            foreach (XElement entry in structure.Elements("entry"))
            {
                group.Nodes.Add(new TreeNode((string)entry.Attribute("caption"))
                                    {
                                        Tag = new KeyValuePair<IModule, string>(module, (string)entry.Attribute("keyword"))
                                    });
            }
            tvNavigation.Nodes.Add(group);
            group.Expand();
        }

        /// <summary>
        /// With "Beim Start nach Updates suchen" set, the help centre's update check runs; only new versions are shown.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            var helpCenter = new HelpCenter();
            if (helpCenter.Settings.CheckUpdatesOnStartup)
                HilfeEinstellungen.CheckUpdates(helpCenter, onUpdatesChecked);
        }

        void onUpdatesChecked(ServerErrorCodes result, release[] releases)
        {
            // The service's answer comes on a worker thread.
            if (InvokeRequired)
            {
                // Reposts this same method with the same arguments onto the UI thread. There
                // InvokeRequired is false, so the check below runs.
                BeginInvoke(new Action<ServerErrorCodes, release[]>(onUpdatesChecked), result, releases);
                return;
            }
            if (result == ServerErrorCodes.Success && releases != null && releases.Length > 0)
                HilfeEinstellungen.ShowNewVersions(releases);
        }

        private void tvNavigation_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            OpenEntry(e.Node);
        }

        private void tvNavigation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                OpenEntry(tvNavigation.SelectedNode);
        }

        private void OpenEntry(TreeNode node)
        {
            // Group nodes carry no Tag, so clicking them or pressing Return on them does nothing.
            if (node == null || !(node.Tag is KeyValuePair<IModule, string>))
                return;
            var request = (KeyValuePair<IModule, string>)node.Tag;
            try
            {
                request.Key.OnFormRequest(request.Value);
            }
            catch (Exception exception)
            {
                // Errors from the module are logged and shown to the user rather than propagated
                // out of the event handler.
                Logger.LogException(exception);
                MsgBox.ErrorBox(exception.Message);
            }
        }
    }
}
