/*
 * Contract for reading one option value as a string by its id.
 */
namespace IS.GTNExpert.Platform.BLL
{
    public interface IGetOption
    {
        string GetOptionString(long id);
    }
}
