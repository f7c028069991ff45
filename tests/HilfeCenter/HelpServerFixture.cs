/*
 * Sets up one help-centre test: a local Python help-desk server, a settings file that points the
 * help centre at it, a shown window holding the content panel, and captured message boxes. The
 * constructor takes the port from the first client endpoint, starts the server and waits until it
 * reports that it listens, writes the settings and installs a WindowsFormsSynchronizationContext.
 * Tests then drive the help centre and call WaitFor or WaitForMessage to pump messages until an
 * asynchronous answer arrives. Register and MailedID read IDs from the mail files the server
 * writes. Dispose stops the server and restores every static value it changed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel.Configuration;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Alviro.Common;
using Alviro.Common.Utils;
using Alviro.HilfeCenter;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Xunit;

namespace Alviro.Tests.HilfeCenter
{
    /// <summary>
    /// Per test: the local help-desk server (stubs/HelpServer) on the port of the endpoints in the
    /// tests' App.config, with its data in a temporary folder; helpcenterconfig.xml pointing at it;
    /// a window whose panel is the main holder; the message boxes captured.
    /// </summary>
    public class HelpServerFixture : IDisposable
    {
        public readonly TempFolder ServerData = new TempFolder();
        public readonly HilfeCenterModule Module = new HilfeCenterModule(null);
        public readonly List<string> Messages = new List<string>();
        public readonly Panel Holder = new Panel { Dock = DockStyle.Fill };
        public readonly string Server;
        public static readonly string SettingsFile = Path.Combine(AlviroFileSystemSchema.ApplicationDataDirectory, "helpcenterconfig.xml");
        private readonly Form window = new Form { Width = 900, Height = 700 };
        /// <summary>
        /// Captured when the field is initialised, before the constructor installs its own context,
        /// so Dispose can restore it.
        /// </summary>
        private readonly SynchronizationContext previousContext = SynchronizationContext.Current;
        /// <summary>
        /// Captured before the constructor replaces MsgBox.Show, so Dispose can put the original
        /// back.
        /// </summary>
        private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> previousShow = MsgBox.Show;
        private readonly int port;
        private Process server;

        public HelpServerFixture()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            port = client.Endpoints[0].Address.Port;
            Server = "http://127.0.0.1:" + port;
            StartServer();
            // Writes the file with empty Email and UserID elements; tests call WriteSettings again
            // with their own values.
            WriteSettings("", "");
            window.Controls.Add(Holder);
            window.Show();
            // The web-service answers come back through the window's message queue.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ContentToHolderLoader.MainHolder = Holder;
            // The replacement always answers OK and records the text, which WaitForMessage looks
            // for.
            MsgBox.Show = (text, caption, buttons, icon) => { Messages.Add(text); return DialogResult.OK; };
        }

        private void StartServer()
        {
            // The script is found three folders above the test binaries' base directory.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "HelpServer", "helpserver.py"));
            server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --data \"{2}\"", script, port, ServerData.Path))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // The server prints its address once it listens, or a Python error (e.g. the port is in use).
            bool listening = false, failed = false;
            // A null e.Data marks the end of the stream. With |= a flag stays true once it is set;
            // these handlers run on reader threads while WaitFor polls the flags.
            server.OutputDataReceived += (s, e) => listening |= e.Data != null && e.Data.StartsWith("Hilfe-Center-Server auf");
            server.ErrorDataReceived += (s, e) => failed |= e.Data != null && e.Data.Contains("Error");
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // If neither line appears, WaitFor fails the test after 20 seconds.
            WaitFor(() => listening || failed);
            Assert.False(failed, "the help-desk server did not start (port in use?)");
        }

        public void StopServer()
        {
            // By its id: beside the other tests' processes Mono's Process loses track of it (HasExited, Kill).
            Process.Start("kill", server.Id.ToString()).WaitForExit();
            // Waits until a connection to the port is refused, so the next fixture can start its
            // server on the same port.
            WaitFor(() =>
            {
                try { using (new TcpClient("127.0.0.1", port)) return false; }
                catch (SocketException) { return true; }
            });
        }

        public void WriteSettings(string email, string userID)
        {
            // Server fills both HelpCenterServer and AlviroServer, and the update check on startup
            // is off.
            File.WriteAllText(SettingsFile, string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><Settings><Email>{0}</Email><UserID>{1}</UserID>" +
                "<HelpCenterServer>{2}</HelpCenterServer><CheckUpdatesOnStartup>0</CheckUpdatesOnStartup><AlviroServer>{2}</AlviroServer>" +
                "<DefaultUserIDNum>DEFAULT-USER-ID</DefaultUserIDNum><DefaulEmail>default@helpserver.example</DefaulEmail></Settings>", email, userID, Server));
        }

        /// <summary>
        /// Registers the e-mail through the help centre and returns the ID the server mailed.
        /// </summary>
        public string Register(string email)
        {
            RegistrationErrorCodes? result = null;
            new HelpCenter().SendRegistraionIDRequest("Hans", "Muster", email, r => result = r);
            // The callback is posted through the synchronization context, so result is set only
            // while WaitFor pumps messages.
            WaitFor(() => result != null);
            Assert.Equal(RegistrationErrorCodes.Success, result);
            return MailedID(email);
        }

        public string MailedID(string email)
        {
            // Returns the first word after "ID: " in mail/<email>.txt; if nothing matches, the
            // result is an empty string.
            return Regex.Match(File.ReadAllText(Path.Combine(ServerData.Path, "mail", email + ".txt")), @"ID: (\w+)").Groups[1].Value;
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds (at most 20 seconds).
        /// </summary>
        public void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                // On timeout, the failure message joins all captured message box texts with " | ".
                Assert.True(DateTime.Now < until, "timed out; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void WaitForMessage(string text)
        {
            WaitFor(() => Messages.Contains(text));
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches child controls recursively; Single throws unless exactly one control has
            // the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public Control Content
        {
            get { return Holder.Controls.Cast<Control>().Single(); }
        }

        public void Dispose()
        {
            // The server is stopped first, while the port is still known; the data folder is
            // deleted last, after the process no longer uses it.
            StopServer();
            MsgBox.Show = previousShow;
            ContentToHolderLoader.MainHolder = null;
            window.Dispose();
            SynchronizationContext.SetSynchronizationContext(previousContext);
            ServerData.Dispose();
        }
    }
}
