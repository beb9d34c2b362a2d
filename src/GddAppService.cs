/*
 * Serves create, read, list and delete for API actions, forms, workflows and workflow steps. Each
 * list builds a filtered query and hands it to the base class's ObtenerPagina, which counts, sorts
 * and pages it. Each save goes through Guardar: a null Id inserts, and any other value loads the
 * stored row and overwrites it. Workflow steps are mapped through MapearPaso, which adds the
 * handling organization unit found by OUTratamientoId, so GetWorkflow costs one unit lookup per
 * step.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Abp.Application.Services.Dto;
using Abp.Authorization;
using Abp.Domain.Repositories;
using Abp.Extensions;
using Abp.Linq.Extensions;
using Abp.Organizations;
using Peltafen.Compliance.Authorization;
using Peltafen.Compliance.Organizations.Dto;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Every public method requires the Gdd permission; the test with no session user expects
    /// AbpAuthorizationException.
    /// </summary>
    [AbpAuthorize(GddAuthorizationProvider.Gdd)]
    public class GddAppService : GddAppServiceBase, IGddAppService
    {
        /// <summary>
        /// Each repository returns only the current tenant's rows that are not soft-deleted, while
        /// those data filters are on.
        /// </summary>
        private readonly IRepository<Api> _apiRepository;
        private readonly IRepository<Formulario> _formularioRepository;
        private readonly IRepository<Workflow> _workflowRepository;
        private readonly IRepository<WorkflowPaso> _workflowPasoRepository;
        private readonly IRepository<OrganizationUnit, long> _organizationUnitRepository;

        public GddAppService(
            IRepository<Api> apiRepository,
            IRepository<Formulario> formularioRepository,
            IRepository<Workflow> workflowRepository,
            IRepository<WorkflowPaso> workflowPasoRepository,
            IRepository<OrganizationUnit, long> organizationUnitRepository)
        {
            _apiRepository = apiRepository;
            _formularioRepository = formularioRepository;
            _workflowRepository = workflowRepository;
            _workflowPasoRepository = workflowPasoRepository;
            _organizationUnitRepository = organizationUnitRepository;
        }

        #region ApiExterna

        /// <summary>
        /// Filter narrows by substring of Nombre; without it, every row of the tenant goes to
        /// paging. The query runs synchronously inside ObtenerPagina, so the page is wrapped in a
        /// completed task.
        /// </summary>
        public Task<PagedResultDto<ApiDto>> GetApis(ApiListInput input)
        {
            var query = _apiRepository.GetAll()
                .WhereIf(!input.Filter.IsNullOrEmpty(), a => a.Nombre.Contains(input.Filter));
            return Task.FromResult(ObtenerPagina<Api, ApiDto>(query, input));
        }

        /// <summary>
        /// GetAsync throws EntityNotFoundException for a missing, other-tenant or soft-deleted id,
        /// as the delete test expects.
        /// </summary>
        public async Task<ApiDto> GetApiForEdit(EntityDto input)
        {
            return ObjectMapper.Map<ApiDto>(await _apiRepository.GetAsync(input.Id));
        }

        /// <summary>
        /// Returns the saved row as ApiDto, so a new Api comes back with its Id. An Id that
        /// GetAsync cannot find makes Guardar throw instead of inserting.
        /// </summary>
        public async Task<ApiDto> CreateOrUpdateApi(ApiEditInput input)
        {
            return ObjectMapper.Map<ApiDto>(await Guardar(_apiRepository, input.Id, input));
        }

        /// <summary>
        /// The row gets IsDeleted and drops out of filtered reads; a missing id is ignored.
        /// </summary>
        public Task DeleteApi(EntityDto input)
        {
            return _apiRepository.DeleteAsync(input.Id);
        }

        #endregion

        #region Formulario

        /// <summary>
        /// Same paging as GetApis, filtered by substring of Nombre.
        /// </summary>
        public Task<PagedResultDto<FormularioDto>> GetFormularios(FormulariosInput input)
        {
            var query = _formularioRepository.GetAll()
                .WhereIf(!input.Filter.IsNullOrEmpty(), f => f.Nombre.Contains(input.Filter));
            return Task.FromResult(ObtenerPagina<Formulario, FormularioDto>(query, input));
        }

        public async Task<FormularioDto> GetFormularioForEdit(EntityDto input)
        {
            return ObjectMapper.Map<FormularioDto>(await _formularioRepository.GetAsync(input.Id));
        }

        public async Task<FormularioDto> CreateOrUpdateFormulario(FormularioEditInput input)
        {
            return ObjectMapper.Map<FormularioDto>(await Guardar(_formularioRepository, input.Id, input));
        }

        public Task DeleteFormulario(EntityDto input)
        {
            return _formularioRepository.DeleteAsync(input.Id);
        }

        #endregion

        #region Workflow

        public Task<PagedResultDto<WorkflowDto>> GetWorkflows(WorkflowListInput input)
        {
            var query = _workflowRepository.GetAll()
                .WhereIf(!input.Filter.IsNullOrEmpty(), w => w.Proceso.Contains(input.Filter));
            return Task.FromResult(ObtenerPagina<Workflow, WorkflowDto>(query, input));
        }

        /// <summary>
        /// Throws if the workflow is not found. Otherwise Pasos holds every step whose WorkflowId
        /// matches, in store order, each with its unit.
        /// </summary>
        public async Task<WorkflowDto> GetWorkflow(EntityDto input)
        {
            var workflow = ObjectMapper.Map<WorkflowDto>(await _workflowRepository.GetAsync(input.Id));
            // Set here so that a workflow without steps returns an empty list rather than null.
            workflow.Pasos = new List<WorkflowPasoDto>();
            // Steps are mapped one after another, each awaiting its own unit lookup.
            foreach (var paso in await _workflowPasoRepository.GetAllListAsync(p => p.WorkflowId == input.Id))
            {
                workflow.Pasos.Add(await MapearPaso(paso));
            }
            return workflow;
        }

        public async Task<WorkflowDto> CreateOrUpdateWorkflow(WorkflowEditInput input)
        {
            return ObjectMapper.Map<WorkflowDto>(await Guardar(_workflowRepository, input.Id, input));
        }

        /// <summary>
        /// Only the workflow row is soft-deleted; its WorkflowPaso rows are left as they are.
        /// </summary>
        public Task DeleteWorkflow(EntityDto input)
        {
            return _workflowRepository.DeleteAsync(input.Id);
        }

        public async Task<WorkflowPasoDto> GetWorkflowPaso(EntityDto input)
        {
            return await MapearPaso(await _workflowPasoRepository.GetAsync(input.Id));
        }

        /// <summary>
        /// WorkflowId is not checked against stored workflows. The result carries OUTratamiento, as
        /// GetWorkflowPaso's does.
        /// </summary>
        public async Task<WorkflowPasoDto> CreateOrUpdateWorkflowPaso(WorkflowPasoEditInput input)
        {
            return await MapearPaso(await Guardar(_workflowPasoRepository, input.Id, input));
        }

        public Task DeleteWorkflowPaso(EntityDto input)
        {
            return _workflowPasoRepository.DeleteAsync(input.Id);
        }

        /// <summary>
        /// Maps a step and fills OUTratamiento from the unit that OUTratamientoId names (null when
        /// there is no such unit).
        /// </summary>
        private async Task<WorkflowPasoDto> MapearPaso(WorkflowPaso paso)
        {
            var dto = ObjectMapper.Map<WorkflowPasoDto>(paso);
            // FirstOrDefaultAsync gives null instead of throwing for an unknown unit id, so such a
            // step maps with no unit.
            var unidad = await _organizationUnitRepository.FirstOrDefaultAsync(paso.OUTratamientoId);
            // The mapper derives Level from the unit's Code: "00001.00002" splits into 2 segments,
            // giving Level 2.
            dto.OUTratamiento = unidad == null ? null : ObjectMapper.Map<OrganizationUnitWithLevelDto>(unidad);
            return dto;
        }

        #endregion
    }
}
