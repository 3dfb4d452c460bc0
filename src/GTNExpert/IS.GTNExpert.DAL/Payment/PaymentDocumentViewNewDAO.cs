/*
 * Lists PersonPaymentView rows, optionally for one person number, and finds payments of a person
 * that repeat a given number and sum.
 */
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment;
using IS.GTNExpert.DAL.Payment.Interfaces;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Payment
{
    public class PaymentDocumentViewNewDAO : BaseDAO<PersonPaymentView>, IPaymentDocumentViewNewDAO
    {
        public PaymentDocumentViewNewDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }

        protected override IQueryable<PersonPaymentView> Filter(IQueryable<PersonPaymentView> query, BaseQueryParam param)
        {
            var paymentParam = (PaymentDocumentQueryParam)param;
            if (paymentParam.IsQueryByPerson != true)
                return query;
            // A null PersonNumber matches no row, since the view column is a non-null long.
            return query.Where(x => x.PersonNumber == paymentParam.PersonNumber);
        }

        public List<PersonPaymentView> GetEquelsPaymentByPersonNumber(long personNumber, string number, decimal moneySum, long exceptId)
        {
            // Example: (501, "13", 200, 2) keeps rows of person 501 with number 13 and sum 200,
            // except row 2.
            return uow.Set<PersonPaymentView>().Where(x => x.PersonNumber == personNumber && x.Number == number && x.MoneySum == moneySum && x.Id != exceptId).ToList();
        }
    }
}
