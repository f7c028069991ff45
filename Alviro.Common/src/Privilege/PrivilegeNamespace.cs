namespace Alviro.Common.Privilege
{
    /// <summary>
    /// Namespace of the user privileges; the address picker imports it.
    /// </summary>
    internal static class PrivilegeNamespace
    {
    }
}
