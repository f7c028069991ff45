namespace Alviro.Core.Licensing
{
    /// <summary>
    /// A limit of a module under its licence; Check says whether valueToCheck is still allowed.
    /// </summary>
    public interface IRestrictionType
    {
        bool Check(int valueToCheck);
    }
}
