namespace Alviro.Common.App_Context
{
    /// <summary>
    /// Namespace of the application context; the address picker imports it.
    /// </summary>
    internal static class AppContextNamespace
    {
    }
}
