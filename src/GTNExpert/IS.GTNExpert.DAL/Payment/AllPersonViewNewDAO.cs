/*
 * Lists AllPersonView rows of one GIS GMP version, with sorting and totals left to the inherited
 * GetAll.
 */
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.NSI;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Payment
{
    public class AllPersonViewNewDAO : BaseDAO<AllPersonView>
    {
        public AllPersonViewNewDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }

        protected override IQueryable<AllPersonView> Filter(IQueryable<AllPersonView> query, BaseQueryParam param)
        {
            // The cast throws InvalidCastException for any other parameter type, so callers must
            // pass an AllPersonQueryParam.
            var version = ((AllPersonQueryParam)param).GisGmpVersion;
            return query.Where(x => x.GisGmpVersion == version);
        }
    }
}
