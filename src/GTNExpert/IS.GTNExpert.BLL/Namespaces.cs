namespace IS.GTNExpert.Platform.DAL.Common.Interface { }
namespace IS.GTNExpert.Platform.DAL.Interface.Param { }
namespace IS.GTNExpert.Platform.Core.Data.Enum { }
