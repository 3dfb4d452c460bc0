/*
 * Entity Framework context base shared by the DAOs and BLLs as their unit of work.
 */
using Microsoft.EntityFrameworkCore;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public class UnitOfWorkBase : DbContext
    {
        public UnitOfWorkBase(DbContextOptions options)
            : base(options)
        {
        }
    }
}
