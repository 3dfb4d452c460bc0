/*
 * Rights check run before a change; an empty ValidateResult allows it.
 */
using System.Collections.Generic;
using IS.GTNExpert.Platform.BLL.Common;
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.Platform.BLL.Validate
{
    public interface IValidateRightItem
    {
        ValidateResult Validate(List<UserRights> userRights);
    }
}
