/*
 * Reads payment documents together with their PaymentDocumentType, including lookups by GIS GMP
 * payment id.
 */
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Payment.Interfaces;
using IS.GTNExpert.Platform.DAL.Common;
using Microsoft.EntityFrameworkCore;

namespace IS.GTNExpert.DAL.Payment
{
    public class PaymentDocumentDAO : BaseDAO<PaymentDocument>, IPaymentDocumentDAO
    {
        public PaymentDocumentDAO(UnitOfWorkBase uow)
            : base(uow)
        {
        }

        /// <summary>
        /// Every query here starts from this set, so PaymentDocumentType is always loaded with the
        /// document.
        /// </summary>
        private IQueryable<PaymentDocument> Documents
        {
            get { return uow.Set<PaymentDocument>().Include(x => x.PaymentDocumentType); }
        }

        /// <summary>
        /// Overrides the Find-based lookup so that the Include applies; a missing id gives null.
        /// </summary>
        public override PaymentDocument GetById(long id)
        {
            return Documents.FirstOrDefault(x => x.Id == id);
        }

        public int CountPaymentsByGisGmpPaymentId(string gisGmpPaymentId)
        {
            return Documents.Count(x => x.GISGMPPaymentId == gisGmpPaymentId);
        }

        public PaymentDocument PaymentsByGisGmpPaymentId(string gisGmpPaymentId)
        {
            return Documents.FirstOrDefault(x => x.GISGMPPaymentId == gisGmpPaymentId);
        }
    }
}
