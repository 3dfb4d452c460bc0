/*
 * Lists the money remainder rows of one person within one inspectorate, leaving sort and totals to
 * the inherited GetAll.
 */
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Payment
{
    public class PaymentMoneyRemienseViewNewDAO : BaseDAO<RemainseOnPersonView>
    {
        public PaymentMoneyRemienseViewNewDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }

        protected override IQueryable<RemainseOnPersonView> Filter(IQueryable<RemainseOnPersonView> query, BaseQueryParam param)
        {
            // Any other parameter type makes this cast throw InvalidCastException.
            var remienseParam = (PaymentMoneyRemienseQueryParam)param;
            // Both conditions must hold, so a row of the right person in another inspectorate is
            // dropped.
            return query.Where(x => x.PersonNumber == remienseParam.PersonNumber && x.Inspectorate_Id == remienseParam.InspectorateId);
        }
    }
}
