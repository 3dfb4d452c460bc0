/*
 * DAO for PaidActionType; Load runs a query over the whole table and keeps every row tracked by
 * the unit of work, returning nothing.
 */
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using Microsoft.EntityFrameworkCore;

namespace IS.GTNExpert.DAL.NSI
{
    public class PaidActionTypeDAO : BaseDAO<PaidActionType>
    {
        public PaidActionTypeDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }

        public void Load()
        {
            uow.Set<PaidActionType>().Load();
        }
    }
}
