using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;
using Abp.Domain.Repositories;
using Abp.Extensions;
using Abp.Linq.Extensions;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// What the Gdd services share: one page of a sorted list, and create or update from an edit
    /// input.
    /// </summary>
    public abstract class GddAppServiceBase : ApplicationService
    {
        /// <summary>
        /// Counts the query, then sorts it by input.Sorting (left unsorted when none is given) and
        /// returns the requested page.
        /// </summary>
        protected PagedResultDto<TDto> ObtenerPagina<TEntity, TDto>(IQueryable<TEntity> query, PagedAndSortedResultRequestDto input)
        {
            var ordenada = input.Sorting.IsNullOrEmpty() ? query : query.OrderBy(input.Sorting);
            return new PagedResultDto<TDto>(query.Count(), ObjectMapper.Map<List<TDto>>(ordenada.PageBy(input).ToList()));
        }

        /// <summary>
        /// A null id inserts a new entity; otherwise the stored one is read and updated. Returns the
        /// saved entity, with its new Id on insert.
        /// </summary>
        protected async Task<TEntity> Guardar<TEntity, TInput>(IRepository<TEntity> repository, int? id, TInput input)
            where TEntity : class, IEntity<int>, new()
        {
            var entity = id.HasValue ? await repository.GetAsync(id.Value) : new TEntity();
            return await repository.InsertOrUpdateAsync(ObjectMapper.Map(input, entity));
        }
    }
}
