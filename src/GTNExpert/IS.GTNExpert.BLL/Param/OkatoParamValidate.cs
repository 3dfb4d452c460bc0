/*
 * Declares OkatoParamValidate as a subclass of BaseParamValidate that adds no members of its own.
 */
namespace IS.GTNExpert.Platform.BLL.Param
{
    public class OkatoParamValidate : BaseParamValidate
    {
    }
}
