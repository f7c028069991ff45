// Namespaces the voucher code imports without using a type of them.

namespace Alviro.Buchhaltung.Vouchers.PostingScenario
{
    /// <summary>
    /// Has no members; it makes the namespace exist in this assembly, so a using directive naming
    /// it compiles. Removing it can leave such directives pointing at no namespace.
    /// </summary>
    internal static class PostingScenarioNamespace
    {
    }
}

namespace Alviro.Buchhaltung.Vouchers.PacketsSelectionStrategy
{
    internal static class PacketsSelectionStrategyNamespace
    {
    }
}

namespace Alviro.Buchhaltung.Vouchers.Entities
{
    internal static class EntitiesNamespace
    {
    }
}

namespace Alviro.Buchhaltung.ExtendedDataAccessLayer
{
    internal static class ExtendedDataAccessLayerNamespace
    {
    }
}

namespace Alviro.Buchhaltung.Buchen
{
    internal static class BuchenNamespace
    {
    }
}
