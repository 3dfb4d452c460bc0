/*
 * Base query parameters: a Dynamic LINQ sort string and summary entries whose totals GetAll fills
 * in.
 */
using System.Collections.Generic;

namespace IS.GTNExpert.Platform.Core.Data.Infrastructure.ParamQuery
{
    public class BaseQueryParam
    {
        public string sortDefault { get; set; }

        public List<SummaryQueryParam> summary { get; } = new List<SummaryQueryParam>();
    }
}
