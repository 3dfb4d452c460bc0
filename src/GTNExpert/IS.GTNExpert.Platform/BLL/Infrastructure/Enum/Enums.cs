/*
 * Enums for sort direction, message kind and save mode; eAdd is the default save mode.
 */
namespace IS.GTNExpert.Platform.BLL.Infrastructure.Enum
{
    public enum OrderType
    {
        Asc,
        Desc
    }

    public enum MessageType
    {
        Error
    }

    public enum ExecuteType
    {
        eAdd,
        eEdit
    }
}
