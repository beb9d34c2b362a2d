/*
 * Wires the Gdd application layer into ABP. PreInitialize adds an AutoMapper map for each entity,
 * output and edit input that the two services use. Initialize registers the assembly's services
 * and binds both generic repository interfaces to the in-memory repository. The maps are added in
 * PreInitialize so that they exist before ABP's AutoMapper module builds the mapper.
 */
using Abp.AutoMapper;
using Abp.Domain.Repositories;
using Abp.MemoryDb;
using Abp.Modules;
using Abp.Organizations;
using Abp.Reflection.Extensions;
using Castle.MicroKernel.Registration;
using Peltafen.Compliance.Organizations.Dto;
using Peltafen.Compliance.Stubs;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// The application layer: registers this assembly's services, the repositories that keep the
    /// entities, and the object maps that the services use.
    /// </summary>
    [DependsOn(typeof(GddApplicationSharedModule), typeof(AbpAutoMapperModule), typeof(AbpMemoryDbModule))]
    public class GddApplicationModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.Modules.AbpAutoMapper().Configurators.Add(config =>
            {
                config.CreateMap<Api, ApiDto>();
                // Guardar maps edit inputs onto an existing entity, so what the input carries
                // overwrites the stored values on update.
                config.CreateMap<ApiEditInput, Api>();
                config.CreateMap<Formulario, FormularioDto>();
                config.CreateMap<FormularioEditInput, Formulario>();
                config.CreateMap<Workflow, WorkflowDto>();
                config.CreateMap<WorkflowEditInput, Workflow>();
                config.CreateMap<WorkflowPaso, WorkflowPasoDto>();
                config.CreateMap<WorkflowPasoEditInput, WorkflowPaso>();
                config.CreateMap<TipoDescripcion, TipoDescripcionDto>();
                config.CreateMap<TipoDescripcion, TipoDescripcionEditOutput>();
                config.CreateMap<TipoDescripcionEditInput, TipoDescripcion>();
                config.CreateMap<ItemDescripcion, ItemDescripcionDto>();
                config.CreateMap<ItemDescripcionEditInput, ItemDescripcion>();
                config.CreateMap<Repositorio, RepositorioDto>();
                config.CreateMap<Repositorio, RepositorioEditOutput>();
                config.CreateMap<RepositorioEditInput, Repositorio>();
                config.CreateMap<RepositorioColumna, RepositorioColumnaDto>();
                config.CreateMap<RepositorioColumnaEditInput, RepositorioColumna>();
                // Level counts the dot-separated segments of Code: "00001" gives 1, "00001.00002"
                // gives 2.
                config.CreateMap<OrganizationUnit, OrganizationUnitWithLevelDto>()
                    .ForMember(d => d.Level, o => o.MapFrom(u => u.Code.Split(new[] { '.' }).Length));
            });
        }

        public override void Initialize()
        {
            // Registering by convention makes IGddAppService and IRepositorioAppService resolve
            // through ABP's interceptors for authorization, validation and unit of work.
            IocManager.RegisterAssemblyByConvention(typeof(GddApplicationModule).GetAssembly());
            // Open generic, transient bindings: any IRepository<T> or IRepository<T, TKey>,
            // including OrganizationUnit's with its long key, resolves without a registration of
            // its own.
            IocManager.IocContainer.Register(
                Component.For(typeof(IRepository<>)).ImplementedBy(typeof(MemoryDbRepository<>)).LifestyleTransient(),
                Component.For(typeof(IRepository<,>)).ImplementedBy(typeof(MemoryDbRepository<,>)).LifestyleTransient());
        }
    }
}
