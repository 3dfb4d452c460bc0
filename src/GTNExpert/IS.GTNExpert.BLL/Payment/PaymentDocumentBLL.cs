/*
 * Business logic for payment documents. It pairs a list query over the payment view with
 * single-document work on the payment table. List queries take their DAO from GetAllDAO and their
 * defaults from SetDefaultValuesBaseQueryParamForGetAll, which can look up a person number through
 * the person DAO. Person, payment and view DAOs are created lazily on first use against the shared
 * unit of work and then cached in fields. Other methods check and fetch payments by GIS GMP
 * payment id and build text lists of documents for one payment group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.BLL;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.BLL.Interface;
using IS.GTNExpert.Platform.BLL.Validate;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common.Helper;
using IS.GTNExpert.Platform.DAL.Interface;
using IS.GTNExpert.Platform.DAL.Interface.Param;
using IS.GTNExpert.Platform.DAL.Common.Interface;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.GTNExpert.BLL.NSI;
using IS.GTNExpert.DAL.Payment.Interfaces;
using IS.GTNExpert.BLL.Payment.Interface;

namespace IS.GTNExpert.BLL.Payment
{
    /// <summary>
    /// Работа с бизнес логикой PaymentDocument
    /// </summary>
    public class PaymentDocumentBLL : BaseBLL<PaymentDocument, PaymentDocumentQueryParam>, IPaymentDocumentBLL
    {
        #region Lifecycle

        public PaymentDocumentBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }

        #endregion Lifecycle

        #region Abstract implementation

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<PaymentDocumentViewNewDAO, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// The base defaults are applied first, then the type is checked. A by-person query must
        /// carry PersonId or PersonNumber, otherwise it throws. When only PersonId is set, the
        /// number is looked up from it. Example: PersonId 5 with no PersonNumber leads to
        /// GetNumber(5) being stored in PersonNumber.
        /// </summary>
        protected override BaseQueryParam SetDefaultValuesBaseQueryParamForGetAll(BaseQueryParam param)
        {
            param = base.SetDefaultValuesBaseQueryParamForGetAll(param);

            // проверим на соответсвие типу параметров
            if (!(param is PaymentDocumentQueryParam))
                throw new Exception("Параметры не являются PaymentDocumentQueryParam.");

            var paymentDocumentQueryParam = (PaymentDocumentQueryParam)param;

            if (paymentDocumentQueryParam.IsQueryByPerson == true)
            {
                if (!paymentDocumentQueryParam.PersonId.HasValue && !paymentDocumentQueryParam.PersonNumber.HasValue)
                    throw new Exception("Для запроса платежей нужен идентификатор владельца.");
            }

            if (paymentDocumentQueryParam.IsQueryByPerson == true)
            {
                if (!paymentDocumentQueryParam.PersonNumber.HasValue)
                    paymentDocumentQueryParam.PersonNumber = ((IPersonDAOPlatform)PersonDAO).GetNumber(paymentDocumentQueryParam.PersonId.Value);
            }

            // The sort default for this query is DatePay ascending, while DefaultSortGetAll below
            // names PaymentDate.
            paymentDocumentQueryParam.sortDefault = new SortingValue("DatePay", OrderType.Asc).GetForLinq();

            // Adds sum totals for MoneySum and Residue to the summary list.
            param.summary.Add(new SummaryQueryParam("MoneySum", SummaryType.Sum));
            param.summary.Add(new SummaryQueryParam("Residue", SummaryType.Sum));

            return param;
        }


        #endregion Abstract implementation

        #region Dependencies

        /// <summary>
        /// Ссылка на DAO person
        /// </summary>
        private IAbstractDAO<Person> personDAO;
        /// <summary>
        /// Built on first access and reused after that. The getter casts it to IPersonDAOPlatform
        /// for GetNumber, so a replacement must implement that interface.
        /// </summary>
        protected virtual IAbstractDAO<Person> PersonDAO
        {
            get
            {
                if (personDAO == null)
                    personDAO = new PersonDAO(uow);
                return personDAO;
            }
        }

        /// <summary>
        /// Ссылка на DAO PaymentDocument
        /// </summary>
        private IAbstractDAO<PaymentDocument> paymentDocumentDAO;
        /// <summary>
        /// Lazily created and cached. Callers cast it to IPaymentDocumentDAO for the GIS GMP
        /// lookups, so an override must return a type that implements it.
        /// </summary>
        protected virtual IAbstractDAO<PaymentDocument> PaymentDocumentDAO
        {
            get
            {
                if (paymentDocumentDAO == null)
                    paymentDocumentDAO = new PaymentDocumentDAO(uow);
                return paymentDocumentDAO;
            }
        }

        private IAbstractGetAllDAO paymentDocumentViewNewDAO;

        /// <summary>
        /// Caches the result of GetAllDAO, so the DAO factory is called at most once while this
        /// field stays set.
        /// </summary>
        protected virtual IAbstractGetAllDAO PaymentDocumentViewNewDAO
        {
            get
            {
                if (paymentDocumentViewNewDAO == null)
                    paymentDocumentViewNewDAO = GetAllDAO();
                return paymentDocumentViewNewDAO;
            }
        }

        #endregion Dependencies

        /// <summary>
        /// Does nothing for a blank GIS GMP id. Otherwise it throws when the id is used by two or
        /// more payments, or by one payment other than this document.
        /// </summary>
        public void CheckPaymentsByGisGmpPaymentId(PaymentDocument paymentDocument)
        {
            if (!string.IsNullOrWhiteSpace(paymentDocument.GISGMPPaymentId))
            {
                int count = ((IPaymentDocumentDAO)PaymentDocumentDAO).CountPaymentsByGisGmpPaymentId(paymentDocument.GISGMPPaymentId);
                PaymentDocument payment = ((IPaymentDocumentDAO)PaymentDocumentDAO).PaymentsByGisGmpPaymentId(paymentDocument.GISGMPPaymentId);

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
        /// Получаем платёж по идентификатору платежа ГИС ГМП
        /// </summary>
        public PaymentDocument GetPaymentByGisGmpPaymentId(string GISGMPPaymentId)
        {
            // A blank id returns null without touching the DAOs.
            if (String.IsNullOrWhiteSpace(GISGMPPaymentId))
            {
                return null;
            }
            else
            {
                new PaidActionTypeDAO(uow).Load();

                PaymentDocument payment = ((IPaymentDocumentDAO)PaymentDocumentDAO).PaymentsByGisGmpPaymentId(GISGMPPaymentId);

                // Fills Person through PersonBLL only when it is missing and Person_Id is set.
                // Otherwise the payment is returned as fetched.
                if (payment != null && payment.Person == null)
                {
                    if (payment.Person_Id != null)
                    {
                        PersonBLL personBLL = new PersonBLL(base._userRights, uow);
                        payment.Person = personBLL.GetById((long)payment.Person_Id);
                    }
                }

                return payment;
            }
        }

        protected override SortingValue DefaultSortGetAll()
        {
            return new SortingValue("PaymentDate", OrderType.Asc);
        }

        /// <summary>
        /// Picks paid actions whose type belongs to the given payment group and takes the
        /// PaymentDocument_Id of each of their payments. It loads each document by that id and
        /// writes "ShortName №Number от date" followed by ", ". Example: two documents give "A №1
        /// от d1, B №2 от d2, " before trimming. When nothing matches, an empty string is returned.
        /// </summary>
        public string GetPaymentDocumentsForGroup(ICollection<PaidAction> paidActions, long paymentGroupConst)
        {
            var sb = new StringBuilder();

            foreach (var payment in paidActions.Where(x => x.PaidActionType.PaymentGroup_Id != null && x.PaidActionType.PaymentGroup_Id == paymentGroupConst).Select(x => x.Payment.Select(y => y.PaymentDocument_Id)))
            {
                foreach (long? paymId in payment)
                {
                    PaymentDocument paym = PaymentDocumentDAO.GetById((long)paymId);
                    // PaymentDate.Value is read directly, so each loaded document needs a date
                    // set.
                    sb.Append(string.Format("{0} №{1} от {2:dd.MM.yyyy}", paym.PaymentDocumentType.ShortName, paym.Number, paym.PaymentDate.Value));
                    sb.Append(", ");
                }
            }

            // TrimEnd() removes the trailing space, then TrimEnd(',') removes the last separator
            // comma.
            string returnString = sb.ToString().TrimEnd().TrimEnd(',');
            sb.Clear();

            return returnString;
        }

        /// <summary>
        /// A null paymentDocumentId is passed to the view DAO as 0.
        /// </summary>
        public List<PersonPaymentView> GetEquelsPaymentByPersonNumber(long personNumber, string paymentDocumentNumber, decimal paymentDocumentMoneySum, long? paymentDocumentId)
        {
            return (PaymentDocumentViewNewDAO as IPaymentDocumentViewNewDAO).GetEquelsPaymentByPersonNumber(personNumber, paymentDocumentNumber, paymentDocumentMoneySum, paymentDocumentId ?? default(long));
        }
    }
}
