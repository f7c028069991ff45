/*
 * Treats strings as equal ignoring case by lowercasing them with the current culture and hashing
 * the lowercased form; null arguments throw.
 */
using System;
using System.Collections.Generic;

namespace Alviro.Common.Classes
{
    public class NeutralToCaseStringEqualityComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            return (x.ToLower() == y.ToLower());
        }

        public int GetHashCode(string obj)
        {
            return obj.ToLower().GetHashCode();
        }


    }
}
