/*
 * Two severities; Warning (0) ranks below Critical (1) numerically.
 */
using System;

namespace Alviro.Common.Enums
{
    public enum PanicLevel
    {
        Warning = 0,
        Critical = 1
    }
}
