/*
 * Supplies the DAO and query defaults for listing RemainseOnPersonView rows of one person.
 * SetDefaultValuesBaseQueryParamForGetAll applies the base defaults and checks the parameter type.
 * It then turns PersonId into a person number through a lazily created PersonDAO, ties the query
 * to the current user's inspectorate and sets a default sort.
 */
using System;
using System.Collections.Generic;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.BLL;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.BLL.Validate;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common.Interface;
using IS.GTNExpert.Platform.DAL.Interface;

namespace IS.GTNExpert.BLL.Payment
{
    public class PaymentMoneyRemienseViewBLL : BaseBLL<RemainseOnPersonView, PaymentMoneyRemienseQueryParam>
    {
        #region Dependencies

        private IAbstractDAO<Person> personDAO;

        /// <summary>
        /// Created on first access and reused after that. It is cast to IPersonDAOPlatform for
        /// GetNumber, so an override must implement that interface.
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

        #endregion Dependencies

        #region Lifecycle

        public PaymentMoneyRemienseViewBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }

        #endregion Lifecycle

        #region Abstract implementation

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<PaymentMoneyRemienseViewNewDAO, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// Every call looks up PersonNumber from PersonId again and replaces InspectorateId with
        /// CurrentUserInspectorate.Id. Any values the caller put in these fields are overwritten.
        /// The default sort is PaymentGroup ascending.
        /// </summary>
        protected override Platform.Core.Data.Infrastructure.ParamQuery.BaseQueryParam SetDefaultValuesBaseQueryParamForGetAll(Platform.Core.Data.Infrastructure.ParamQuery.BaseQueryParam param)
        {
            param = base.SetDefaultValuesBaseQueryParamForGetAll(param);

            // проверим на соответсвие типу параметров
            if (!(param is PaymentMoneyRemienseQueryParam))
                throw new System.Exception("Параметры не являются PaymentMoneyRemienseQueryParam.");

            var _param = (PaymentMoneyRemienseQueryParam)param;

            _param.PersonNumber = ((IPersonDAOPlatform)PersonDAO).GetNumber(_param.PersonId);
            _param.InspectorateId = CurrentUserInspectorate.Id;

            // Дефолтная сортировка
            _param.sortDefault = new SortingValue("PaymentGroup", OrderType.Asc).GetForLinq();

            return param;
        }

        #endregion Abstract implementation
    }
}
