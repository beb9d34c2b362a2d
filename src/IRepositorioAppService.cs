/*
 * Declares the application service for items de descripción, repositorios of data, their columns
 * and tipos de descripción. Most reads are async and paged; GetRepositorios is the one synchronous
 * read and returns an unpaged ListResultDto. Each entity is saved through one create-or-update
 * method, and some for-edit reads return their own EditOutput type in place of the plain DTO.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Abp.Dependency;

namespace Peltafen.Compliance.GddModule
{
    public interface IRepositorioAppService : IApplicationService, ITransientDependency //applicationService is a marker for dependency injection
    {
        #region Items de Descripción
        Task<PagedResultDto<ItemDescripcionDto>> GetItemsDescripcion(ItemsDescripcionInput input);

        Task<ItemDescripcionDto> GetItemDescripcionForEdit(EntityDto input);

        Task<ItemDescripcionDto> CreateOrUpdateItemDescripcion(ItemDescripcionEditInput input);

        Task DeleteItemDescripcion(EntityDto input);

        #endregion

        #region Repositorio de datos

        /// <summary>
        /// Synchronous and unpaged, unlike the other list methods here, so callers get the whole
        /// matching set in one result.
        /// </summary>
        ListResultDto<RepositorioDto> GetRepositorios(RepositoriosInput input);

        Task<RepositorioDto> GetRepositorio(EntityDto input);

        Task<RepositorioEditOutput> GetRepositorioForEdit(EntityDto input);

        Task<RepositorioDto> CreateOrUpdateRepositorio(RepositorioEditInput input);

        Task DeleteRepositorio(EntityDto input);

        #endregion Repositorio de datos

        #region Columnas de repositorio de datos

        /// <summary>
        /// Columns have no list method of their own; they are read, saved and deleted one by one by
        /// id.
        /// </summary>
        Task<RepositorioColumnaDto> GetRepositorioColumnaForEdit(EntityDto input);

        Task<RepositorioColumnaDto> CreateOrUpdateRepositorioColumna(RepositorioColumnaEditInput input);

        Task DeleteRepositorioColumna(EntityDto input);

        #endregion Columnas de repositorio de datos

        #region Tipos de Descripcion

        Task<PagedResultDto<TipoDescripcionDto>> GetTiposDescripcion(TiposDescripcionInput input);
        /// <summary>
        /// Takes a bare empresa id in place of an input DTO and returns an unpaged list for that
        /// empresa.
        /// </summary>
        Task<ListResultDto<TipoDescripcionDto>> GetTiposDescripcionPorEmpresa(long empresaId);
        Task<TipoDescripcionEditOutput> GetTipoDescripcionForEdit(EntityDto input);

        Task<TipoDescripcionDto> CreateOrUpdateTipoDescripcion(TipoDescripcionEditInput input);

        Task DeleteTipoDescripcion(EntityDto input);

        #endregion
    }
}
