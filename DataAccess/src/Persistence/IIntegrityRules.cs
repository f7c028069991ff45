namespace DataAccess.Persistence
{
    /// <summary>
    /// The rules that keep the company data consistent; the storages are built with them.
    /// </summary>
    public interface IIntegrityRules
    {
    }
}
