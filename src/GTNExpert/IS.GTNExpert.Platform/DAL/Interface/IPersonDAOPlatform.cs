/*
 * Contract for turning a person id into the person's Number.
 */
namespace IS.GTNExpert.Platform.DAL.Interface
{
    public interface IPersonDAOPlatform
    {
        long GetNumber(long personId);
    }
}
