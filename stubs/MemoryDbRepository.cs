// Stand-in for ABP's ORM repository (Abp.EntityFrameworkCore, not served here), on Abp.MemoryDb's
// MemoryRepository: an inserted IMustHaveTenant entity gets the unit of work's tenant, other
// tenants' rows are hidden while the MustHaveTenant filter is on, and deleting an ISoftDelete
// entity marks it deleted and hides it while the SoftDelete filter is on; deleting a missing id
// does nothing.
using System.Linq;
using System.Threading.Tasks;
using Abp;
using Abp.Domain.Entities;
using Abp.Domain.Repositories;
using Abp.Domain.Uow;
using Abp.MemoryDb;
using Abp.MemoryDb.Repositories;

namespace Peltafen.Compliance.Stubs
{
    public class MemoryDbRepository<TEntity, TPrimaryKey> : MemoryRepository<TEntity, TPrimaryKey>
        where TEntity : class, IEntity<TPrimaryKey>
    {
        public MemoryDbRepository(IMemoryDatabaseProvider databaseProvider)
            : base(databaseProvider)
        {
        }

        public override IQueryable<TEntity> GetAll()
        {
            var uow = UnitOfWorkManager.Current;
            var query = base.GetAll();
            if (typeof(ISoftDelete).IsAssignableFrom(typeof(TEntity)) && uow.IsFilterEnabled(AbpDataFilters.SoftDelete))
            {
                query = query.Where(e => !((ISoftDelete)e).IsDeleted);
            }
            if (typeof(IMustHaveTenant).IsAssignableFrom(typeof(TEntity)) && uow.IsFilterEnabled(AbpDataFilters.MustHaveTenant))
            {
                var tenantId = uow.GetTenantId();
                query = query.Where(e => ((IMustHaveTenant)e).TenantId == tenantId);
            }
            return query;
        }

        public override Task<IQueryable<TEntity>> GetAllAsync()
        {
            return Task.FromResult(GetAll());
        }

        public override TEntity Insert(TEntity entity)
        {
            if (entity is IMustHaveTenant withTenant && withTenant.TenantId == 0)
            {
                withTenant.TenantId = UnitOfWorkManager.Current.GetTenantId()
                    ?? throw new AbpException("An IMustHaveTenant entity needs a tenant, and the unit of work has none.");
            }
            return base.Insert(entity);
        }

        public override void Delete(TEntity entity)
        {
            if (entity is ISoftDelete softDelete)
            {
                softDelete.IsDeleted = true;
                return;
            }
            base.Delete(entity);
        }

        public override void Delete(TPrimaryKey id)
        {
            var entity = FirstOrDefault(id);
            if (entity != null)
            {
                Delete(entity);
            }
        }
    }

    public class MemoryDbRepository<TEntity> : MemoryDbRepository<TEntity, int>, IRepository<TEntity>
        where TEntity : class, IEntity<int>
    {
        public MemoryDbRepository(IMemoryDatabaseProvider databaseProvider)
            : base(databaseProvider)
        {
        }
    }
}
