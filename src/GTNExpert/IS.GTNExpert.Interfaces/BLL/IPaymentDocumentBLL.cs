/*
 * Contract for payment-document business logic. It extends the base PaymentDocument operations
 * with a lookup of matching payments by person number, document number, sum and an optional
 * document id.
 */
using System.Collections.Generic;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.GTNExpert.Platform.BLL.Interface;
using IS.GTNExpert.Core.Data;

namespace IS.GTNExpert.BLL.Payment.Interface
{
    public interface IPaymentDocumentBLL : IBaseBLL<PaymentDocument>
    {
        List<PersonPaymentView> GetEquelsPaymentByPersonNumber(long personNumber, string paymentDocumentNumber, decimal paymentDocumentMoneySum, long? paymentDocumentId);
    }
}
