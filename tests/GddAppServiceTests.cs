/*
 * Checks GddAppService end to end through ABP. Each test resolves the service from the test base,
 * calls it in the base's session and asserts on the results. The tests cover paging and filters,
 * update and soft delete of API actions and forms, workflow steps that carry their organization
 * unit, input validation, and refusal of a session without a user.
 */
using System.Linq;
using System.Threading.Tasks;
using Abp.Application.Services.Dto;
using Abp.Authorization;
using Abp.Domain.Entities;
using Abp.Domain.Repositories;
using Abp.Organizations;
using Abp.Runtime.Validation;
using Xunit;

namespace Peltafen.Compliance.GddModule.Tests
{
    public class GddAppServiceTests : GddTestBase
    {
        private readonly IGddAppService _gdd;

        public GddAppServiceTests()
        {
            _gdd = Resolve<IGddAppService>();
        }

        /// <summary>
        /// A null id creates and a value updates that API; LlamadaApi follows the name, so "Beta"
        /// gives "/api/Beta".
        /// </summary>
        private static ApiEditInput NuevaApi(string nombre, int? id = null)
        {
            return new ApiEditInput { Id = id, EmpresaId = 1, Nombre = nombre, TipoApi = ApiType.Web, LlamadaApi = "/api/" + nombre };
        }

        [Fact]
        public async Task Apis_ListGetUpdateDelete()
        {
            var beta = await _gdd.CreateOrUpdateApi(NuevaApi("Beta"));
            await _gdd.CreateOrUpdateApi(NuevaApi("Alfa"));

            // Only one item comes back, yet TotalCount is 2, because ObtenerPagina counts before
            // paging.
            var pagina = await _gdd.GetApis(new ApiListInput { MaxResultCount = 1 });
            Assert.Equal(2, pagina.TotalCount);
            // Alfa was inserted second but is expected first, so this depends on the sort that
            // ApiListInput brings to ObtenerPagina.
            Assert.Equal("Alfa", pagina.Items.Single().Nombre);
            Assert.Equal(beta.Id, (await _gdd.GetApis(new ApiListInput { Filter = "Bet" })).Items.Single().Id);

            // Passing beta.Id updates that row instead of inserting a third.
            await _gdd.CreateOrUpdateApi(NuevaApi("Gamma", beta.Id));
            Assert.Equal("Gamma", (await _gdd.GetApiForEdit(new EntityDto(beta.Id))).Nombre);

            await _gdd.DeleteApi(new EntityDto(beta.Id));
            await Assert.ThrowsAsync<EntityNotFoundException>(() => _gdd.GetApiForEdit(new EntityDto(beta.Id)));
            // After the soft delete, the count drops from 2 to 1.
            Assert.Equal(1, (await _gdd.GetApis(new ApiListInput())).TotalCount);
        }

        [Fact]
        public async Task Formularios_ListGetUpdateDelete()
        {
            var nuevo = new FormularioEditInput { EmpresaId = 1, Modulo = "GDD", Nombre = "Zeta", RepositorioId = 3 };
            var zeta = await _gdd.CreateOrUpdateFormulario(nuevo);
            // The same input object is reused with Id still null, so this call inserts a second
            // form.
            nuevo.Nombre = "Eta";
            await _gdd.CreateOrUpdateFormulario(nuevo);
            // Eta is expected before Zeta, the reverse of insert order.
            Assert.Equal(new[] { "Eta", "Zeta" }, (await _gdd.GetFormularios(new FormulariosInput())).Items.Select(f => f.Nombre));

            // Setting Id turns the next call into an update of Zeta.
            nuevo.Id = zeta.Id;
            nuevo.Contenido = "<form/>";
            await _gdd.CreateOrUpdateFormulario(nuevo);
            Assert.Equal("<form/>", (await _gdd.GetFormularioForEdit(new EntityDto(zeta.Id))).Contenido);

            await _gdd.DeleteFormulario(new EntityDto(zeta.Id));
            Assert.Equal(1, (await _gdd.GetFormularios(new FormulariosInput())).TotalCount);
        }

        [Fact]
        public async Task Workflows_StepsCarryTheirUnit()
        {
            long unidadId = 0;
            // Inserted in its own unit of work, because the repository is used here outside any
            // service call.
            await WithUnitOfWorkAsync(async () => unidadId = await Resolve<IRepository<OrganizationUnit, long>>()
                .InsertAndGetIdAsync(new OrganizationUnit { DisplayName = "Riesgos", Code = "00001.00002" }));

            var workflow = await _gdd.CreateOrUpdateWorkflow(new WorkflowEditInput { EmpresaId = 1, Proceso = "Alertas" });
            Assert.Equal("Alertas", (await _gdd.GetWorkflows(new WorkflowListInput())).Items.Single().Proceso);

            var paso = await _gdd.CreateOrUpdateWorkflowPaso(new WorkflowPasoEditInput { WorkflowId = workflow.Id, Paso = "Análisis", OUTratamientoId = unidadId });
            Assert.Equal("Riesgos", paso.OUTratamiento.DisplayName);

            await _gdd.CreateOrUpdateWorkflowPaso(new WorkflowPasoEditInput { Id = paso.Id, WorkflowId = workflow.Id, Paso = "Cierre", OUTratamientoId = unidadId });
            Assert.Equal("Cierre", (await _gdd.GetWorkflowPaso(new EntityDto(paso.Id))).Paso);
            var leido = await _gdd.GetWorkflow(new EntityDto(workflow.Id));
            // A single step shows that the second save updated the step rather than adding one;
            // Level 2 comes from the two-segment Code.
            Assert.Equal(2, leido.Pasos.Single().OUTratamiento.Level);

            await _gdd.DeleteWorkflowPaso(new EntityDto(paso.Id));
            // The deleted step no longer appears, leaving Pasos empty.
            Assert.Empty((await _gdd.GetWorkflow(new EntityDto(workflow.Id))).Pasos);
            await _gdd.DeleteWorkflow(new EntityDto(workflow.Id));
            Assert.Equal(0, (await _gdd.GetWorkflows(new WorkflowListInput())).TotalCount);
        }

        [Fact]
        public async Task InvalidInput_IsRefusedBeforeTheService()
        {
            await Assert.ThrowsAsync<AbpValidationException>(() => _gdd.CreateOrUpdateApi(NuevaApi(new string('x', Consts.ApiConsts.MaxNombreLength + 1))));
            // Id 0 is refused too, so only a null Id creates.
            await Assert.ThrowsAsync<AbpValidationException>(() => _gdd.CreateOrUpdateApi(NuevaApi("Alfa", 0)));
            // Neither refused call saved anything.
            Assert.Equal(0, (await _gdd.GetApis(new ApiListInput())).TotalCount);
        }

        [Fact]
        public async Task SessionWithoutUser_IsRefused()
        {
            // With no user, the authorization check refuses the call before the service runs.
            AbpSession.UserId = null;
            await Assert.ThrowsAsync<AbpAuthorizationException>(() => _gdd.GetApis(new ApiListInput()));
        }
    }
}
