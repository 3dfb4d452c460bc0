/*
 * Reads region options by id; GetOptionString returns the option's Value, or null when no option
 * has that id.
 */
using System.Collections.Generic;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.Platform.BLL
{
    public class RegionOptionBLL : BaseBLL<RegionOption>, IGetOption
    {
        public RegionOptionBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }

        public string GetOptionString(long id)
        {
            var option = GetById(id);
            return option == null ? null : option.Value;
        }
    }
}
