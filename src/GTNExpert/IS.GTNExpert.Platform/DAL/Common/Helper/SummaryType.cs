/*
 * Kinds of total a summary entry can ask for; only Sum exists.
 */
namespace IS.GTNExpert.Platform.DAL.Common.Helper
{
    public enum SummaryType
    {
        Sum
    }
}
