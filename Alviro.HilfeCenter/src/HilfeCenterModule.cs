/*
 * Entry point of the help center module. It supplies its module structure XML from an embedded
 * resource and an empty restriction list. OnFormRequest maps a keyword to a user control and
 * passes it to ContentToHolderLoader for display. The onlinehelp keyword instead opens the local
 * Finanz.chm help file through the process launcher, or shows a message when that file is missing.
 */
#region using

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Alviro.Common;
using Alviro.Common.Configuration;
using Alviro.Common.Utils;
using Alviro.Interfaces;
using Alviro.HilfeCenter.Controls;

#endregion
namespace Alviro.HilfeCenter
{
    public class HilfeCenterModule : IModule
    {
        public HilfeCenterModule(DataAccess.Persistence.IntegrityCenter integrityCenter)
        {
        }

        public string ModuleStructureXml
        {
            get
            {
                return Alviro.HilfeCenter.Properties.Resources.ModuleStructure;
            }
            private set
            {
            }
        }

        public List<Type> RestrictionList
        {
            get
            {
                // Each read returns a new empty list, so no two callers share an instance.
                return new List<Type>();
            }
        }

        public const string ModuleName = "Hilf";

        public void Init()
        {
        }

        /// <summary>
        /// Unknown keywords fall through to the wiki view, the same as "alviropedia".
        /// </summary>
        public void OnFormRequest(string keyword)       
        {
            // Starts as a blank control, so the onlinehelp case, which assigns nothing, still
            // passes ActivateView a non-null view.
            UserControl control = new UserControl();
            switch (keyword)
            {
                case "fernwartung":
                    control = new fernwartung(); break;
                case "donation":
                    control = new donation(); break;
                case "onlinehelp":
                    RunOnlineHelp(); break;
                case "SupportTicket":
                    control = new Alviro.HilfeCenter.Controls.SupportTickets.SupportTicket(); break;
                case "HilfeEinstellungen":
                    control = new HilfeEinstellungen(); break;
                case "alviropedia":
                default:
                    control = new alviropedia(); break;
            }
            ContentToHolderLoader.ActivateView(control);
        }

        private void RunOnlineHelp()
        {
            string helpFilePath = Path.Combine(AlviroFileSystemSchema.DataDirectory, "Finanz.chm");
            if(File.Exists(helpFilePath))
            {
                ProcessStartInfo proc = new ProcessStartInfo(helpFilePath);
                Process.Start(proc);
            }
            else
            {
                // Shown instead of starting a process when Finanz.chm is not in the data
                // directory.
                MsgBox.InfoBox("Es existiert keine Hilfedatei.");
            }
        }
    }
}
