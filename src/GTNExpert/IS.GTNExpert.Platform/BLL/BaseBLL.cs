/*
 * Generic read layer for one entity type: GetById and GetAll create a BaseDAO<T> through
 * DAOFactory over the shared unit of work. GetAll fills in a default sort of Id ascending when the
 * parameters carry none, and subclasses can swap the DAO, the default sort or the parameter
 * handling through the virtual members.
 */
using System.Collections;
using System.Collections.Generic;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.BLL.Interface;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.Platform.BLL
{
    public class BaseBLL<T> : IBaseBLL<T> where T : class
    {
        #region Lifecycle

        protected List<UserRights> _userRights;
        protected UnitOfWorkBase uow;

        public BaseBLL(List<UserRights> userRights, UnitOfWorkBase uow)
        {
            _userRights = userRights;
            this.uow = uow;
        }

        #endregion Lifecycle

        protected DAOFactory GetDAOFactory()
        {
            return new DAOFactory(uow);
        }

        protected Inspectorate CurrentUserInspectorate
        {
            // Throws when the rights list is empty; only the first entry counts.
            get { return _userRights[0].Inspectorate; }
        }

        protected virtual IAbstractGetAllDAO GetAllDAO()
        {
            // Builds the plain BaseDAO<T>, whose Filter keeps every row; subclasses override this
            // to use a DAO with its own Filter.
            return GetDAOFactory().GetDAO<BaseDAO<T>, IAbstractGetAllDAO>();
        }

        protected virtual BaseQueryParam SetDefaultValuesBaseQueryParamForGetAll(BaseQueryParam param)
        {
            if (string.IsNullOrEmpty(param.sortDefault))
                param.sortDefault = DefaultSortGetAll().GetForLinq();
            return param;
        }

        protected virtual SortingValue DefaultSortGetAll()
        {
            return new SortingValue("Id", OrderType.Asc);
        }

        public IList GetAll(BaseQueryParam param)
        {
            return GetAllDAO().GetAll(SetDefaultValuesBaseQueryParamForGetAll(param));
        }

        public T GetById(long id)
        {
            // Always uses BaseDAO<T>.GetById, a key Find, not any override in a derived DAO.
            return GetDAOFactory().GetDAO<BaseDAO<T>, IAbstractDAO<T>>().GetById(id);
        }
    }

    public class BaseBLL<T, TParam> : BaseBLL<T> where T : class where TParam : BaseQueryParam
    {
        public BaseBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }
    }
}
