/*
 * Checks that a new company folder gets the lowest unused firma number: with firma001 and firma003
 * present it creates firma002, and the next call creates firma004.
 */
using System.IO;
using Alviro.Common;
using Xunit;

namespace Alviro.Tests.Common
{
    public class FileSystemSchemaTests
    {
        [Fact]
        public void NewCompanyFolderTakesTheFirstFreeNumber()
        {
            string db = AlviroFileSystemSchema.ApplicationDatabaseDirecroty;
            // The database directory is the application's own, so every firma folder is removed
            // before and after the test to make the numbering predictable.
            foreach (string old in Directory.GetDirectories(db, "firma*"))
                Directory.Delete(old, true);
            try
            {
                Directory.CreateDirectory(Path.Combine(db, "firma003"));
                Directory.CreateDirectory(Path.Combine(db, "firma001"));

                string created = AlviroFileSystemSchema.CreateFolderForNewCompany();

                Assert.True(Directory.Exists(created));
                Assert.Equal("firma002", AlviroFileSystemSchema.ExtractDbFolderName(created));
                Assert.Equal("firma004", AlviroFileSystemSchema.ExtractDbFolderName(AlviroFileSystemSchema.CreateFolderForNewCompany()));
            }
            finally
            {
                foreach (string made in Directory.GetDirectories(db, "firma*"))
                    Directory.Delete(made, true);
            }
        }
    }
}
