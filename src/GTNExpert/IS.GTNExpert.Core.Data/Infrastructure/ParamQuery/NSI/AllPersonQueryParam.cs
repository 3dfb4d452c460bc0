/*
 * Query parameters for AllPersonView lists; GisGmpVersion selects which rows AllPersonViewNewDAO
 * keeps.
 */
using IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.GTNExpert.Core.Data.Infrastructure.ParamQuery.NSI
{
    public class AllPersonQueryParam : BaseQueryParam
    {
        public string GisGmpVersion { get; set; }
    }
}
