/*
 * Query parameters for the payment document and money remainder lists, read by the Filter
 * overrides of the matching view DAOs.
 */
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.Payment
{
    public class PaymentDocumentQueryParam : BaseQueryParam
    {
        /// <summary>
        /// Only the value true turns on filtering by PersonNumber; null and false list every row.
        /// </summary>
        public bool? IsQueryByPerson { get; set; }
        public long? PersonId { get; set; }
        public long? PersonNumber { get; set; }
    }

    public class PaymentMoneyRemienseQueryParam : BaseQueryParam
    {
        public long PersonId { get; set; }
        public long PersonNumber { get; set; }
        public long InspectorateId { get; set; }
    }
}
