/*
 * Allows changes only when at least one of the user's rights entries belongs to a main
 * inspectorate.
 */
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Platform.BLL.Common;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.Platform.BLL.Validate
{
    public class OnlyMainInspectorateValidateRightItem : IValidateRightItem
    {
        public ValidateResult Validate(List<UserRights> userRights)
        {
            var result = new ValidateResult();
            // An empty rights list fails, and an entry with a null Inspectorate can throw.
            if (!userRights.Any(x => x.Inspectorate.IsMain))
                result.AddError("Изменять данные может только пользователь главной инспекции!", MessageType.Error);
            return result;
        }
    }
}
