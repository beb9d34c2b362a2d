/*
 * Declares the application service for APIs, formularios and workflows, each with a paged list, a
 * single read, a combined create-or-update and a delete. Through IApplicationService and
 * ITransientDependency the implementation is registered for dependency injection, and each
 * resolution yields a new instance.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Abp.Dependency;

namespace Peltafen.Compliance.GddModule
{
    public interface IGddAppService : IApplicationService, ITransientDependency //applicationService is a marker for dependency injection
    {
        #region ApiExterna

        Task<PagedResultDto<ApiDto>> GetApis(ApiListInput input);

        Task<ApiDto> GetApiForEdit(EntityDto input);

        /// <summary>
        /// One method both creates and updates; the edit inputs shown carry a nullable Id that
        /// tells the two apart.
        /// </summary>
        Task<ApiDto> CreateOrUpdateApi(ApiEditInput input);

        Task DeleteApi(EntityDto input);

        #endregion

        #region Formulario
        Task<PagedResultDto<FormularioDto>> GetFormularios(FormulariosInput input);

        Task<FormularioDto> GetFormularioForEdit(EntityDto input);

        Task<FormularioDto> CreateOrUpdateFormulario(FormularioEditInput input);

        Task DeleteFormulario(EntityDto input);
        #endregion

        #region Workflow

        Task<PagedResultDto<WorkflowDto>> GetWorkflows(WorkflowListInput input);

        Task<WorkflowDto> GetWorkflow(EntityDto input);

        Task<WorkflowDto> CreateOrUpdateWorkflow(WorkflowEditInput input);

        Task DeleteWorkflow(EntityDto input);

        /// <summary>
        /// Steps are read one at a time by id; the interface declares no list method for them.
        /// </summary>
        Task<WorkflowPasoDto> GetWorkflowPaso(EntityDto input);

        /// <summary>
        /// A step names its workflow through WorkflowId in the input.
        /// </summary>
        Task<WorkflowPasoDto> CreateOrUpdateWorkflowPaso(WorkflowPasoEditInput input);

        Task DeleteWorkflowPaso(EntityDto input);



        #endregion        
    }
}
