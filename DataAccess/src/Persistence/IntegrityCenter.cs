namespace DataAccess.Persistence
{
    /// <summary>
    /// The program's integrity rules, created once at the start and handed to the modules.
    /// </summary>
    public class IntegrityCenter : IIntegrityRules
    {
    }
}
