/*
 * Payment-document business logic for GIS GMP links, working directly on a PaymentDocumentDAO that
 * the constructor creates eagerly. The methods count and fetch payments by GIS GMP payment id.
 * They reject a link that already belongs to another payment and load a payment with its person
 * filled in through FakePersonBLL, sharing the same unit of work.
 */
using System;
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.BLL;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common.Interface;
using IS.GTNExpert.Platform.DAL.Interface;
using IS.GTNExpert.Platform.DAL.Interface.Param;
using IS.GTNExpert.BLL.Payment.Interface;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.BLL.NSI.FakePerson;

namespace IS.GTNExpert.BLL.Payment.Fake
{
    /// <summary>
    /// Работа с бизнес логикой PaymentDocument
    /// </summary>
    public class FakePaymentDocumentBLL : BaseBLL<PaymentDocument>
    {
        #region Lifecycle

        protected PaymentDocumentDAO paymentDocumentDAO;

        /// <summary>
        /// Holds the rights list from the constructor so that GetPaymentByGisGmpPaymentId can build
        /// a FakePersonBLL with the same rights.
        /// </summary>
        List<UserRights> _userRights;

        public FakePaymentDocumentBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
            paymentDocumentDAO = new PaymentDocumentDAO(uow);
            _userRights = userRights;
        }


        #endregion Lifecycle

        /// <summary>
        /// Does nothing when the document has a blank GIS GMP id. Otherwise it throws if two or
        /// more payments use that id, or if exactly one does and it is not this document. Example:
        /// count 1 with payment.Id equal to paymentDocument.Id passes, so saving a document again
        /// does not fail.
        /// </summary>
        public void CheckPaymentsByGisGmpPaymentId(PaymentDocument paymentDocument)
        {
            if (!string.IsNullOrWhiteSpace(paymentDocument.GISGMPPaymentId))
            {
                int count = paymentDocumentDAO.CountPaymentsByGisGmpPaymentId(paymentDocument.GISGMPPaymentId);
                PaymentDocument payment = paymentDocumentDAO.PaymentsByGisGmpPaymentId(paymentDocument.GISGMPPaymentId);

                if (count > 1)
                {
                    throw new Exception("По платежу ГИС ГМП найдено несколько платежей эксперта");
                }
                else if (count == 1 && payment.Id != paymentDocument.Id)
                {
                    throw new Exception(String.Format("Платеж ГИС ГМП уже связан с платежом эксперта {0} {1} от {2}", payment.PaymentDocumentType.ShortName, payment.Number, payment.PaymentDate));
                }
            }
        }

        /// <summary>
        /// Returns true only when no payment document holds this GIS GMP id, meaning the id is
        /// still free to link.
        /// </summary>
        public bool CheckBoundGisGmpPayment(string gisgmpPaymentId)
        {
            if (paymentDocumentDAO.CountPaymentsByGisGmpPaymentId(gisgmpPaymentId) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Получаем платёж по идентификатору платежа ГИС ГМП
        /// </summary>
        public PaymentDocument GetPaymentByGisGmpPaymentId(string GISGMPPaymentId)
        {
            // A null, empty or whitespace id returns null without any database access.
            if (String.IsNullOrWhiteSpace(GISGMPPaymentId))
            {
                return null;
            }
            else
            {
                // The PaidActionTypeDAO Load runs through the same unit of work before the payment
                // is fetched.
                new PaidActionTypeDAO(uow).Load();

                PaymentDocument payment = paymentDocumentDAO.PaymentsByGisGmpPaymentId(GISGMPPaymentId);

                // The person is loaded only when the payment has none yet and does have Person_Id.
                // A payment with neither is returned without a person.
                if (payment != null && payment.Person == null)
                {
                    if (payment.Person_Id != null)
                    {
                        FakePersonBLL personBLL = new FakePersonBLL(_userRights, uow);
                        payment.Person = personBLL.GetById((long)payment.Person_Id);
                    }
                }

                return payment;
            }
        }
    }
}
