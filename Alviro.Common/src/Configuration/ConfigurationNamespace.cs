namespace Alviro.Common.Configuration
{
    /// <summary>
    /// Namespace of the program's configuration; the help centre imports it.
    /// </summary>
    internal static class ConfigurationNamespace
    {
    }
}
