using System;
using System.IO;
using System.Windows.Forms;
using Alviro.Buchhaltung;
using Alviro.Common.Utils;
using Alviro.Interfaces;
using Alviro.Start;
using Xunit;

// The program keeps its connections, paths and current company in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alviro.Tests
{
    /// <summary>
    /// A temporary folder for one test, removed afterwards.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        public readonly string Path;

        public TempFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "alviro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The program's main window with the bookkeeping module, shown; Open does what a click on a
    /// navigation entry does and gives the screen that the module placed in the window.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public readonly BuchhaltungModule Module = new BuchhaltungModule(null);
        public readonly Form Form;

        public MainWindow()
        {
            Form = new MainForm("Test", new IModule[] { Module });
            Form.Show();
        }

        public T Open<T>(string keyword) where T : Control
        {
            Module.OnFormRequest(keyword);
            Application.DoEvents();
            return (T)ContentToHolderLoader.MainHolder.Controls[0];
        }

        public void Dispose()
        {
            Form.Dispose();
            ContentToHolderLoader.MainHolder = null;
        }
    }
}
