// Namespaces the VAT forms import without using a type of them.

namespace DataAccess.Factories
{
    internal static class FactoriesNamespace
    {
    }
}

namespace DataAccess.Buchhaltung.MWST.Managers.ChartsControlManagers
{
    internal static class ChartsControlManagersNamespace
    {
    }
}
