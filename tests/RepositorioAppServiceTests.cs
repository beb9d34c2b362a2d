/*
 * Integration tests for the repository app service. Each test creates description types and items,
 * or repositories and their columns, then reads them back, updates them, deletes them, and checks
 * tenant isolation. An input with an Id updates an existing row, while one without an Id creates a
 * new row.
 */
using System.Linq;
using System.Threading.Tasks;
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;
using Xunit;

namespace Peltafen.Compliance.GddModule.Tests
{
    public class RepositorioAppServiceTests : GddTestBase
    {
        private readonly IRepositorioAppService _repositorios;

        public RepositorioAppServiceTests()
        {
            _repositorios = Resolve<IRepositorioAppService>();
        }

        [Fact]
        public async Task TiposDescripcion_WithTheirItems()
        {
            // Two types go under different companies, 7 and 8, so the per-company query below can
            // show filtering; 'tipo' is the one under 7.
            var tipo = await _repositorios.CreateOrUpdateTipoDescripcion(new TipoDescripcionEditInput { EmpresaId = 7, Titulo = "Riesgo" });
            await _repositorios.CreateOrUpdateTipoDescripcion(new TipoDescripcionEditInput { EmpresaId = 8, Titulo = "Canal" });
            // 'medio' is kept to be updated and deleted later; the second item also sets an
            // abbreviation.
            var medio = await _repositorios.CreateOrUpdateItemDescripcion(new ItemDescripcionEditInput { TipoDescripcionId = tipo.Id, Leyenda = "Medio" });
            await _repositorios.CreateOrUpdateItemDescripcion(new ItemDescripcionEditInput { TipoDescripcionId = tipo.Id, Leyenda = "Alto", Abreviatura = "A" });

            // "Canal" is expected first although it was created second, so the listing is expected
            // sorted by title rather than by creation order.
            Assert.Equal(new[] { "Canal", "Riesgo" }, (await _repositorios.GetTiposDescripcion(new TiposDescripcionInput())).Items.Select(t => t.Titulo));
            Assert.Equal(tipo.Id, (await _repositorios.GetTiposDescripcionPorEmpresa(7)).Items.Single().Id);
            // The edit view of a type carries its items, here both items created above.
            Assert.Equal(2, (await _repositorios.GetTipoDescripcionForEdit(new EntityDto(tipo.Id))).Items.Count);
            var items = await _repositorios.GetItemsDescripcion(new ItemsDescripcionInput { TipoDescripcionId = tipo.Id });
            // "Alto" precedes "Medio" against insertion order, so items are expected sorted by
            // legend.
            Assert.Equal(new[] { "Alto", "Medio" }, items.Items.Select(i => i.Leyenda));

            // Passing medio's Id makes this an update of that item, not a third item.
            await _repositorios.CreateOrUpdateItemDescripcion(new ItemDescripcionEditInput { Id = medio.Id, TipoDescripcionId = tipo.Id, Leyenda = "Bajo" });
            Assert.Equal("Bajo", (await _repositorios.GetItemDescripcionForEdit(new EntityDto(medio.Id))).Leyenda);
            await _repositorios.DeleteItemDescripcion(new EntityDto(medio.Id));
            await _repositorios.DeleteTipoDescripcion(new EntityDto(tipo.Id));
            Assert.Empty((await _repositorios.GetTiposDescripcionPorEmpresa(7)).Items);
            // Reading an item after it is deleted is expected to throw rather than return null.
            await Assert.ThrowsAsync<EntityNotFoundException>(() => _repositorios.GetItemDescripcionForEdit(new EntityDto(medio.Id)));
        }

        [Fact]
        public async Task Repositorios_WithTheirColumns()
        {
            var repositorio = await _repositorios.CreateOrUpdateRepositorio(new RepositorioEditInput { EmpresaId = 7, Descripcion = "Clientes" });
            await _repositorios.CreateOrUpdateRepositorio(new RepositorioEditInput { EmpresaId = 7, Descripcion = "Cuentas" });
            // Every edit property gets a non-default value so the reflection loop below can catch
            // any field lost on save or read.
            var columna = new RepositorioColumnaEditInput
            {
                RepositorioId = repositorio.Id, TipoDato = DataType2.Decimal, LongitudCaracter = 1, Precision = 18, Escala = 2,
                PosicionPK = 1, ValorPredeterminado = "0", Requerida = true, TipoInformacion = DataKind.Importe,
                TipoDescripcionId = 4, FuerzaDato = true, DatoForzado = "5", Calculada = true,
                FormulaCalculo = "a + b", FormulaValidacion = "Importe > 0", Titulo = "Importe", Descripcion = "Monto"
            };
            // The returned Id is stored on the input so the later update targets this column and
            // the comparison includes Id.
            columna.Id = (await _repositorios.CreateOrUpdateRepositorioColumna(columna)).Id;

            // Within company 7, the filter "Cuen" matches only "Cuentas"; GetRepositorios is used
            // without await.
            Assert.Equal("Cuentas", _repositorios.GetRepositorios(new RepositoriosInput { EmpresaId = 7, Filter = "Cuen" }).Items.Single().Descripcion);
            Assert.Equal("Clientes", (await _repositorios.GetRepositorio(new EntityDto(repositorio.Id))).Descripcion);
            var leida = (await _repositorios.GetRepositorioForEdit(new EntityDto(repositorio.Id))).Columnas.Single();
            foreach (var campo in typeof(RepositorioColumnaEditInput).GetProperties())
            {
                // GetProperty returns null if the DTO lacks a same-named property, which makes
                // GetValue throw. Assert.Equal then compares the boxed values with Equals.
                Assert.Equal(campo.GetValue(columna), typeof(RepositorioColumnaDto).GetProperty(campo.Name).GetValue(leida));
            }

            columna.Titulo = "Saldo";
            // The input still holds the column's Id, so only the title changes on this call.
            await _repositorios.CreateOrUpdateRepositorioColumna(columna);
            Assert.Equal("Saldo", (await _repositorios.GetRepositorioColumnaForEdit(new EntityDto(columna.Id.Value))).Titulo);
            await _repositorios.DeleteRepositorioColumna(new EntityDto(columna.Id.Value));
            Assert.Empty((await _repositorios.GetRepositorioForEdit(new EntityDto(repositorio.Id))).Columnas);
            await _repositorios.DeleteRepositorio(new EntityDto(repositorio.Id));
            // After "Clientes" is deleted, only "Cuentas" remains under company 7.
            Assert.Single(_repositorios.GetRepositorios(new RepositoriosInput { EmpresaId = 7 }).Items);
        }

        [Fact]
        public async Task Rows_AreScopedToTheSessionsTenant()
        {
            var repositorio = await _repositorios.CreateOrUpdateRepositorio(new RepositorioEditInput { EmpresaId = 7, Descripcion = "Clientes" });
            // The repository was created under tenant 1. After the switch to tenant 2, listing and
            // lookup by Id should both fail to see it.
            AbpSession.TenantId = 2;
            Assert.Empty(_repositorios.GetRepositorios(new RepositoriosInput { EmpresaId = 7 }).Items);
            await Assert.ThrowsAsync<EntityNotFoundException>(() => _repositorios.GetRepositorio(new EntityDto(repositorio.Id)));
        }
    }
}
