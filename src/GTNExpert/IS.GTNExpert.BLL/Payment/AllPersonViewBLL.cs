/*
 * Supplies the DAO and the default query parameters for listing AllPersonView records.
 * SetDefaultValuesBaseQueryParamForGetAll checks the parameter type and applies the base defaults.
 * It then asks for totals of MoneySum and Residue and stores a regional option string on the
 * query. The regional option reader is built lazily from the inherited user rights and unit of
 * work, then kept for reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.NSI;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Platform.BLL;
using IS.GTNExpert.Platform.BLL.Validate;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common.Helper;
using IS.GTNExpert.Platform.DAL.Interface;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.GTNExpert.BLL.Payment
{
    public class AllPersonViewBLL : BaseBLL<AllPersonView, AllPersonQueryParam>
    {
        #region Dependencies

        private IGetOption regionOptionBLL;
        /// <summary>
        /// Creates the RegionOptionBLL on first access and returns the same instance after that.
        /// The property is virtual, so a subclass can supply another IGetOption.
        /// </summary>
        protected virtual IGetOption RegionOptionBLL
        {
            get
            {
                if (regionOptionBLL == null)
                {
                    regionOptionBLL = new RegionOptionBLL(_userRights, uow);
                }
                return regionOptionBLL;
            }
        }

        #endregion Dependencies

        #region Lifecycle

        public AllPersonViewBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }

        #endregion Lifecycle

        #region Abstract implementation

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AllPersonViewNewDAO, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// The type check runs before the base defaults, so a parameter of the wrong type throws
        /// before anything in it is changed.
        /// </summary>
        protected override BaseQueryParam SetDefaultValuesBaseQueryParamForGetAll(BaseQueryParam param)
        {
            // проверим на соответсвие типу параметров
            if (!(param is AllPersonQueryParam))
                throw new Exception("Параметры не являются AllPersonQueryParam.");

            param = base.SetDefaultValuesBaseQueryParamForGetAll(param);

            // Adds sum totals for both money columns to the summary list left by the base
            // defaults.
            param.summary.Add(new SummaryQueryParam("MoneySum", SummaryType.Sum));
            param.summary.Add(new SummaryQueryParam("Residue", SummaryType.Sum));

            ((AllPersonQueryParam)param).GisGmpVersion = RegionOptionBLL.GetOptionString(221L);

            // By this point GisGmpVersion on the query holds option 221, read as a string through
            // RegionOptionBLL.
            return param;
        }

        #endregion Abstract implementation
    }
}
