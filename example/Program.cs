/*
 * Boots ABP with EjemploModule, then, inside a session for tenant 1 and user 1, calls both
 * application services once per area. An organization unit is inserted first, in its own unit of
 * work, so that a workflow step can point at it. The Id returned for each new parent is used to
 * create its child. Each area ends with a read that is printed as indented JSON.
 */
using System;
using System.Threading.Tasks;
using Abp;
using Abp.Application.Services.Dto;
using Abp.Domain.Repositories;
using Abp.Domain.Uow;
using Abp.Json;
using Abp.Organizations;
using Abp.Runtime.Session;

namespace Peltafen.Compliance.GddModule.Example
{
    /// <summary>
    /// Starts ABP, then, as user 1 of tenant 1, makes one create and one read in each area and
    /// prints what comes back.
    /// </summary>
    internal static class Program
    {
        private static async Task Main()
        {
            // Disposed at the end of Main, which shuts ABP down.
            using var bootstrapper = AbpBootstrapper.Create<EjemploModule>();
            // Must run before any Resolve, because it starts the modules and makes their
            // registrations.
            bootstrapper.Initialize();
            var ioc = bootstrapper.IocManager;
            // The services' units of work take their tenant from this session. The repository
            // therefore stamps tenant 1 on new rows and filters reads by it.
            using (ioc.Resolve<IAbpSession>().Use(1, 1))
            {
                long unidadId;
                // Gives the direct repository call a current unit of work, which the app services
                // get on their own; CompleteAsync commits the insert.
                using (var uow = ioc.Resolve<IUnitOfWorkManager>().Begin())
                {
                    // Code has two segments, so the step's unit is later shown with Level 2.
                    unidadId = await ioc.Resolve<IRepository<OrganizationUnit, long>>()
                        .InsertAndGetIdAsync(new OrganizationUnit { DisplayName = "Cumplimiento", Code = "00001.00002" });
                    await uow.CompleteAsync();
                }

                var gdd = ioc.Resolve<IGddAppService>();
                await gdd.CreateOrUpdateApi(new ApiEditInput { EmpresaId = 1, Nombre = "Consulta de padrón", TipoApi = ApiType.Web, LlamadaApi = "/api/padron" });
                Imprimir("Apis", await gdd.GetApis(new ApiListInput()));

                // RepositorioId 1 is stored as given; the service does not look it up.
                await gdd.CreateOrUpdateFormulario(new FormularioEditInput { EmpresaId = 1, Modulo = "GDD", Nombre = "Alta de cliente", RepositorioId = 1 });
                Imprimir("Formularios", await gdd.GetFormularios(new FormulariosInput()));

                var workflow = await gdd.CreateOrUpdateWorkflow(new WorkflowEditInput { EmpresaId = 1, Proceso = "Revisión de alertas" });
                await gdd.CreateOrUpdateWorkflowPaso(new WorkflowPasoEditInput { WorkflowId = workflow.Id, Paso = "Análisis", OUTratamientoId = unidadId, DiasVencimiento = 5 });
                Imprimir("Workflow", await gdd.GetWorkflow(new EntityDto(workflow.Id)));

                var repositorios = ioc.Resolve<IRepositorioAppService>();
                var tipo = await repositorios.CreateOrUpdateTipoDescripcion(new TipoDescripcionEditInput { EmpresaId = 1, Titulo = "Riesgo" });
                await repositorios.CreateOrUpdateItemDescripcion(new ItemDescripcionEditInput { TipoDescripcionId = tipo.Id, Leyenda = "Alto", Abreviatura = "A" });
                Imprimir("Tipo de descripción", await repositorios.GetTipoDescripcionForEdit(new EntityDto(tipo.Id)));

                var repositorio = await repositorios.CreateOrUpdateRepositorio(new RepositorioEditInput { EmpresaId = 1, Descripcion = "Clientes" });
                await repositorios.CreateOrUpdateRepositorioColumna(new RepositorioColumnaEditInput { RepositorioId = repositorio.Id, TipoDato = DataType2.Text, LongitudCaracter = 20, Titulo = "Nombre", FormulaValidacion = "len(Nombre) > 0" });
                Imprimir("Repositorio", await repositorios.GetRepositorioForEdit(new EntityDto(repositorio.Id)));
            }
        }

        private static void Imprimir(string titulo, object resultado)
        {
            Console.WriteLine(titulo + ": " + resultado.ToJsonString(indented: true));
        }
    }
}
