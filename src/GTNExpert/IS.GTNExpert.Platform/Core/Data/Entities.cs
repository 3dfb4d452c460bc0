/*
 * Platform entities: a user's rights point to an inspectorate, IInspectorateItem marks records
 * bound to one, OKATO is such a record with a default-for-site flag, and RegionOption holds a
 * string value by id.
 */
namespace IS.GTNExpert.Platform.Core.Data
{
    public class UserRights
    {
        public Inspectorate Inspectorate { get; set; }
    }

    public class Inspectorate
    {
        public long Id { get; set; }
        public bool IsMain { get; set; }
    }

    public interface IInspectorateItem
    {
        long? Inspectorate_Id { get; set; }
    }

    public class OKATO : IInspectorateItem
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public long? Inspectorate_Id { get; set; }
        public bool IsDefaultForSite { get; set; }
    }

    public class RegionOption
    {
        public long Id { get; set; }
        public string Value { get; set; }
    }
}
