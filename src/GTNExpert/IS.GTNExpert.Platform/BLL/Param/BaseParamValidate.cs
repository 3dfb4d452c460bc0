/*
 * Save options; ExecuteType picks insert or update and defaults to eAdd.
 */
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;

namespace IS.GTNExpert.Platform.BLL.Param
{
    public class BaseParamValidate
    {
        public ExecuteType ExecuteType { get; set; }
    }
}
