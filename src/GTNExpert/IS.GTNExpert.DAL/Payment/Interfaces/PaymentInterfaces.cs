/*
 * Contracts for GIS GMP lookups over payment documents and for finding matching payments of one
 * person; PaymentDocumentDAO and PaymentDocumentViewNewDAO implement them.
 */
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;

namespace IS.GTNExpert.DAL.Payment.Interfaces
{
    public interface IPaymentDocumentDAO
    {
        int CountPaymentsByGisGmpPaymentId(string gisGmpPaymentId);
        PaymentDocument PaymentsByGisGmpPaymentId(string gisGmpPaymentId);
    }

    public interface IPaymentDocumentViewNewDAO
    {
        List<PersonPaymentView> GetEquelsPaymentByPersonNumber(long personNumber, string number, decimal moneySum, long exceptId);
    }
}
