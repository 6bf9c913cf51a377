// q30: the article screens' generic catalogues that had no mapping, saved and listed as 004 ctrlCatalogoGenerico does.
using System;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Inventarios
{
    /// <summary>
    /// Saves and reads article catalogues through the helpers of PruebasCatalogoGenerico on a
    /// database prefixed PRUEBAINVENT. Grabar returns "true|" or "false|" followed by text. Where
    /// the licence check refuses a save, the DAO is called directly inside a request to store the
    /// row, and the screen's read is then run. Static methods run through aplicacion.Ejecutar and
    /// exchange data by named slots ("json", "respuesta").
    /// </summary>
    [Collection("Web")]
    public class InventariosEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public InventariosEntidadesTests(StandInServer server) : base(server, "PRUEBAINVENT")
        {
        }

        /// <summary>
        /// Static because it runs through aplicacion.Ejecutar; it deserializes the "json" slot and
        /// saves it with the DAO resolved from the Spring context by name.
        /// </summary>
        static void GuardarPorcentajesConDAO()
        {
            // The member the refused SaveSL calls next (its DAO's Save), in the request's transaction.
            EnPeticion(() =>
            {
                // Begins the transaction on the current session before Save, so the row is written
                // in the request's transaction; the empty ContentResult is what EnPeticion's
                // delegate returns.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var dao = (SuperADMINISTRADOR.Core.DataInterfaces.IArticulosPorcentajeVentaReOrdenPeriodoDAO)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("ArticulosPorcentajeVentaReOrdenPeriodoDAO");
                dao.Save((ArticulosPorcentajeVentaReOrdenPeriodo)JsonManager.ConvertJsonToObject(typeof(ArticulosPorcentajeVentaReOrdenPeriodo), (string)AppDomain.CurrentDomain.GetData("json")));
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        /// <summary>
        /// Reads the first ArticulosPorcentajeVentaReOrdenPeriodo ordered by Clave, leaving the
        /// JSON in "respuesta".
        /// </summary>
        static void PrimerPorcentaje()
        {
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BuscarEntidadPorCriterio2(1, "", "ArticulosPorcentajeVentaReOrdenPeriodo", 0, "Clave", "", 0, 0, 0));
        }

        [Fact]
        public void PorcentajesDeVentaPorPeriodoDeLaCompraSugeridaSeGuardanTrasLaLicenciaYSeLeen()
        {
            var porcentajes = new ArticulosPorcentajeVentaReOrdenPeriodo { Clave = 1, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, PorcentajePeriodo1 = 10, PorcentajePeriodo12 = 25 };
            // The normal save is refused for lack of a licence key, so the DAO save follows.
            string r = Grabar(porcentajes);
            Assert.StartsWith("false|", r);
            Assert.Contains("no cuenta con una clave de acceso", r);
            aplicacion.Ejecutar(GuardarPorcentajesConDAO);
            aplicacion.Ejecutar(PrimerPorcentaje);
            var leido = (ArticulosPorcentajeVentaReOrdenPeriodo)JsonManager.ConvertJsonToObject(typeof(ArticulosPorcentajeVentaReOrdenPeriodo), (string)aplicacion.Dato("respuesta"));
            // Prints key, company id and the period 1 and 12 percentages truncated to int: 1, 1,
            // 10 and 25.
            Assert.Equal("1 1 10 25", string.Join(" ", leido.Clave, leido.Empresa.Id, (int)leido.PorcentajePeriodo1, (int)leido.PorcentajePeriodo12));
        }

        [Fact]
        public void AgrupadoresDeArticulosSeGuardanYSeListanPorClave()
        {
            // Rows are sent with key 2 first, so the result proves the listing is sorted by Clave;
            // this save succeeds without the licence step.
            Assert.Equal(new[] { "1 MEDICAMENTOS", "2 CONTROLADOS" }, GuardarYListar<AgrupadorArticulo>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"CONTROLADOS\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"MEDICAMENTOS\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void TiposDePredefinidoDeArticulosSeGuardanYSeListanPorClave()
        {
            // Same input order check, through the helper that stores past the licence refusal.
            Assert.Equal(new[] { "1 MERCANCIA", "2 SERVICIO" }, GuardarTrasLicenciaYListar<TipoPredefinidoArticulo>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"SERVICIO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"MERCANCIA\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void ListasEspecialesDeComprasSugeridasYPuntosSeGuardanTrasLaLicenciaYSeListan()
        {
            Assert.Equal(new[] { "1 BASICOS", "2 TEMPORADA" }, GuardarTrasLicenciaYListar<ArticuloListaEspecialCS>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"TEMPORADA\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"BASICOS\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
            // A single-row catalogue lists just its one entry.
            Assert.Equal(new[] { "1 CANJEABLES" }, GuardarTrasLicenciaYListar<ArticuloListaEspecialPTP>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"CANJEABLES\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void ClavesDeUnidadSATSeListanEnElComboDeUnidades()
        {
            // Loaded from the CFDI catalogues, not by a screen: rows by SQL.
            Ejecutar("insert into tblc_ClaveUnidad (clave, nombre, simbolo) values ('KGM', 'Kilogramo', 'kg')");
            // The empty symbol leaves a trailing space, which Trim removes, so H87 reads "H87
            // Pieza" and sorts before KGM.
            Ejecutar("insert into tblc_ClaveUnidad (clave, nombre, simbolo) values ('H87', 'Pieza', '')");
            Assert.Equal(new[] { "H87 Pieza", "KGM Kilogramo kg" }, Listar<c_ClaveUnidad>().Select(x => (x.Clave + " " + x.Nombre + " " + x.Simbolo).Trim()).ToArray());
        }

        [Fact]
        public void FraccionesArancelariasSeListanEnLaBusquedaDelArticuloConSuUnidad()
        {
            // Loaded from the SAT's catalogue by SQL (Configuracion's import); the articles' F2 lists them.
            Ejecutar("insert into tblFraccionesArancelarias (clave, nombre, fraccion, unidadMedida) values ('7318', 'TORNILLOS DE ACERO', '73181599', '06')");
            // Only one row, so the join yields one entry with no comma.
            Assert.Equal("7318 73181599 TORNILLOS DE ACERO 06", string.Join(",", Listar<FraccionArancelaria>().Select(f => f.Clave + " " + f.Fraccion + " " + f.Nombre + " " + f.UnidadMedida)));
        }

        /// <summary>
        /// Reads the first DescuentoListaPrecio ordered by Clave into "respuesta".
        /// </summary>
        static void PrimerDescuento()
        {
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BuscarEntidadPorCriterio2(1, "", "DescuentoListaPrecio", 0, "Clave", "", 0, 0, 0));
        }

        [Fact]
        public void DescuentosYComisionesSeGuardanConSusPorcentajesPorListaYSeLeen()
        {
            // q39: 015 DescuentosComisiones: config/GrabarEntidad with one percentage row per price list, then its read of the first record.
            var descuento = new DescuentoListaPrecio { Clave = 1, Nombre = "MAYOREO", PorcentajeDescuento = new System.Collections.Generic.List<PorcentajeDescuento> {
                new PorcentajeDescuento { PorcentajeClientes = 5, PorcentajeVentas = 2 }, new PorcentajeDescuento { PorcentajeClientes = 8, PorcentajeTrabajos = 3 } } };
            // Unlike the licensed catalogues, this save succeeds directly.
            Assert.StartsWith("true|", Grabar(descuento));
            aplicacion.Ejecutar(PrimerDescuento);
            var leido = (DescuentoListaPrecio)JsonManager.ConvertJsonToObject(typeof(DescuentoListaPrecio), (string)aplicacion.Dato("respuesta"));
            // Each row prints as clientes/ventas/trabajos, and unset percentages read back as 0:
            // 5/2/0 and 8/0/3.
            Assert.Equal("MAYOREO 5/2/0 8/0/3", leido.Nombre + " " + string.Join(" ", leido.PorcentajeDescuento.Select(p => (int)p.PorcentajeClientes + "/" + (int)p.PorcentajeVentas + "/" + (int)p.PorcentajeTrabajos)));
            // The creation date is filled with today's date on save.
            Assert.Equal(DateTime.Today, leido.InformacionGenerica.Alta);
        }

        [Fact]
        public void PrioridadesDeSurtidoPorSucursalSeGuardanTrasLaLicenciaYSeListanConSuSucursal()
        {
            // q39: the articles' "Prioridad de Surtido por Sucursal" catalogue (ctrlCatalogoGenerico; its SaveSL checks the licence first).
            var lista = GuardarTrasLicenciaYListar<PrioridaddeSurtido>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"SEGUNDA\",\"Prioridad\":2,\"Sucursal\":{\"Id\":1}},{\"Id\":0,\"Clave\":1,\"Nombre\":\"PRIMERA\",\"Prioridad\":1,\"Sucursal\":{\"Id\":1}}]");
            // Only the branch id was sent, yet its name reads back as MATRIZ, branch 1's name in
            // this database; rows are sorted by key.
            Assert.Equal(new[] { "1 PRIMERA 1 MATRIZ", "2 SEGUNDA 2 MATRIZ" }, lista.Select(p => p.Clave + " " + p.Nombre + " " + p.Prioridad + " " + p.Sucursal.Nombre).ToArray());
        }

        static void RelacionDelArticulo()
        {
            // Reads the relation of company 1, branch 1 by article key A1.
            CuentasPorPagarTests.EnPeticion<CrmController>(c => c.ObtenerRelacionArticuloPorArticulo(1, 1, "A1"));
        }

        [Fact]
        public void RelacionDeArticulosSeGuardaYSeLeePorLaClaveDelArticulo()
        {
            // q39: 015 RelacionarArticulos: config/GrabarEntidad, then Crm/ObtenerRelacionArticuloPorArticulo with the article's key.
            Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal) values ('A1', 'TALADRO', 1, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal) values ('B1', 'BROCAS', 1, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal) values ('C1', 'GOGLES', 1, 1)");
            var relacion = new RelacionArticulo { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, ArticuloGlobal = new ArticuloRelacion { Id = 1 },
                Detalle = new System.Collections.Generic.List<RelacionArticuloDetalle> { new RelacionArticuloDetalle { Articulo = new ArticuloRelacion { Id = 2 } }, new RelacionArticuloDetalle { Articulo = new ArticuloRelacion { Id = 3 } } } };
            // Article 1 is the global article, and articles 2 and 3 are its detail lines.
            Assert.StartsWith("true|", Grabar(relacion));
            aplicacion.Ejecutar(RelacionDelArticulo);
            var leida = (RelacionArticulo)JsonManager.ConvertJsonToObject(typeof(RelacionArticulo), (string)aplicacion.Dato("respuesta"));
            // Names are filled on read, though only ids were saved: TALADRO with BROCAS and
            // GOGLES.
            Assert.Equal("TALADRO: BROCAS,GOGLES", leida.ArticuloGlobal.Nombre + ": " + string.Join(",", leida.Detalle.Select(d => d.Articulo.Nombre)));
        }

        [Fact]
        public void ClavesDeProductoOServicioSATSeListanEnLaBusquedaDelArticulo()
        {
            // q39: the article's F2 of the SAT key (FiltrarBusqueda of c_ClaveProdServ). Loaded from the CFDI catalogues, not by a screen: rows by SQL.
            Ejecutar("insert into tblc_ClaveProdServ (clave, nombre) values ('43211503', 'Computadores notebook')");
            Ejecutar("insert into tblc_ClaveProdServ (clave, nombre) values ('01010101', 'No existe en el catalogo')");
            // Keys compare as strings, so 01010101 lists before 43211503.
            Assert.Equal(new[] { "01010101 No existe en el catalogo", "43211503 Computadores notebook" }, Listar<c_ClaveProdServ>().Select(c => c.Clave + " " + c.Nombre).ToArray());
        }

        static void GuardarLineaDePedimentoConDAO()
        {
            // q46: what the exit's costing saves after the customs records' licence check (ServiciosInformacionAduaneraDetalle.Save
            // calls its DAO next): the quantity taken, its customs entry and the exit's movement line.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var dao = (SuperADMINISTRADOR.Core.DataInterfaces.IInformacionAduaneraDetalleDAO)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("InformacionAduaneraDetalleDAO");
                dao.Save(new InformacionAduaneraDetalle { CantidadSalida = 3, InformacionAduaneraPertenece = new InformacionAduanera { Id = 1 }, MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = 7 } });
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        [Fact]
        public void LineaDeSalidaDeUnPedimentoSeGuardaTrasLaLicenciaConSuPedimentoYSuMovimiento()
        {
            // The first customs record in this database, the one the DAO save refers to as id 1.
            Ejecutar("insert into tblInformacionAduanera (idEmpresa, idSucursal, idCuentaInventario, idArticulo, numeroPedimento, cantidadEntrada, cantidadSalida, existencia) values (1, 1, 1, 1, '25 47 3807 5000001', 10, 3, 7)");
            aplicacion.Ejecutar(GuardarLineaDePedimentoConDAO);
            Assert.Equal("1:7", Consultar("select idInformacionAduanera, idMovimientoInventarioDetalle from tblInformacionAduaneraDetalle"));
            // The exit quantity is 3; the entry quantity, never set, is stored as zero.
            Assert.Equal("3.000000:0.000000", Consultar("select cantidadSalida, cantidadEntrada from tblInformacionAduaneraDetalle"));
        }

        /// <summary>
        /// Deserializes the production from "json", gives every cost line the production and the
        /// production's article, and saves it. It then builds a lot in process with saldo 4 whose
        /// number is the production's folio, and saves it after the production it references.
        /// </summary>
        static void GuardarProduccionConDAO()
        {
            // q51: behind ServiciosProduccionUnitaria.SaveSL's licence check, the parents it sets on the cost lines and its
            // DAO's Save; then a new lot in process as UpdateSL fills it and its service's DAO saves it (behind its check).
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var ctx = global::Spring.Context.Support.ContextRegistry.GetContext();
                var p = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), (string)AppDomain.CurrentDomain.GetData("json"));
                foreach (var c in p.CostoDirectoIndirectoDetalle) { c.ProduccionPertenece = p; c.ArticuloPertenece = new ArticuloDTO { Id = p.ArticuloServicio.Id }; }
                ((SuperADMINISTRADOR.Core.DataInterfaces.IProduccionUnitariaDAO)ctx.GetObject("ProduccionUnitariaDAO")).Save(p);
                var lote = new LotesdeInventarioProduccionEnProceso { Identificador = "L-9", CantidadOriginal = 4, Saldo = 4, Empresa = new EmpresaDTO { Id = 1 },
                    Sucursal = new SucursalDTO { Id = 1 }, Articulo = new ArticuloDTO { Id = 1 }, Estatus = new TiposdeEstatusdeLotes { Id = 1 },
                    FechaRegistro = DateTime.Now, FechaUltimoMovimiento = DateTime.Now, ProduccionPertenece = p, Numero = p.Folio };
                ((SuperADMINISTRADOR.Core.DataInterfaces.ILotesdeInventarioProduccionEnProcesoDAO)ctx.GetObject("LotesdeInventarioProduccionEnProcesoDAO")).Save(lote);
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        static void ActualizarLoteConDAO()
        {
            // UpdateSL on a lot with an id (as the client sends it back: without its production): the article, its DAO's Update.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var lote = (LotesdeInventarioProduccionEnProceso)JsonManager.ConvertJsonToObject(typeof(LotesdeInventarioProduccionEnProceso), (string)AppDomain.CurrentDomain.GetData("json"));
                // The lot's article is replaced by a bare id 1 before Update.
                lote.Articulo = new ArticuloDTO { Id = 1 };
                ((SuperADMINISTRADOR.Core.DataInterfaces.ILotesdeInventarioProduccionEnProcesoDAO)global::Spring.Context.Support.ContextRegistry.GetContext().GetObject("LotesdeInventarioProduccionEnProcesoDAO")).Update(lote);
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        /// <summary>
        /// The month date 2024-06-01 and folio 9 match the production of 17 June 2024, folio 9.
        /// </summary>
        static void ProduccionNueve()
        {
            CuentasPorPagarTests.EnPeticion<ProduccionController>(c => c.ObtenerProduccionUnitariaPorParametros(1, 1, "2024-06-01", 9));
        }

        [Fact]
        public void ProduccionUnitariaSeGuardaTrasLaLicenciaConSusCostosYLotesEnProcesoYSeLee()
        {
            // 015 ProduccionBatchConKityCostosIndirectos: config/GrabarEntidad (SaveSL checks the licence first), then the
            // screen's load by company, branch, month and folio.
            Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal) values ('PT1', 'PAN', 1, 1)");
            // The single cost record, referred to below by id 1.
            Ejecutar("insert into tblCostoDirectoIndirecto (clave, tipoCosto, nombre) values (3, 2, 'MANO DE OBRA')");
            var p = new ProduccionUnitaria { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Fecha = new DateTime(2024, 6, 17),
                Hora = new DateTime(2024, 6, 17, 8, 0, 0), Folio = 9, ArticuloServicio = new ArticuloDTO { Id = 1 }, Cantidad = 4,
                ComponentesDetalle = new System.Collections.Generic.List<ProduccionUnitariaArticulosComponentes>(),
                CostoDirectoIndirectoDetalle = new System.Collections.Generic.List<ProduccionUnitariaCostoDirectoIndirecto> {
                    new ProduccionUnitariaCostoDirectoIndirecto { CostoDirectoIndirecto = new CostoDirectoIndirecto { Id = 1 }, Cantidad = 4, CostoUnitario = 2.5m, Importe = 10 } } };
            // Refused by the licence check, so GuardarProduccionConDAO stores it instead.
            Assert.StartsWith("false|", Grabar(p));
            aplicacion.Ejecutar(GuardarProduccionConDAO);
            aplicacion.Ejecutar(ProduccionNueve);
            var leida = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), (string)aplicacion.Dato("respuesta"));
            var costo = leida.CostoDirectoIndirectoDetalle.Single();
            // Four units at 2.5 give the amount of 10; the unit cost is formatted invariantly to
            // one decimal.
            Assert.Equal("MANO DE OBRA 4 2.5 10", string.Join(" ", costo.CostoDirectoIndirecto.Nombre, (int)costo.Cantidad, costo.CostoUnitario.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture), (int)costo.Importe));
            var lote = leida.ListaLotesdeInventarioProduccionEnProceso.Single();
            // Identifier L-9, saldo 4, number equal to folio 9, status 1.
            Assert.Equal("L-9 4 9 1", string.Join(" ", lote.Identificador, (int)lote.Saldo, lote.Numero, lote.Estatus.Id));
            // An update of the lot keeps it in its production.
            lote.Saldo = 3;
            // Puts the modified lot in the "json" slot that ActualizarLoteConDAO reads.
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(lote));
            aplicacion.Ejecutar(ActualizarLoteConDAO);
            aplicacion.Ejecutar(ProduccionNueve);
            leida = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), (string)aplicacion.Dato("respuesta"));
            // Reading through production 9 shows saldo 3, so the updated lot still belongs to it.
            Assert.Equal(3m, leida.ListaLotesdeInventarioProduccionEnProceso.Single().Saldo);
        }
    }
}
