using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Globalization;
using System.IO;
using System;
using Alviro.Common;

namespace MWSTForms.global
{
    internal class CodesListLoader
    {
        /// <summary>
        /// The cache is shared by all callers and lives for the whole process. Keys have the form
        /// "&lt;xmlFileName&gt;&lt;last write time&gt;_&lt;ziffer&gt;", so a saved file is read again.
        /// </summary>
        private static readonly Dictionary<string, List<int>> CodeListCache = new Dictionary<string, List<int>>(); 

        public static List<int> GetCodesList(int ziffer, string xmlFileName)
        {
            List<int> returnList;

            //  Dictionary not thread safe for write operations
            //  We use code from http://msdn.microsoft.com/en-us/library/dd997369.aspx
            lock (CodeListCache)
            {
                // With no file name, null is returned and nothing is cached.
                if (String.IsNullOrEmpty(xmlFileName))
                {
                    returnList = null;
                }
                else
                {
                    var key = GetZifferKey(ziffer.ToString(CultureInfo.InvariantCulture), xmlFileName);

                    // A cache miss loads the whole file and caches every Ziffer in it at once, so
                    // later lookups for the same file only read its last write time.
                    if (!CodeListCache.TryGetValue(key, out returnList))
                    {
                        var xmlFilePath = Path.Combine(Path.Combine(AlviroFileSystemSchema.ApplicationRoot, "MWSTForms"), xmlFileName);

                        var el = XElement.Load(xmlFilePath);

                        var selector = string.Format("Group/Ziffer[@num!='']");
                        var codes = el.XPathSelectElements(selector);

                        foreach (var zf in codes)
                        {
                            // Code numbers must parse as integers; any code with a non-empty
                            // number that does not parse throws.
                            var l = zf.XPathSelectElements("Code[@num!='']").Select(elCode => int.Parse(elCode.Attribute("num").Value)).ToList();
                            var lKey = GetZifferKey(zf.Attribute("num").Value, xmlFileName);
                            // If a file repeats a Ziffer number, Add throws. If the requested
                            // Ziffer is not in the file, the indexer below throws
                            // KeyNotFoundException.
                            CodeListCache.Add(lKey, l);
                        }

                        returnList = CodeListCache[key];
                    }
                }
            }
            return returnList;
        }

        private static string GetZifferKey(string ziffer, string xmlFileName)
        {
            return xmlFileName + File.GetLastWriteTimeUtc(Path.Combine(Path.Combine(AlviroFileSystemSchema.ApplicationRoot, "MWSTForms"), xmlFileName)).Ticks + "_" + ziffer;
        }
    }
}
