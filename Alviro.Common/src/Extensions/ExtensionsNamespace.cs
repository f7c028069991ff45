namespace Alviro.Common.Extensions
{
    /// <summary>
    /// Namespace of the common extensions; the open-item loaders import it.
    /// </summary>
    internal static class ExtensionsNamespace
    {
    }
}
