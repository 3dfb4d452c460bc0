/*
 * Base for editable reference data: Save and Delete first run the rights check given at
 * construction, and only a valid result reaches the DAO returned by GetCRUDDAO. Save may first
 * stamp the item with the current user's inspectorate, then runs IsValidate, which subclasses can
 * extend with their own checks. The returned ValidateResult carries the refusal messages, and
 * nothing is written when any exist.
 */
using System.Collections.Generic;
using IS.GTNExpert.Platform.BLL.Common;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;
using IS.GTNExpert.Platform.BLL.Param;
using IS.GTNExpert.Platform.BLL.Validate;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.Platform.BLL
{
    public abstract class AbstractCRUDBLL<T> : BaseBLL<T> where T : class
    {
        private IValidateRightItem validateRightItem;
        /// <summary>
        /// When true, Save overwrites the inspectorate of any IInspectorateItem with the current
        /// user's before validation.
        /// </summary>
        protected bool IsReplaceInspectorate = true;

        protected AbstractCRUDBLL(List<UserRights> userRights, UnitOfWorkBase uow, IValidateRightItem validateRightItem)
            : base(userRights, uow)
        {
            this.validateRightItem = validateRightItem;
        }

        public abstract IAbstractDAO<T> GetCRUDDAO();

        public virtual ValidateResult IsValidate(T item, BaseParamValidate paramValidate)
        {
            return validateRightItem.Validate(_userRights);
        }

        public ValidateResult Save(T item, BaseParamValidate paramValidate)
        {
            var inspectorateItem = item as IInspectorateItem;
            if (IsReplaceInspectorate && inspectorateItem != null)
                inspectorateItem.Inspectorate_Id = CurrentUserInspectorate.Id;

            var result = IsValidate(item, paramValidate);
            if (result.IsValid)
            {
                // eAdd is the enum's first value, so a BaseParamValidate left at its default
                // inserts.
                if (paramValidate.ExecuteType == ExecuteType.eAdd)
                    GetCRUDDAO().Insert(item);
                else
                    GetCRUDDAO().Update(item);
            }
            return result;
        }

        public ValidateResult Delete(long id)
        {
            var result = validateRightItem.Validate(_userRights);
            if (result.IsValid)
                GetCRUDDAO().Delete(id);
            return result;
        }
    }
}
