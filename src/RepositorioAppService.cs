/*
 * Serves description types with their items, and data repositories with their columns. Paged lists
 * go through ObtenerPagina and saves go through Guardar, both from GddAppServiceBase. The edit
 * reads of a type or a repository load the parent first, so a missing one throws, and then attach
 * the children whose parent id matches. Saving a child does not check its parent id, and deleting
 * a parent leaves its children in place.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Abp.Application.Services.Dto;
using Abp.Authorization;
using Abp.Domain.Repositories;
using Abp.Extensions;
using Abp.Linq.Extensions;
using Peltafen.Compliance.Authorization;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Needs the child permission Gdd.Repositorios; the class checks that permission, not Gdd.
    /// </summary>
    [AbpAuthorize(GddAuthorizationProvider.Repositorios)]
    public class RepositorioAppService : GddAppServiceBase, IRepositorioAppService
    {
        private readonly IRepository<ItemDescripcion> _itemDescripcionRepository;
        private readonly IRepository<Repositorio> _repositorioRepository;
        private readonly IRepository<RepositorioColumna> _repositorioColumnaRepository;
        private readonly IRepository<TipoDescripcion> _tipoDescripcionRepository;

        public RepositorioAppService(
            IRepository<ItemDescripcion> itemDescripcionRepository,
            IRepository<Repositorio> repositorioRepository,
            IRepository<RepositorioColumna> repositorioColumnaRepository,
            IRepository<TipoDescripcion> tipoDescripcionRepository)
        {
            _itemDescripcionRepository = itemDescripcionRepository;
            _repositorioRepository = repositorioRepository;
            _repositorioColumnaRepository = repositorioColumnaRepository;
            _tipoDescripcionRepository = tipoDescripcionRepository;
        }

        #region Items de Descripción

        /// <summary>
        /// Items are always limited to one TipoDescripcionId, so a type id that matches nothing
        /// gives an empty page with TotalCount 0. Filter then narrows the items by substring of
        /// Leyenda.
        /// </summary>
        public Task<PagedResultDto<ItemDescripcionDto>> GetItemsDescripcion(ItemsDescripcionInput input)
        {
            var query = _itemDescripcionRepository.GetAll()
                .Where(i => i.TipoDescripcionId == input.TipoDescripcionId)
                .WhereIf(!input.Filter.IsNullOrEmpty(), i => i.Leyenda.Contains(input.Filter));
            return Task.FromResult(ObtenerPagina<ItemDescripcion, ItemDescripcionDto>(query, input));
        }

        /// <summary>
        /// Throws EntityNotFoundException for a missing, other-tenant or soft-deleted item.
        /// </summary>
        public async Task<ItemDescripcionDto> GetItemDescripcionForEdit(EntityDto input)
        {
            return ObjectMapper.Map<ItemDescripcionDto>(await _itemDescripcionRepository.GetAsync(input.Id));
        }

        public async Task<ItemDescripcionDto> CreateOrUpdateItemDescripcion(ItemDescripcionEditInput input)
        {
            return ObjectMapper.Map<ItemDescripcionDto>(await Guardar(_itemDescripcionRepository, input.Id, input));
        }

        public Task DeleteItemDescripcion(EntityDto input)
        {
            return _itemDescripcionRepository.DeleteAsync(input.Id);
        }

        #endregion

        #region Repositorio de datos

        /// <summary>
        /// Unlike the other lists, this one is synchronous and unpaged. It returns every matching
        /// repository of EmpresaId in the current tenant, in store order.
        /// </summary>
        public ListResultDto<RepositorioDto> GetRepositorios(RepositoriosInput input)
        {
            var repositorios = _repositorioRepository.GetAll()
                .Where(r => r.EmpresaId == input.EmpresaId)
                .WhereIf(!input.Filter.IsNullOrEmpty(), r => r.Descripcion.Contains(input.Filter))
                .ToList();
            return new ListResultDto<RepositorioDto>(ObjectMapper.Map<List<RepositorioDto>>(repositorios));
        }

        public async Task<RepositorioDto> GetRepositorio(EntityDto input)
        {
            return ObjectMapper.Map<RepositorioDto>(await _repositorioRepository.GetAsync(input.Id));
        }

        /// <summary>
        /// Throws if the repository is missing. Columnas then holds every column with that
        /// RepositorioId, in store order, and is empty when there are none.
        /// </summary>
        public async Task<RepositorioEditOutput> GetRepositorioForEdit(EntityDto input)
        {
            var output = ObjectMapper.Map<RepositorioEditOutput>(await _repositorioRepository.GetAsync(input.Id));
            output.Columnas = ObjectMapper.Map<List<RepositorioColumnaDto>>(
                await _repositorioColumnaRepository.GetAllListAsync(c => c.RepositorioId == input.Id));
            return output;
        }

        /// <summary>
        /// A null Id inserts; any other Id must name a stored repository, or GetAsync throws.
        /// </summary>
        public async Task<RepositorioDto> CreateOrUpdateRepositorio(RepositorioEditInput input)
        {
            return ObjectMapper.Map<RepositorioDto>(await Guardar(_repositorioRepository, input.Id, input));
        }

        /// <summary>
        /// Only the repository row is soft-deleted; its RepositorioColumna rows remain.
        /// </summary>
        public Task DeleteRepositorio(EntityDto input)
        {
            return _repositorioRepository.DeleteAsync(input.Id);
        }

        #endregion Repositorio de datos

        #region Columnas de repositorio de datos

        public async Task<RepositorioColumnaDto> GetRepositorioColumnaForEdit(EntityDto input)
        {
            return ObjectMapper.Map<RepositorioColumnaDto>(await _repositorioColumnaRepository.GetAsync(input.Id));
        }

        /// <summary>
        /// Neither RepositorioId nor TipoDescripcionId is checked; the column is stored as mapped
        /// from the input.
        /// </summary>
        public async Task<RepositorioColumnaDto> CreateOrUpdateRepositorioColumna(RepositorioColumnaEditInput input)
        {
            return ObjectMapper.Map<RepositorioColumnaDto>(await Guardar(_repositorioColumnaRepository, input.Id, input));
        }

        public Task DeleteRepositorioColumna(EntityDto input)
        {
            return _repositorioColumnaRepository.DeleteAsync(input.Id);
        }

        #endregion Columnas de repositorio de datos

        #region Tipos de Descripcion

        /// <summary>
        /// Pages the tenant's types of every company, filtered by substring of Titulo.
        /// GetTiposDescripcionPorEmpresa instead returns one company's types without paging.
        /// </summary>
        public Task<PagedResultDto<TipoDescripcionDto>> GetTiposDescripcion(TiposDescripcionInput input)
        {
            var query = _tipoDescripcionRepository.GetAll()
                .WhereIf(!input.Filter.IsNullOrEmpty(), t => t.Titulo.Contains(input.Filter));
            return Task.FromResult(ObtenerPagina<TipoDescripcion, TipoDescripcionDto>(query, input));
        }

        /// <summary>
        /// Takes the company id as a bare long rather than an input object; a company with no types
        /// gives an empty list.
        /// </summary>
        public async Task<ListResultDto<TipoDescripcionDto>> GetTiposDescripcionPorEmpresa(long empresaId)
        {
            return new ListResultDto<TipoDescripcionDto>(ObjectMapper.Map<List<TipoDescripcionDto>>(
                await _tipoDescripcionRepository.GetAllListAsync(t => t.EmpresaId == empresaId)));
        }

        /// <summary>
        /// Same pattern as GetRepositorioForEdit: the type is loaded (and throws if missing), then
        /// Items holds every item with its id.
        /// </summary>
        public async Task<TipoDescripcionEditOutput> GetTipoDescripcionForEdit(EntityDto input)
        {
            var output = ObjectMapper.Map<TipoDescripcionEditOutput>(await _tipoDescripcionRepository.GetAsync(input.Id));
            output.Items = ObjectMapper.Map<List<ItemDescripcionDto>>(
                await _itemDescripcionRepository.GetAllListAsync(i => i.TipoDescripcionId == input.Id));
            return output;
        }

        public async Task<TipoDescripcionDto> CreateOrUpdateTipoDescripcion(TipoDescripcionEditInput input)
        {
            return ObjectMapper.Map<TipoDescripcionDto>(await Guardar(_tipoDescripcionRepository, input.Id, input));
        }

        /// <summary>
        /// Only the type row is soft-deleted; its items remain.
        /// </summary>
        public Task DeleteTipoDescripcion(EntityDto input)
        {
            return _tipoDescripcionRepository.DeleteAsync(input.Id);
        }

        #endregion
    }
}
