using System;
using System.IO;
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
}
