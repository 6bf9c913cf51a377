/*
 * Persists an inventory movement and its side effects in one SaveSL call, using the SqlTransaction
 * the NHibernate helper holds for sm.currentDataBase. An existing movement is updated and audited.
 * A new one is checked against an identical stored submission, given a free folio, saved and
 * costed, and then its lot balances, lot movement rows and supplier kardex entries are written.
 * Both paths then share transfer generation, stock and series validation, derived resguardo
 * movements and backdated kardex regeneration, ending with the global average cost lookup.
 * Production saves and package-sale transfers return before these shared steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Data;
using log4net;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoInventario, IGenericServices<MovimientoInventario, int>
    {
        /// <summary>
        /// The flags select the branch taken. esProcesoProduccion splits the lines into two kit
        /// postings. esVentaPaquete and esTraspaso route through
        /// ObtenerDetalleMovimientosParaSalidaKit. esRemisionVirtual and esRemisionResguardo
        /// generate derived movements. idMovtoCancelar supplies the lines whose lots are reversed,
        /// and it is also passed with SlSession to the costing methods. The
        /// aplicarCostoPromedioGlobalPorCompra argument is overwritten from configuration before it
        /// is read. esAplicacionGlobalInventarioFisico can be switched on by configuration. The
        /// same entidad instance is returned.
        /// </summary>
        public MovimientoInventario SaveSL(MovimientoInventario entidad, IStatelessSession SlSession = null, MovimientoInventario idMovtoCancelar = null, bool regenerarKardex = false, bool esTraspaso = false, List<int> traspasoDestino = null, List<long> idsComprobanteVentaDetalle = null, bool esProcesoKIT = false, bool esVentaPaquete = false, bool esInventarioFisico = false, bool esRecepciondeTraspasosenTransito = false, bool esRemisionResguardo = false, bool esAplicacionGlobalInventarioFisico = false, bool esRemisionVirtual = false, bool aplicarCostoPromedioGlobalPorCompra = false, bool esProcesoProduccion = false)
        {
            // Every collaborator is resolved by object name from the Spring application context on
            // each call. A name missing from the container, or bound to an object of another
            // interface, fails at the cast here, before any query runs.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBitacora _serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            IServiciosBaseDatos _servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosAcumuladoInventario _serviciosAcumuladoInventario = (IServiciosAcumuladoInventario)ctx.GetObject("ServiciosAcumuladoInventario");
            IServiciosTipoPoliza _serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            IServiciosConfiguracionGlobal _serviciosConfiguracion = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosVenta _serviciosVenenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosCompra _serviciosCompra = (IServiciosCompra)ctx.GetObject("ServiciosCompra");
            IServiciosConceptoEntradaSalida _serviciosCES = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            IServiciosExistenciaRegistroPuntual _serviciosERP = (IServiciosExistenciaRegistroPuntual)ctx.GetObject("ServiciosExistenciaRegistroPuntual");
            IServiciosLotesdeInventario _serviciosLote = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosLotesMovimientosDetalle _serviciosLMD = (IServiciosLotesMovimientosDetalle)ctx.GetObject("ServiciosLotesMovimientosDetalle");
            
            var serviciosCosteo = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // This SqlTransaction is handed to nearly every raw SQL call below, including
            // ExecuteScalar, ObtenerDataTable, ObtenerDiversos and EjecutarAccionTablaPorQuery.
            // Those reads and updates are therefore issued on this one transaction handle. The
            // existence lookups through IServiciosArticuloCosteo are called without it.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IServiciosConceptoEntradaSalida _servCES = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            IServiciosKardexProveedor _servKardexProveedor = (IServiciosKardexProveedor)ctx.GetObject("ServiciosKardexProveedor");
            IServiciosArticuloCosteo _servArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");

            IServiciosArticuloServicio _servArticulo = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosCategoriaArticulo _servCategoria = (IServiciosCategoriaArticulo)ctx.GetObject("ServiciosCategoriaArticulo");

            IServiciosSucursal _servSuc = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosEmpresa _servEmp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCuentaInventario _serviciosCuenta = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            // A virtual remission takes precedence over a resguardo. Clearing esRemisionResguardo
            // keeps the block near the end from calling GenerardobleSalidadelResguardo in addition
            // to GenerarEntradaResguardoVirtual for the same movement.
            if (esRemisionVirtual) {
                esRemisionResguardo = false;
            }

            bool manejorepeticiondelotes = false;
            // The lot-repetition setting is read from the first matching configuration row, with
            // no company or branch filter. Convert.ToBoolean on its text accepts only "True" or
            // "False" in any case and throws FormatException for anything else. A missing row
            // leaves the duplicate-lot check of the second lot pass disabled.
            var cambio = _servicios.ExecuteScalar(transaction, "select top 1 valor from tblconfiguracionglobal with(nolock) where campo = 'DiversosInventariosNoRepetirLotes'");
            if (cambio != null)
            {
                manejorepeticiondelotes = Convert.ToBoolean(cambio.ToString());
            }

            // Unlike the previous setting, this one is filtered by the movement's company and
            // branch, whose ids are concatenated into the SQL text. The result replaces whatever
            // the caller passed. A missing row or a "False" value turns the closing average-cost
            // section off even when the argument was true.
            var costoPromedioGlobal = _servicios.ExecuteScalar(transaction, "select top 1 valor from tblconfiguracionglobal with(nolock) where campo = 'DiversosComprasGenerarCostoPromedioGlobal' and idEmpresa =  " + entidad.Empresa.Id + " and idSucursal = " + entidad.Sucursal.Id + " ");
            aplicarCostoPromedioGlobalPorCompra = costoPromedioGlobal != null && Convert.ToBoolean(costoPromedioGlobal.ToString());

            // Everything except the closing average-cost section requires at least one detail
            // line. With an empty MovimientosDetalle nothing is updated, saved, audited or
            // validated, and entidad comes back as received.
            if (entidad.MovimientosDetalle.Count > 0)
            {
                // A nonzero Id marks a movement already persisted and takes the update branch. Id
                // 0 is a new movement; it goes through duplicate detection, folio assignment,
                // saving, costing and lot processing.
                if (entidad.Id != 0)
                {                
                    ((IMovimientoInventarioDAO)_DAO).Update(entidad);
                    string notaBitacora = string.Empty;
                    if (entidad != null)
                    {
                        string texto = string.Empty;

                        // The policy type is loaded only to put its Clave into the audit text.
                        string claveTipoPoliza = _serviciosTipoPoliza.FindById(entidad.TipoPoliza.Id).Clave;

                        // On the update path, a set FechaCancelado means the edit marks the stored
                        // movement as cancelled, and the audit wording says so. Otherwise the
                        // entry records a plain modification. Both texts carry the folio and the
                        // movement date. The date is formatted as day, abbreviated month name from
                        // the current culture in upper case, and four-digit year.
                        if (entidad.FechaCancelado != null)
                        {
                            texto = "Se marco como Cancelado el Movimiento de Inventario original,Tipo Poliza: " + claveTipoPoliza + ", Folio :" + entidad.Clave + " con fecha :" + entidad.Fecha.ToString("dd/MMM/yyyy").ToUpper();
                        }
                        else
                        {
                            texto = "Se Modifico el Movimiento de Inventario,Tipo Poliza: " + claveTipoPoliza + ", Folio :" + entidad.Clave + " con fecha :" + entidad.Fecha.ToString("dd/MMM/yyyy").ToUpper();
                        }

                        // These placeholder names stay in the audit entry when the company or
                        // branch id is zero or negative. Names are fetched through FindById only
                        // for positive ids.
                        string nombreEmpresa = "Empresa no Registrada";
                        string nombreSurcursal = "Sucursal no Registrada";
                        int empresaClave = 0;
                        int sucursalClave = 0;

                        if (entidad.Empresa.Id > 0)
                        {

                            empresaClave = _servEmp.FindById(entidad.Empresa.Id).Clave;
                            nombreEmpresa = _servEmp.FindById(entidad.Empresa.Id).Nombre;
                        }

                        if (entidad.Sucursal.Id > 0)
                        {
                            sucursalClave = _servSuc.FindById(entidad.Sucursal.Id).Clave;
                            nombreSurcursal = _servSuc.FindById(entidad.Sucursal.Id).Nombre;                        
                        }

                        // The audit record carries the server's local time, the user id and name
                        // from sm, and TipoMovimiento Cambio. Cambio separates updates from the
                        // Alta entries written for new movements further down. int.Parse throws if
                        // sm.idUsuario does not render as numeric text.
                        VelleLio.Infraestructure.Core.Bitacora itemBitacora = new VelleLio.Infraestructure.Core.Bitacora()
                        {
                            Catalogo = "MovimientoInventario",
                            Fecha = DateTime.Now,
                            Descripcion = texto,
                            IdEmpresa = entidad.Empresa.Id,
                            NombreEmpresa = nombreEmpresa,
                            IdSucursal = entidad.Sucursal.Id,
                            NombreSucursal = nombreSurcursal,
                            IdUsuario = int.Parse(sm.idUsuario.ToString()),
                            NombreUsuario = sm.nombreUsuario.ToString(),
                            TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio
                        };

                        // GrabarBitacora is given sm.cadenaConexion, not the SqlTransaction used
                        // by the raw SQL calls in this method.
                        _serviciosBitacora.GrabarBitacora(itemBitacora, sm.cadenaConexion.ToString(), true);
                    }


                    // At this point only non-cancelling edits can trigger kardex regeneration, and
                    // only when VerificaRegenerarAutomatico approves the movement. After this
                    // branch the update path continues into the transfer, stock, series, resguardo
                    // and date-based kardex blocks shared with new movements.
                    if (entidad.FechaCancelado == null)
                    {
                        if (entidad.MovimientosDetalle.Count > 0)
                        { 
                            if ((this.VerificaRegenerarAutomatico(entidad))) {
                                this.RegeneracionAutomaticadeKardex(entidad, true);
                            }
                        }
                    }

                }
                else
                {                  
                    var regenerarKardexGlobal = false;
                    // This switch has no company filter. When it is on and the caller marks the
                    // save as a physical inventory, esAplicacionGlobalInventarioFisico is forced
                    // true. That flag reaches PonerHoraServidor, and it makes the later stock
                    // checks measure existence up to the day after the movement date.
                    var switchon = _servicios.ExecuteScalar(transaction, "select top 1 valor from tblconfiguracionglobal with(nolock) where campo = 'DiversosInventariosUsarFechadeCapturaAlAplicarSelectivosEnInventarioFisico'");
                    if ((switchon != null && Convert.ToBoolean(switchon.ToString())) && esInventarioFisico == true) {
                        esAplicacionGlobalInventarioFisico = true;
                    }

                    var utilizarhora = false;
                    // utilizarhora is read per company and branch. Both flags are handed to
                    // PonerHoraServidor, which runs before duplicate detection, so the Hora
                    // compared there is the one it leaves on entidad.
                    var uti = _servicios.ExecuteScalar(transaction, "select top 1 valor from tblconfiguracionglobal with(nolock) where campo = 'DiversosInventariosUtilizarHoraCapturada' and idEmpresa = " + entidad.Empresa.Id + " and idSucursal = " + entidad.Sucursal.Id + " ");
                    if (uti != null)
                    {
                        utilizarhora = Convert.ToBoolean(uti.ToString());                      
                    }
                    
                    PonerHoraServidor(entidad, esAplicacionGlobalInventarioFisico, utilizarhora);
                    // GeneradoEnTablet marks a resubmission of a movement that is already stored.
                    // When it ends up true, the folio lookup, saving, costing, lot passes and
                    // supplier kardex are all skipped. The Alta audit entry and every later
                    // validation still run.
                    bool GeneradoEnTablet = false;

                    // Movements whose first line is flagged MovimientoAutomatico are never checked
                    // for duplicates. Only the first line is examined, so a mixed list is
                    // classified by its first element.
                    bool validaExistentes = true;
                    if (entidad.MovimientosDetalle != null) {
                        if (entidad.MovimientosDetalle.Count > 0) {
                            if (entidad.MovimientosDetalle[0].MovimientoAutomatico == true) {
                                validaExistentes = false;
                            }
                        }
                    }                  

                    if (validaExistentes) {
                        // The query fetches the lines of any stored movement with the same
                        // company, branch, policy type, folio and calendar day, ordered by the
                        // line orden. The date is compared as yyyyMMdd text, with both bounds of
                        // the BETWEEN set to the same value, so only that one day matches.
                        var vercadena = "select mii.clave, mii.fecha, mii.hora, mid.idarticuloServicio, mid.orden, mid.cantidadVenta from tblMovimientosInventarios mii  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento =  mii.id where  mii.idEmpresa = {0} and mii.IdSucursal = {1} and mii.idTipoPoliza = {2}  and convert(varchar,mii.Fecha,112) between '{3}' and '{3}'  and mii.Clave = {4} order by mid.orden ";
                        var cadena = string.Format(vercadena, entidad.Empresa.Id, entidad.Sucursal.Id,entidad.TipoPoliza.Id,entidad.Fecha.ToString("yyyyMMdd"),entidad.Clave);
                        var dts = (_servicios.ObtenerDataTable(transaction, cadena));
                        if (dts.Rows.Count > 0) {
                            foreach (DataRow dr in dts.Rows) {
                                // Index 2 is the stored hora, per the select list. Changing the
                                // column order of the select would change which value is compared.
                                var HoraNueva = dr[2].ToString();
                                // A duplicate is only possible when the stored movement has
                                // exactly as many lines as the one being saved.
                                if (entidad.MovimientosDetalle.Count == dts.Rows.Count) {
                                    TimeSpan timespan = entidad.Hora - Convert.ToDateTime(HoraNueva);
                                    // TimeSpan.Minutes is the minutes component of the difference,
                                    // from -59 to 59, not the total minutes. For example, Hora
                                    // 10:05 against a stored 10:04 gives 1 and passes the test.
                                    if (timespan.Minutes <= 2) {
                                        // The final decision rests on
                                        // tieneMismosArticulosCantidadesNuevo, which receives the
                                        // whole fetched table and the entity. The loop repeats the
                                        // same test once per stored row, and a single match sets
                                        // the flag.
                                        if (tieneMismosArticulosCantidadesNuevo(dts, entidad)) {
                                            GeneradoEnTablet = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                  
                    if (GeneradoEnTablet == false)
                    {
                        // foliofinal starts as the requested folio and keeps it when the lookup
                        // returns no rows. ajustado records that the save was already carried out
                        // inside the folio block, either with a changed folio or in the exception
                        // handler. It decides whether the main save branch below runs.
                        int foliofinal = entidad.Clave;
                        bool ajustado = false;

                        // A new movement that arrives already cancelled skips the folio lookup. It
                        // goes straight to the main save branch with its folio as given.
                        if (entidad.FechaCancelado == null)
                        {
                            try
                            {
                                string seleccionaFolio = string.Empty;
                                // The filters of each query set the numbering scope returned by
                                // ObtenerIniciaNumeracion. Value 1 restricts the search to the
                                // movement's year and month, 2 to its year, and any other value
                                // covers the whole company, branch and policy type series.
                                switch (_serviciosTipoPoliza.ObtenerIniciaNumeracion(entidad.TipoPoliza.Id))
                                {
                                    case 1:
                                        // Each query returns the requested folio when no row in
                                        // that scope already uses it; otherwise it returns
                                        // MAX(clave)+1 within the scope. For example, with folio
                                        // 15 requested and taken, and 20 as the highest folio of
                                        // the month, case 1 yields 21. With 15 free it yields 15.
                                        seleccionaFolio = "select CASE  WHEN  (select  top 1 clave from tblMovimientosInventarios mi with(nolock) where mi.idEmpresa= {0} and mi.idSucursal={1} and mi.idTipoPoliza={2} and mi.anio={3} and mi.mes={4} and mi.clave = {5} )  IS NULL THEN {5} ELSE (select ISNULL(MAX(clave),0)+1 from tblMovimientosInventarios mi with(nolock) where mi.idEmpresa= {0} and mi.idSucursal={1} and mi.idTipoPoliza={2} and mi.anio={3} and mi.mes={4}) END";
                                        seleccionaFolio = string.Format(seleccionaFolio, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPoliza.Id, entidad.Fecha.Year, entidad.Fecha.Month, entidad.Clave);
                                        break;
                                    case 2:
                                        seleccionaFolio = "select CASE  WHEN  (select top 1 clave from tblMovimientosInventarios mi with(nolock) where mi.idEmpresa= {0} and mi.idSucursal={1} and mi.idTipoPoliza={2} and mi.anio={3} and mi.clave = {4} )  IS NULL THEN {4} ELSE (select ISNULL(MAX(clave),0)+1 from tblMovimientosInventarios mi with(nolock) where mi.idEmpresa= {0} and mi.idSucursal={1} and mi.idTipoPoliza={2} and mi.anio={3}) END";
                                        seleccionaFolio = string.Format(seleccionaFolio, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPoliza.Id, entidad.Fecha.Year, entidad.Clave);
                                        break;
                                    default:
                                        seleccionaFolio = "select CASE  WHEN  (select top 1 clave from tblMovimientosInventarios mi with(nolock) where mi.idEmpresa= {0} and mi.idSucursal={1} and mi.idTipoPoliza={2} and  mi.clave = {3} )  IS NULL THEN {3} ELSE (select ISNULL(MAX(clave),0)+1 from tblMovimientosInventarios mi with(nolock) where mi.idEmpresa= {0} and mi.idSucursal={1} and mi.idTipoPoliza={2} ) END";
                                        seleccionaFolio = string.Format(seleccionaFolio, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPoliza.Id, entidad.Clave);
                                        break;
                                }

                                // Only the first column of the first row is read, and
                                // Convert.ToInt32 turns it into the folio.
                                DataTable clavecooecr = _servicios.ObtenerDataTable(transaction, seleccionaFolio);
                                if (clavecooecr.Rows.Count > 0)
                                {
                                    DataRow dr; dr = clavecooecr.Rows[0];
                                    foliofinal = Convert.ToInt32(dr[0]);
                                }

                                // A changed folio means the requested one was taken. The entity
                                // takes the new folio, and the save, costing and a first lot pass
                                // all happen inside this block. Setting ajustado then keeps the
                                // main save branch after the try from saving the movement again.
                                if (foliofinal != entidad.Clave) {
                                    ajustado = true;
                                    entidad.Clave = foliofinal;

                                    if (esProcesoKIT == false) {
                                    }
                                    else {
                                        // For kits, the kit detail is generated before the
                                        // movement is saved, both here and in the exception
                                        // handler.
                                        this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false);
                                    }
                                    // Package sales are not saved in this block. They go only
                                    // through ObtenerDetalleMovimientosParaSalidaKit in the else
                                    // branch.
                                    if (esVentaPaquete == false) {

                                        ((IMovimientoInventarioDAO)_DAO).Save(entidad);
                                        // Movements with 1000 or more lines use
                                        // ProcesarArticulosCosteoEspecial instead of
                                        // ProcesarArticulosCosteo. The main save branch makes the
                                        // same choice with a 5000-line threshold.
                                        if (entidad.MovimientosDetalle.Count < 1000) {
                                            this.ProcesarArticulosCosteo(entidad, SlSession, idMovtoCancelar);
                                        }
                                        else {
                                            this.ProcesarArticulosCosteoEspecial(entidad, SlSession, idMovtoCancelar);
                                        }

                                        var conceptosEliminarLotesGenerar = "";
                                        var configuracionMovs = _servicios.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosConceptosParaEntradasdeLotes", transaction);
                                        if (configuracionMovs != null)
                                        {
                                            conceptosEliminarLotesGenerar = configuracionMovs.ToString();
                                        }

                                        if (!string.IsNullOrEmpty(conceptosEliminarLotesGenerar))
                                        {
                                            conceptosEliminarLotesGenerar = conceptosEliminarLotesGenerar + "2,99,1,70";
                                        }
                                        else
                                        {
                                            conceptosEliminarLotesGenerar = "2,99,1,70";
                                        }

                                        // This lot pass on the adjusted-folio path handles the
                                        // lots attached to each line. A lot with an Id is reloaded
                                        // and its counters moved; a lot with Id 0 is created.
                                        // Either way, a lot movement row linking it to the line's
                                        // detail id is saved. Lots with CantidadOriginal of 0 or
                                        // less and a zero CantidadUltimoMovimiento are skipped.
                                        foreach (MovimientoInventarioDetalle movtoDet in entidad.MovimientosDetalle) {
                                            MovimientoInventarioDetalle det = movtoDet;
                                            if (det.ListaLotesdeInventario != null)
                                            {
                                                if (det.ListaLotesdeInventario.Count > 0)
                                                {
                                                    foreach (LotesdeInventario LoteEntradaSalida in det.ListaLotesdeInventario)
                                                    {
                                                        var transferenciadelote = LoteEntradaSalida;

                                                        if (transferenciadelote.CantidadOriginal > 0 || transferenciadelote.CantidadUltimoMovimiento != 0) {
                                                            if (transferenciadelote.Id != 0)
                                                            {

                                                                LotesdeInventario LoteActualizar = _serviciosLote.FindById(transferenciadelote.Id);
                                                                // The concept is loaded for its Clave. Keys 101
                                                                // through 200 are treated as outflows and add to
                                                                // CantidadEnSalidas; every other key adds to
                                                                // CantidadEnEntradas.
                                                                ConceptoEntradaSalida concepto = _serviciosCES.FindById(det.ConceptoEntradaSalida.Id);
                                                                if (transferenciadelote.CantidadUltimoMovimiento != 0) {
                                                                    if (concepto.Clave >= 101 && concepto.Clave <= 200) {
                                                                        LoteActualizar.CantidadEnSalidas = LoteActualizar.CantidadEnSalidas + transferenciadelote.CantidadUltimoMovimiento;
                                                                    }
                                                                    else {
                                                                        LoteActualizar.CantidadEnEntradas = LoteActualizar.CantidadEnEntradas + transferenciadelote.CantidadUltimoMovimiento;
                                                                    }

                                                                    LoteActualizar.CantidadUltimoMovimiento = transferenciadelote.CantidadUltimoMovimiento;
                                                                    // Here the balance is rebuilt from the three
                                                                    // counters, not adjusted in place: original 100,
                                                                    // outflows 30 and inflows 10 give 80. A zero result
                                                                    // marks the lot inactive with status 2. A nonzero
                                                                    // result leaves the stored status as it was.
                                                                    LoteActualizar.Saldo = LoteActualizar.CantidadOriginal - LoteActualizar.CantidadEnSalidas + LoteActualizar.CantidadEnEntradas;
                                                                    LoteActualizar.ConceptoESUltimoMovimiento = det.ConceptoEntradaSalida;
                                                                    LoteActualizar.FechaUltimoMovimiento = det.Fecha;
                                                                    if (LoteActualizar.Saldo == 0) {
                                                                        LoteActualizar.Estatus = new TiposdeEstatusdeLotes() { Id = 2 };
                                                                        LoteActualizar.NombreEstatus = "Inactivo";
                                                                    }
                                                                    
                                                                }

                                                                // The lot is written even when the incoming
                                                                // CantidadUltimoMovimiento is zero. In that case its
                                                                // counters are unchanged, and the movement row below
                                                                // repeats the stored CantidadUltimoMovimiento.
                                                                _serviciosLote.Update(LoteActualizar);

                                                                // mica uses the same 101–200 range: "S" for outflow
                                                                // keys, "E" for all others.
                                                                string mica = "S";
                                                                if (concepto.Clave < 101 || concepto.Clave > 200)
                                                                {
                                                                    mica = "E";
                                                                }

                                                                // The row is built after the movement Save call. It
                                                                // takes det.Id as the detail reference, the lot's
                                                                // resulting balance as Existencia, and the line's
                                                                // account, article, concept and voucher serie and
                                                                // folio.
                                                                LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle()
                                                                {
                                                                    Id = 0,
                                                                    Lote = LoteActualizar,
                                                                    LoteId = LoteActualizar.Id,
                                                                    MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det.Id },
                                                                    Cantidad = LoteActualizar.CantidadUltimoMovimiento,
                                                                    Existencia = LoteActualizar.Saldo,
                                                                    Fecha = LoteActualizar.FechaUltimoMovimiento,
                                                                    IdCuentaInventario = det.CuentaInventario.Id,
                                                                    IdArticulo = det.ArticuloServicio.Id,
                                                                    IdConcepto = det.ConceptoEntradaSalida.Id,
                                                                    ComprobanteSerie = det.ComprobanteSerie,
                                                                    ComprobanteFolio = det.ComprobanteFolio,
                                                                    EsEntradaSalida = mica
                                                                };

                                                                _serviciosLMD.Save(loteMovimiento);

                                                            }
                                                            else
                                                            {
                                                                // A lot with Id 0 is new. It is stamped with the
                                                                // movement's company and branch and the line's
                                                                // account, article and concept. Its last-movement
                                                                // quantity is set to its original quantity before
                                                                // saving. Saldo, status and dates keep whatever the
                                                                // caller put on the object.
                                                                transferenciadelote.Empresa = entidad.Empresa;
                                                                transferenciadelote.Sucursal = entidad.Sucursal;
                                                                transferenciadelote.CuentaInventario = new CuentaInventarioDTO() { Id = det.CuentaInventario.Id };
                                                                transferenciadelote.Articulo = det.ArticuloServicio;
                                                                transferenciadelote.ConceptoES = det.ConceptoEntradaSalida;
                                                                transferenciadelote.ConceptoESUltimoMovimiento = det.ConceptoEntradaSalida;
                                                                transferenciadelote.CantidadUltimoMovimiento = transferenciadelote.CantidadOriginal;

                                                                _serviciosLote.Save(transferenciadelote);

                                                                ConceptoEntradaSalida concepto = _serviciosCES.FindById(det.ConceptoEntradaSalida.Id);
                                                                string mica = "S";
                                                                if (concepto.Clave < 101 || concepto.Clave > 200)
                                                                {
                                                                    mica = "E";
                                                                }

                                                                LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle()
                                                                {
                                                                    Id = 0,
                                                                    Lote = transferenciadelote,
                                                                    LoteId = transferenciadelote.Id,
                                                                    MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det.Id },
                                                                    Cantidad = transferenciadelote.CantidadUltimoMovimiento,
                                                                    Existencia = transferenciadelote.Saldo,
                                                                    Fecha = transferenciadelote.FechaRegistro,
                                                                    IdCuentaInventario = det.CuentaInventario.Id,
                                                                    IdArticulo = det.ArticuloServicio.Id,
                                                                    IdConcepto = det.ConceptoEntradaSalida.Id,
                                                                    ComprobanteSerie = det.ComprobanteSerie,
                                                                    ComprobanteFolio = det.ComprobanteFolio,
                                                                    EsEntradaSalida = mica
                                                                };

                                                                _serviciosLMD.Save(loteMovimiento);

                                                                // Balances are regenerated only when the lot carries
                                                                // a company, branch and identifier and the line
                                                                // carries an account and article.
                                                                // RegenerarSaldosdeLotes receives those ids plus the
                                                                // lot id and the article's Clave.
                                                                if (transferenciadelote != null) {
                                                                    if (transferenciadelote.Empresa != null) {
                                                                        if (transferenciadelote.Sucursal != null) {
                                                                            if (det.CuentaInventario != null) {
                                                                                if (det.ArticuloServicio != null) {
                                                                                    if (transferenciadelote.Identificador != null) {
                                                                                        RegenerarSaldosdeLotes(transferenciadelote.Empresa.Id, transferenciadelote.Sucursal.Id, det.CuentaInventario.Id, det.ArticuloServicio.Id, transferenciadelote.Identificador, transferenciadelote.Id, det.ArticuloServicio.Clave);
                                                                                    }
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false);
                                    }
                                }
                            }
                            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
                            {
                                // ClaveExistenteException carries the folio to use in ClaveNueva
                                // as text. It is parsed into entidad.Clave, and ajustado is set so
                                // the main save branch is skipped. This recovery saves and costs
                                // the movement with the new folio but runs no lot pass.
                                if (!string.IsNullOrEmpty(ex.ClaveNueva.ToString())) {
                                    entidad.Clave = Int32.Parse(ex.ClaveNueva);
                                    ajustado = true;
                                }

                                if (esProcesoKIT == false) {
                                }
                                else {
                                    this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false);
                                }
                                if (esVentaPaquete == false) {
                                    if (entidad.FechaCancelado == null) {

                                        ((IMovimientoInventarioDAO)_DAO).Save(entidad);
                                        if (entidad.MovimientosDetalle.Count < 1000) {
                                            this.ProcesarArticulosCosteo(entidad, SlSession, idMovtoCancelar);
                                        }
                                        else {
                                            this.ProcesarArticulosCosteoEspecial(entidad, SlSession, idMovtoCancelar);
                                        }
                                    }
                                }
                                else {
                                    // For package sales the handler only generates the kit detail,
                                    // matching the try block.
                                    this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false);
                                }
                            }
                            catch(Exception ex) {
                                // ajustado is set before rethrowing. Any other exception is logged
                                // and wrapped in VelleLioException, so callers see one message
                                // type.
                                ajustado = true;
                                // The logger is named after the current request URL, so this
                                // handler needs HttpContext.Current with an active request.
                                ILog log = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                                log.Error(ex);
                                throw new VelleLioException("Error al grabar el Movimiento de Inventarios, no se pudo realizar la operación.  Datos Técnicos:[" + ex.Message + "]");
                            }
                        }

                        // ajustado is still false when the requested folio was kept or the
                        // movement arrived cancelled, and this is the main save branch for both
                        // cases.
                        if (ajustado == false) {

                            // Production reuses traspasoDestino as four ids, not as transfer
                            // destinations. Indexes 0 and 2 are the account and concept for the
                            // abono pass; 1 and 3 are for the cargo pass. The list must be
                            // non-null, and any count other than 4 raises the configuration error.
                            if (esProcesoProduccion == true) {

                                esProcesoKIT = false; esVentaPaquete = false;
                                var Inventarios = traspasoDestino;
                                traspasoDestino = null;
                                if (Inventarios.Count == 4) {

                                    // Every line is first rewritten to the first account and
                                    // concept with CargoAbono "A" and passed to
                                    // ObtenerDetalleMovimientosParaSalidaKit. The second loop
                                    // rewrites the same lines to the second account and concept
                                    // with "C" and calls the kit method again. Both calls set the
                                    // flag that blocks lot additions.
                                    foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle) {
                                        MovimientoInventarioDetalle movInvDetalle = det;
                                        movInvDetalle.CuentaInventario = new CuentaInventario() { Id = Inventarios[0] };
                                        movInvDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = Inventarios[2] };
                                        movInvDetalle.CargoAbono = "A";
                                    }
                                    
                                    bool BloquearAgregardePoslote4 = true;
                                    this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false, false, false, null, null, true, BloquearAgregardePoslote4);
                                    foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle)
                                    {
                                        MovimientoInventarioDetalle movInvDetalle = det;
                                        movInvDetalle.CuentaInventario = new CuentaInventario() { Id = Inventarios[1] };
                                        movInvDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = Inventarios[3] };
                                        movInvDetalle.CargoAbono = "C";
                                    }
                                                                                                          
                                    BloquearAgregardePoslote4 = true;
                                    this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false, false, false, null, null, true, BloquearAgregardePoslote4);
                                    // Production returns here. It skips the audit entry, stock and
                                    // series validation, resguardo handling, kardex regeneration
                                    // and the average-cost section.
                                    return entidad;
                                }
                                else {
                                    throw new VelleLioException("Error al generar el proceso de Apartado de Materias Priemas en el Movimiento de Inventarios, no se pudo realizar la operación.  Revise la configuración del Tipo de Comprobante en Ventas");
                                }
                            }
                            else
                            {
                                
                                // Kits get their detail from
                                // ObtenerDetalleMovimientosParaSalidaKit before the save below, as
                                // on the adjusted-folio path.
                                if (esProcesoKIT == false)
                                {
                                }
                                else
                                {
                                    this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false);
                                }
                                
                                // From here through the supplier kardex, the code runs only for
                                // movements that are not package sales. Package sales take the
                                // final else branch of this block.
                                if (esVentaPaquete == false) {

                                    bool hayManejoPreciosaCostear = false;
                                    // When the branch setting asks to cost without zeros and
                                    // negatives, zero-cost lines get a cost before saving. This
                                    // happens only for movements with fewer than 100 lines. Larger
                                    // movements, and lines that already carry a nonzero cost, are
                                    // saved as they are.
                                    var cambiodepreciocosto = _servicios.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosCostearSinConsiderarCerosyNegativos", transaction);
                                    if (cambiodepreciocosto != null)
                                    {
                                        hayManejoPreciosaCostear = Convert.ToBoolean(cambiodepreciocosto.ToString());
                                    }

                                    if (hayManejoPreciosaCostear)
                                    {                               
                                        if (entidad.MovimientosDetalle.Count < 100) {
                                            foreach (var det in entidad.MovimientosDetalle) {
                                                if (det.CostoUnitarioVenta == 0) {
                                                    // The cost comes from ObtenerCostoFinalNuevo for the
                                                    // line's company, branch, account and article, and
                                                    // is copied to CostoUnitarioCompra. The amount goes
                                                    // to ImporteAbono for "A" lines and to ImporteCargo
                                                    // for any other value. A cost of 12.50 and quantity
                                                    // 4 give 50.00.
                                                    det.CostoUnitarioVenta = _servArticuloCosteo.ObtenerCostoFinalNuevo(entidad.Empresa.Id, entidad.Sucursal.Id, det.CuentaInventario.Id, det.ArticuloServicio.Id, null, true);
                                                    det.CostoUnitarioCompra = det.CostoUnitarioVenta;
                                                    if (det.CargoAbono == "A") {
                                                        det.ImporteAbono = det.CostoUnitarioVenta * det.CantidadVenta;
                                                    }
                                                    else {
                                                        det.ImporteCargo = det.CostoUnitarioVenta * det.CantidadVenta;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    ((IMovimientoInventarioDAO)_DAO).Save(entidad);
                                    // This is the same costing split as on the adjusted-folio
                                    // path, with a 5000-line threshold.
                                    if (entidad.MovimientosDetalle.Count < 5000) {
                                        this.ProcesarArticulosCosteo(entidad, SlSession, idMovtoCancelar);
                                    }
                                    else {
                                        this.ProcesarArticulosCosteoEspecial(entidad, SlSession, idMovtoCancelar);
                                    }

                                    #region SaliodeLotes

                                    // When DiversosInventariosValidaExistenciaEnLotes is true, an
                                    // outflow larger than the lot's balance passes. Otherwise it
                                    // raises the insufficient-lot error in the second pass.
                                    bool validadordeLotes = false;
                                
                                    var vLotes0 = _servicios.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosValidaExistenciaEnLotes", transaction);
                                    if (vLotes0 != null)
                                    {
                                        validadordeLotes = Convert.ToBoolean(vLotes0.ToString());
                                    }

                                    // agregardeposlote4 becomes true when the second pass creates
                                    // a lot for a line whose concept type clave is 40; it later
                                    // decides whether the invoice-lot block runs.
                                    // yaexisteelloteenlaempresa records that the first pass
                                    // matched stored lot movement rows, and it disables the second
                                    // pass.
                                    bool agregardeposlote4 = false;
                                    bool yaexisteelloteenlaempresa = false;
                                    // New, non-cancelling saves run the two forward lot passes. A
                                    // cancelled entity, or a save with idMovtoCancelar, instead
                                    // runs the reversal over the lines of idMovtoCancelar.
                                    if (entidad.FechaCancelado == null && idMovtoCancelar == null)
                                    {
                                        foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle) {
                                            var articuloev = det.ArticuloServicio.Id;
                                            if (det.ListaLotesdeInventario != null) {
                                                int nivel = 0;
                                                DataTable nivelo = new DataTable();
                                                // nivel is the clave of the concept's type (tces),
                                                // not of the concept itself. The first pass looks up
                                                // stored rows only for lots with an Articulo whose
                                                // type clave is below 100.
                                                nivelo = (_servicios.ObtenerDataTable(transaction, "select tces.clave from tblConceptoEntradaSalida ces with(nolock) inner join tblTiposConceptosEntradaSalidaInventario tces with(nolock) on tces.id = ces.idTipoConceptoEntradaSalida where ces.id = " + det.ConceptoEntradaSalida.Id.ToString()));
                                                if (nivelo.Rows.Count > 0) {
                                                    nivel = int.Parse(nivelo.Rows[0][0].ToString());
                                                }

                                                foreach (LotesdeInventario lote in det.ListaLotesdeInventario) {

                                                    var idloteagenerar = lote.Identificador;

                                                    if (lote.Articulo != null && nivel < 100) { // NIVE < 100 significa que es entrada

                                                        // The detail id for the match is taken from the
                                                        // purchase detail first, then the post-production
                                                        // detail, then the sale detail. It stays 0 when none
                                                        // is set.
                                                        long loteAMover = 0;
                                                        if (det.ComprobanteCompraDetalle != null) {
                                                            loteAMover = det.ComprobanteCompraDetalle.Id;
                                                        }
                                                        else if (det.PostProduccionDetalle != null) {
                                                            loteAMover = det.PostProduccionDetalle.Id;
                                                        }
                                                        else if (det.ComprobanteVentaDetalle != null) {
                                                            loteAMover = det.ComprobanteVentaDetalle.Id;
                                                        }
                                                    
                                                        // The lookup finds stored lot movement rows for the
                                                        // same article, identifier, account, concept and
                                                        // voucher serie and folio. Quotes in the identifier
                                                        // and serie are doubled so they stay inside the SQL
                                                        // string literals.
                                                        DataTable getIdsLotesMovimientoDetalle = _servicios.ObtenerDataTable(transaction, string.Format(" select lod.* from tblLotesMovimientosDetalle lod " +
                                                                " inner join tblLotesdeInventario lot on lot.id = lod.idLote " +
                                                                " where lot.idArticulo = {0} and  lot.identificador = '{1}' and lod.idCuentaInventario  = {2} and lod.idConcepto = {3} and lod.comprobanteSerie = '{4}' and lod.comprobanteFolio = {5}  and lot.idSucursal = {6} ", det.ArticuloServicio.Id, (lote.Identificador ?? "").Replace("'", "''"), det.CuentaInventario.Id, det.ConceptoEntradaSalida.Id, (det.ComprobanteSerie ?? "").Replace("'", "''"), det.ComprobanteFolio, loteAMover,lote.Sucursal.Id));

                                                        if (getIdsLotesMovimientoDetalle.Rows.Count > 0) {
                                                            foreach (DataRow dr in getIdsLotesMovimientoDetalle.Rows) {

                                                                LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle();
                                                                LotesdeInventario lte = new LotesdeInventario();
                                                                LotesMovimientosDetalle LMD = new LotesMovimientosDetalle();

                                                                // Only rows whose third column is DBNull are
                                                                // reworked. DBNull.ToString() returns an empty
                                                                // string, so the inner test is then always met.
                                                                if (dr[2] == System.DBNull.Value) {
                                                                    if (string.IsNullOrEmpty(dr[2].ToString())) {

                                                                        bool existeenIstancia = false;
                                                                        // The row id is loaded through the NHibernate
                                                                        // session, and Contains tells whether that instance
                                                                        // is in the session. Any exception from Load or
                                                                        // Contains is treated as not present.
                                                                        long idLoteMovimientoD = long.Parse(dr[0].ToString());
                                                                        try {
                                                                            loteMovimiento = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<LotesMovimientosDetalle>(idLoteMovimientoD);
                                                                            existeenIstancia = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(loteMovimiento);
                                                                        }
                                                                        catch {
                                                                            existeenIstancia = false;
                                                                        }
                                                                        // When the row is in the session it is updated in
                                                                        // place: its quantity and existence become the lot's
                                                                        // CantidadOriginal, and it is relinked to this
                                                                        // line's detail id. The lot row is then updated by
                                                                        // raw SQL. Saldo and the last-movement quantity are
                                                                        // set to CantidadUltimoMovimiento, and the original
                                                                        // quantity to CantidadOriginal.
                                                                        if (existeenIstancia) {

                                                                            LMD = loteMovimiento;
                                                                            LMD.Cantidad = lote.CantidadOriginal;
                                                                            LMD.Existencia = lote.CantidadOriginal;
                                                                            LMD.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det.Id };
                                                                            lte = null;
                                                                            _serviciosLMD.Update(LMD);


                                                                            _servicios.EjecutarAccionTablaPorQuery(transaction, " update tblLotesdeInventario " +
                                                                                " set cantidadOriginal = " + lote.CantidadOriginal + ", cantidadUltimoMovimiento = " + lote.CantidadUltimoMovimiento + " , saldo = " + lote.CantidadUltimoMovimiento + ", " +
                                                                                " identificador = '" + (lote.Identificador ?? "").Replace("'", "''") + "' where id = " + lote.Id + "");
                                                                        }
                                                                        else {
                                                                            // Otherwise a new LotesMovimientosDetalle carrying
                                                                            // the stored id is rebuilt from the select * columns
                                                                            // by position and marked "E". The positions are 0
                                                                            // id, 1 lot, 3 date, 5 quantity, 6 existence, and 8
                                                                            // to 13 for account, article, concept, serie, folio
                                                                            // and comprobante. A column added to or moved in
                                                                            // that table shifts these indexes.
                                                                            LMD = new LotesMovimientosDetalle();
                                                                            LMD.Id = long.Parse(dr[0].ToString());
                                                                            LMD.Lote = new LotesdeInventario() { Id = Int32.Parse(dr[1].ToString()) };
                                                                            LMD.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det.Id };
                                                                            LMD.Fecha = Convert.ToDateTime(dr[3].ToString());
                                                                            LMD.Cantidad = decimal.Parse(dr[5].ToString());
                                                                            LMD.Existencia = decimal.Parse(dr[6].ToString());
                                                                            LMD.EsEntradaSalida = "E";
                                                                            LMD.IdCuentaInventario = Int32.Parse(dr[8].ToString());
                                                                            LMD.IdArticulo = long.Parse(dr[9].ToString());
                                                                            LMD.IdConcepto = Int32.Parse(dr[10].ToString());
                                                                            LMD.ComprobanteSerie = dr[11].ToString();
                                                                            LMD.ComprobanteFolio = long.Parse(dr[12].ToString());
                                                                            LMD.IdComprobante = long.Parse(dr[13].ToString());

                                                                            _serviciosLMD.Update(LMD);
                                                                        }
                                                                    }
                                                                }
                                                                // Every matching stored row sets this flag, whether
                                                                // or not it was reworked. The flag never resets, so
                                                                // later lots of the same movement also see it as
                                                                // true.
                                                                yaexisteelloteenlaempresa = true;
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        // Lots without an Articulo, or with a type clave of
                                                        // 100 or more, land here. A new lot with a type
                                                        // below 100 is created only when an earlier lot
                                                        // already matched stored rows. It starts active with
                                                        // original quantity, balance and last movement all
                                                        // equal to the incoming CantidadUltimoMovimiento,
                                                        // and both dates set to today.
                                                        if (lote.Id == 0 && nivel < 100)
                                                        {
                                                            if (yaexisteelloteenlaempresa)
                                                            {
                                                                LotesdeInventario Lote = new LotesdeInventario();
                                                                Lote.Empresa = entidad.Empresa;
                                                                Lote.Sucursal = entidad.Sucursal;
                                                                Lote.CuentaInventario = new CuentaInventarioDTO() { Id = det.CuentaInventario.Id };
                                                                Lote.Articulo = (det.ArticuloServicio);
                                                                Lote.ConceptoES = det.ConceptoEntradaSalida;
                                                                Lote.ConceptoESUltimoMovimiento = det.ConceptoEntradaSalida;
                                                                Lote.CantidadUltimoMovimiento = lote.CantidadUltimoMovimiento;
                                                                Lote.CantidadOriginal = lote.CantidadUltimoMovimiento;
                                                                Lote.Saldo = lote.CantidadUltimoMovimiento;
                                                                Lote.Identificador = lote.Identificador;
                                                                Lote.FechaCaducidad = lote.FechaCaducidad;
                                                                Lote.Estatus = new TiposdeEstatusdeLotes() { Id = 1 };
                                                                Lote.NombreEstatus = "Activo";
                                                                Lote.FechaRegistro = DateTime.Today;
                                                                Lote.FechaUltimoMovimiento = DateTime.Today;

                                                                _serviciosLote.Save(Lote);


                                                                string barr = "E";
                                                                if (nivel > 100 && nivel < 201)
                                                                {
                                                                    barr = "S";
                                                                }

                                                                LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle()
                                                                {
                                                                    Id = 0,
                                                                    Lote = Lote,
                                                                    LoteId = Lote.Id,
                                                                    MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det.Id },
                                                                    Cantidad = lote.CantidadUltimoMovimiento,
                                                                    Existencia = Lote.Saldo,
                                                                    Fecha = Lote.FechaRegistro,
                                                                    IdCuentaInventario = det.CuentaInventario.Id,
                                                                    IdArticulo = det.ArticuloServicio.Id,
                                                                    IdConcepto = det.ConceptoEntradaSalida.Id,
                                                                    ComprobanteSerie = det.ComprobanteSerie,
                                                                    ComprobanteFolio = det.ComprobanteFolio,
                                                                    EsEntradaSalida = barr
                                                                };

                                                                _serviciosLMD.Save(loteMovimiento);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The second pass runs only when the first found no stored
                                        // lot movement rows. It posts each line's lots against the
                                        // lot counters, creating or updating lots as needed.
                                        if (yaexisteelloteenlaempresa == false)
                                        {
                                            // The list of type keys starts from the branch's
                                            // configured value, and the fixed keys are appended. A
                                            // line whose type is found in this list has even an
                                            // existing lot recreated as a new lot rather than
                                            // updated.
                                            string conceptosEliminarLotesGenerar = "";
                                            var configuracionMovs = _servicios.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosConceptosParaEntradasdeLotes", transaction);
                                            if (configuracionMovs != null)
                                            {
                                                conceptosEliminarLotesGenerar = configuracionMovs.ToString();
                                            }

                                            if (!string.IsNullOrEmpty(conceptosEliminarLotesGenerar))
                                            {
                                                conceptosEliminarLotesGenerar = conceptosEliminarLotesGenerar + "2,99,1,70,40";
                                            }
                                            else
                                            {
                                                conceptosEliminarLotesGenerar = "2,99,1,70,40";
                                            }

                                            foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle) {
                                                MovimientoInventarioDetalle det1 = det;
                                                var articuloev = det1.ArticuloServicio.Id;

                                                int nivelESperfil = 0;
                                                // Both lookups use the same join. nivelESperfil
                                                // reads the type's clave and nivelESperfilclave
                                                // reads the concept's own clave. The ranges below
                                                // test the type clave; the key-40 quantity rule
                                                // tests the concept clave.
                                                DataTable nivelo1 = _servicios.ObtenerDataTable(transaction, "select tces.clave from tblConceptoEntradaSalida ces with(nolock) inner join tblTiposConceptosEntradaSalidaInventario tces with(nolock) on tces.id = ces.idTipoConceptoEntradaSalida where ces.id = " + det1.ConceptoEntradaSalida.Id.ToString());
                                                if (nivelo1.Rows.Count > 0)
                                                {
                                                    nivelESperfil = int.Parse(nivelo1.Rows[0][0].ToString());
                                                }

                                                int nivelESperfilclave = 0;
                                                DataTable nivelo1clave = _servicios.ObtenerDataTable(transaction, "select ces.clave from tblConceptoEntradaSalida ces with(nolock) inner join tblTiposConceptosEntradaSalidaInventario tces with(nolock) on tces.id = ces.idTipoConceptoEntradaSalida where ces.id = " + det1.ConceptoEntradaSalida.Id.ToString());
                                                if (nivelo1clave.Rows.Count > 0)
                                                {
                                                    nivelESperfilclave = int.Parse(nivelo1clave.Rows[0][0].ToString());
                                                }

                                                decimal cantidadALote = 0;
                                                if (det1.ListaLotesdeInventario != null) {
                                                    if (det1.ListaLotesdeInventario.Count > 0) {
                                                        foreach (LotesdeInventario LoteEntradaSalida in det1.ListaLotesdeInventario) {
                                                            var transferenciadelote = LoteEntradaSalida;
                                                            var idloteagenerar = transferenciadelote.Identificador;

                                                            // A lot that has an original quantity but no
                                                            // last-movement quantity takes its original quantity
                                                            // as the amount to move. The exception is types
                                                            // strictly between 100 and 200, which throw and ask
                                                            // the user to reselect the lot with an outflow
                                                            // quantity.
                                                            if (transferenciadelote.CantidadOriginal > 0 || transferenciadelote.CantidadUltimoMovimiento != 0) {
                                                                if (transferenciadelote.CantidadOriginal > 0 && transferenciadelote.CantidadUltimoMovimiento == 0) {

                                                                    if (nivelESperfil > 100 && nivelESperfil < 200){
                                                                        throw new VelleLioException("El Lote  [" + transferenciadelote.Identificador + "] seleccionado  del Articulo [" + transferenciadelote.Articulo.Clave + " - " + transferenciadelote.Articulo.Nombre + "] no tiene Cantidad en Materias Primas,trae cantidad [" + transferenciadelote.CantidadUltimoMovimiento.ToString("##,###,##0.00") + "].  \n\nFavor seleccionar de nuevo El Lote en la Seccion de Materias Primas, para asignarle cantidad en salida. ");
                                                                    }

                                                                    transferenciadelote.CantidadUltimoMovimiento = transferenciadelote.CantidadOriginal;                                                                            
                                                                }

                                                                // When the lot amount differs from the line
                                                                // quantity, a concept whose own clave is 40 forces
                                                                // the lot amount to the line quantity; other
                                                                // concepts keep the lot amount. For example, a line
                                                                // of 6 with a lot amount of 4 moves 6 under concept
                                                                // 40 and 4 otherwise. cantidadALote carries that
                                                                // amount into the type-101 lookup.
                                                                if (transferenciadelote.CantidadUltimoMovimiento != det1.CantidadVenta)
                                                                {
                                                                    if (nivelESperfilclave == 40)
                                                                    {
                                                                        cantidadALote = (det1.CantidadVenta);
                                                                        transferenciadelote.CantidadUltimoMovimiento = det1.CantidadVenta;
                                                                    }
                                                                    else {
                                                                        cantidadALote = transferenciadelote.CantidadUltimoMovimiento;
                                                                    }
                                                                }
                                                                else {
                                                                    cantidadALote = transferenciadelote.CantidadUltimoMovimiento;
                                                                }
                                                                
                                                                // idnivelnuevo is -1 when the decimal text of the
                                                                // type clave does not occur anywhere in the list
                                                                // string. Together with the lot's Id, it chooses
                                                                // between updating an existing lot and creating a
                                                                // new one.
                                                                int idnivelnuevo = conceptosEliminarLotesGenerar.IndexOf(nivelESperfil.ToString());

                                                                // An existing lot whose type is not listed is
                                                                // updated. It is reloaded by id, then overlaid with
                                                                // the positional result of
                                                                // ObtenerLotePorArticuloCuentaIdLote. Indexes 1 to
                                                                // 4, 6, 13 and 20 to 22 fill company, branch,
                                                                // account, article, identifier, original quantity,
                                                                // and the inflow, outflow and balance counters.
                                                                if (transferenciadelote.Id != 0 && idnivelnuevo == -1)
                                                                {
                                                                    LotesdeInventario LoteActualizar = _serviciosLote.FindById(transferenciadelote.Id);

                                                                    var _resul = _serviciosLote.ObtenerLotePorArticuloCuentaIdLote(entidad.Empresa.Id, entidad.Sucursal.Id, det1.CuentaInventario.Id, det1.ArticuloServicio.Id, transferenciadelote.Id);
                                                                    if (_resul != null)
                                                                    {
                                                                        if (_resul.Count > 0)
                                                                        {
                                                                            LoteActualizar.Empresa = (EmpresaDTO)_resul[1];
                                                                            LoteActualizar.Sucursal = (SucursalDTO)_resul[2];
                                                                            LoteActualizar.CuentaInventario = (CuentaInventarioDTO)_resul[3];
                                                                            LoteActualizar.Articulo = (ArticuloDTO)_resul[4];
                                                                            LoteActualizar.Identificador = (string)_resul[6];
                                                                            LoteActualizar.CantidadOriginal = (decimal)_resul[13];
                                                                            LoteActualizar.CantidadEnEntradas = (decimal)_resul[20];
                                                                            LoteActualizar.CantidadEnSalidas = (decimal)_resul[21];
                                                                            LoteActualizar.Saldo = (decimal)_resul[22];
                                                                        }
                                                                    }

                                                                    // If the stored lot sits in another account,
                                                                    // outflows look for the same identifier in the
                                                                    // line's account instead. They pass cantidadALote
                                                                    // for type 101 and 0 for the other outflow types,
                                                                    // and throw when no such lot exists. Inflows keep
                                                                    // the lot, which is moved to the line's account
                                                                    // further down.
                                                                    if (LoteActualizar.CuentaInventario.Id != det1.CuentaInventario.Id)
                                                                    {
                                                                        if (nivelESperfil == 101) {
                                                                            LoteActualizar = _serviciosLote.ObtenerLotePorArticuloCuentaIndentificador(entidad.Empresa.Id, entidad.Sucursal.Id, det1.CuentaInventario.Id, det1.ArticuloServicio.Id, LoteActualizar.Identificador, 0, cantidadALote);
                                                                            if (LoteActualizar.Identificador == null || LoteActualizar.Id == 0) {
                                                                                throw new VelleLioException("Al menos un Lote de los seleccionados en el Articulo [" + det1.ArticuloServicio.Clave + "  : " + LoteActualizar.Articulo.Id + " - " + det1.ArticuloServicio.Nombre + "] no esta registrado para hacer la salida de la cuenta [" + det1.CuentaInventario.Clave.ToString() + "  : " + LoteActualizar.CuentaInventario.Id + "], verificar Lotes en la cuenta.");
                                                                            }
                                                                        }
                                                                        else {
                                                                            if (nivelESperfil > 100 && nivelESperfil < 201) {
                                                                                LoteActualizar = _serviciosLote.ObtenerLotePorArticuloCuentaIndentificador(entidad.Empresa.Id, entidad.Sucursal.Id, det1.CuentaInventario.Id, det1.ArticuloServicio.Id, LoteActualizar.Identificador, 0, 0);
                                                                                if (LoteActualizar.Identificador == null || LoteActualizar.Id == 0) {
                                                                                    throw new VelleLioException("Al menos un Lote de los seleccionados  en el Articulo [" + det1.ArticuloServicio.Clave + "  : " + LoteActualizar.Articulo.Id + " - " + det1.ArticuloServicio.Nombre + "]  no esta registrado para para hacer la salida de la cuenta [" + det1.CuentaInventario.Clave.ToString() + "  : " + LoteActualizar.CuentaInventario.Id + "], verificar Lotes en la cuenta.");
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // For outflow types, a lot whose balance is below a
                                                                    // positive requested amount raises an error unless
                                                                    // the lot validation setting is on. For example, a
                                                                    // balance of 5 against an outflow of 8 throws, while
                                                                    // an outflow of 5 passes.
                                                                    if (nivelESperfil > 100 && nivelESperfil < 201) {
                                                                        if (LoteActualizar.Saldo < transferenciadelote.CantidadUltimoMovimiento && transferenciadelote.CantidadUltimoMovimiento > 0)  {
                                                                            if (validadordeLotes == false) {
                                                                                throw new VelleLioException("El Lote  [" + LoteActualizar.Identificador + "] seleccionado  del Articulo [" + LoteActualizar.Articulo.Clave + "  : " + LoteActualizar.Articulo.Id + " - " + LoteActualizar.Articulo.Nombre + "] no tiene cantidad suficiente para hacer la salida, Existencia actual del Lote [" + LoteActualizar.Saldo.ToString("##,###,##0.00") + "] se requieren [" + LoteActualizar.CantidadUltimoMovimiento.ToString("##,###,##0.00") + "], La Cantidad de Salida de este Lote esta Incorrecta.  \n\nFavor Verificar  y Seleccionar de nuevo los Lotes en la Seccion de Materias Primas, para asignarles su correcta cantidad en salida. ");
                                                                            }
                                                                        }
                                                                    }

                                                                    // A zero amount leaves the counters alone and only
                                                                    // rewrites the lot. Otherwise inflows add to
                                                                    // CantidadEnEntradas and outflows to
                                                                    // CantidadEnSalidas, and the balance is recomputed
                                                                    // from the counters.
                                                                    if (transferenciadelote.CantidadUltimoMovimiento != 0)
                                                                    {
                                                                        if (nivelESperfil < 101 || nivelESperfil > 200)
                                                                        {
                                                                            LoteActualizar.CantidadEnEntradas = LoteActualizar.CantidadEnEntradas + transferenciadelote.CantidadUltimoMovimiento;
                                                                        }
                                                                        else
                                                                        {
                                                                            LoteActualizar.CantidadEnSalidas = LoteActualizar.CantidadEnSalidas + transferenciadelote.CantidadUltimoMovimiento;
                                                                        }

                                                                        LoteActualizar.CantidadUltimoMovimiento = transferenciadelote.CantidadUltimoMovimiento;
                                                                        // An inflow on a lot stored under a different
                                                                        // account restarts the balance at
                                                                        // CantidadEnEntradas, so inflows 12 give a balance
                                                                        // of 12 whatever the original quantity and outflows
                                                                        // were. In every other case the balance is original
                                                                        // minus outflows plus inflows. The lot then moves to
                                                                        // the line's account, and a zero balance marks it
                                                                        // inactive.
                                                                        if (LoteActualizar.CuentaInventario.Id != det1.CuentaInventario.Id && (nivelESperfil < 101 || nivelESperfil > 200)) {
                                                                            LoteActualizar.Saldo = LoteActualizar.CantidadEnEntradas;
                                                                        }
                                                                        else {
                                                                            LoteActualizar.Saldo = LoteActualizar.CantidadOriginal - LoteActualizar.CantidadEnSalidas + LoteActualizar.CantidadEnEntradas;
                                                                        }

                                                                        LoteActualizar.CuentaInventario = new CuentaInventarioDTO() { Id=det1.CuentaInventario.Id };
                                                                        LoteActualizar.ConceptoESUltimoMovimiento = det1.ConceptoEntradaSalida;
                                                                        LoteActualizar.FechaUltimoMovimiento = det1.Fecha;
                                                                        if (LoteActualizar.Saldo == 0) {
                                                                            LoteActualizar.Estatus = new TiposdeEstatusdeLotes() { Id = 2 };
                                                                            LoteActualizar.NombreEstatus = "Inactivo";
                                                                        }
                                                                        
                                                                    }

                                                                    _serviciosLote.Update(LoteActualizar);

                                                                    // barr uses the same type ranges as the counters:
                                                                    // "S" for 101 through 200 and "E" otherwise. The row
                                                                    // for an updated lot is dated with the line's Fecha.
                                                                    string barr = "E";
                                                                    if (nivelESperfil > 100 && nivelESperfil < 201)
                                                                    {
                                                                        barr = "S";
                                                                    }

                                                                    LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle()
                                                                    {
                                                                        Id = 0,
                                                                        Lote = LoteActualizar,
                                                                        LoteId = LoteActualizar.Id,
                                                                        MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det1.Id },
                                                                        Cantidad = LoteActualizar.CantidadUltimoMovimiento,
                                                                        Existencia = LoteActualizar.Saldo,
                                                                        Fecha = det1.Fecha,
                                                                        IdCuentaInventario = det1.CuentaInventario.Id,
                                                                        IdArticulo = det1.ArticuloServicio.Id,
                                                                        IdConcepto = det1.ConceptoEntradaSalida.Id,
                                                                        ComprobanteSerie = det1.ComprobanteSerie,
                                                                        ComprobanteFolio = det1.ComprobanteFolio,
                                                                        EsEntradaSalida = barr
                                                                    };

                                                                    _serviciosLMD.Save(loteMovimiento);


                                                                    if (LoteActualizar != null) {
                                                                        if (LoteActualizar.Empresa != null) {
                                                                            if (LoteActualizar.Sucursal != null) {
                                                                                if (det1.CuentaInventario != null) {
                                                                                    if (det1.ArticuloServicio != null) {
                                                                                        if (LoteActualizar.Identificador != null) {
                                                                                            RegenerarSaldosdeLotes(LoteActualizar.Empresa.Id, LoteActualizar.Sucursal.Id, det1.CuentaInventario.Id, det1.ArticuloServicio.Id, LoteActualizar.Identificador, LoteActualizar.Id, det1.ArticuloServicio.Clave);
                                                                                        }
                                                                                    }
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A listed type on an existing lot builds a
                                                                    // brand-new lot. It copies only the identifier and
                                                                    // expiry from the stored lot, sets original quantity
                                                                    // and balance to the moved amount, starts active,
                                                                    // and has both dates set to now. A lot with Id 0 is
                                                                    // saved as the incoming object itself.
                                                                    LotesdeInventario Lote = new LotesdeInventario();
                                                                    if (transferenciadelote.Id != 0 && idnivelnuevo != -1)
                                                                    {

                                                                        LotesdeInventario LoteActualizar = _serviciosLote.FindById(transferenciadelote.Id);
                                                                        Lote.Id = 0;

                                                                        Lote.CantidadOriginal = transferenciadelote.CantidadUltimoMovimiento;
                                                                        Lote.Identificador = LoteActualizar.Identificador;
                                                                        Lote.FechaCaducidad = LoteActualizar.FechaCaducidad;
                                                                        Lote.FechaRegistro = DateTime.Now;
                                                                        Lote.FechaUltimoMovimiento = DateTime.Now;
                                                                        Lote.Estatus = new TiposdeEstatusdeLotes() { Id = 1 };
                                                                        Lote.NombreEstatus = "Activo";

                                                                        Lote.Saldo = transferenciadelote.CantidadUltimoMovimiento;

                                                                    }
                                                                    else
                                                                    {
                                                                        Lote = transferenciadelote;
                                                                    }
                                                                    // Both kinds of new lot are stamped with the
                                                                    // movement's company and branch and the line's
                                                                    // account, article and concepts before saving.
                                                                    Lote.Empresa = entidad.Empresa;
                                                                    Lote.Sucursal = entidad.Sucursal;
                                                                    Lote.CuentaInventario = new CuentaInventarioDTO() { Id = det1.CuentaInventario.Id };
                                                                    Lote.Articulo = (det1.ArticuloServicio);
                                                                    Lote.ConceptoES = det1.ConceptoEntradaSalida;
                                                                    Lote.ConceptoESUltimoMovimiento = det1.ConceptoEntradaSalida;
                                                                    Lote.CantidadUltimoMovimiento = transferenciadelote.CantidadUltimoMovimiento;
                                                                    
                                                                    // With lot repetition blocked, the save stops if any
                                                                    // stored lot has the same identifier and article and
                                                                    // was moved by a concept whose clave is 1. The query
                                                                    // has no company or branch filter. The message
                                                                    // quotes the serie and folio of the most recently
                                                                    // registered match.
                                                                    if (manejorepeticiondelotes)
                                                                    {
                                                                        DataTable _loteexiste = _servicios.ObtenerDataTable(transaction, string.Format(" select top 1 mid.comprobanteSerie, mid.comprobanteFolio,  ces.clave, ces.nombre,lot.* from tblLotesdeInventario lot " +
                                                                            " inner join tblLotesMovimientosDetalle lod on lod.idLote = lot.id " +
                                                                           " inner join tblMovimientosInventariosDetalle mid on mid.id = lod.idMovimientoInventarioDetalle " +

                                                                           " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  where ces.clave = 1 and lot.identificador = '{0}' and lot.idArticulo = {1}  order by lot.fechaRegistro desc ", (idloteagenerar ?? "").Replace("'", "''"), articuloev));
                                                                        if (_loteexiste.Rows.Count > 0)
                                                                        {
                                                                            string serieexiste = _loteexiste.Rows[0][0].ToString();
                                                                            string documetoexiste = _loteexiste.Rows[0][1].ToString();
                                                                            throw new VelleLioException("El Numero de Lote [ " + idloteagenerar + " ] ya fue ingresado anteriormente con el Documento [ " + serieexiste + documetoexiste + " ] \nFavor de Verificar e Ingresar el numero de Lote correcto, Los numeros de Lote no se pueden repetir en entradas  ");
                                                                        }
                                                                    }

                                                                    _serviciosLote.Save(Lote);


                                                                    // In this branch the movement row for a newly
                                                                    // created lot is marked "E" whatever the concept,
                                                                    // and it is dated with the lot's FechaRegistro.
                                                                    LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle()
                                                                    {
                                                                        Id = 0,
                                                                        Lote = Lote,
                                                                        LoteId = Lote.Id,
                                                                        MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det1.Id },
                                                                        Cantidad = transferenciadelote.CantidadUltimoMovimiento,
                                                                        Existencia = Lote.Saldo,
                                                                        Fecha = Lote.FechaRegistro,
                                                                        IdArticulo = det1.ArticuloServicio.Id,
                                                                        IdCuentaInventario = det1.CuentaInventario.Id,
                                                                        IdConcepto = det1.ConceptoEntradaSalida.Id,
                                                                        ComprobanteSerie = det1.ComprobanteSerie,
                                                                        ComprobanteFolio = det1.ComprobanteFolio,
                                                                        EsEntradaSalida = "E"
                                                                    };                                                                           
                                                                    _serviciosLMD.Save(loteMovimiento);

                                                                    // A lot created on a line whose concept type clave
                                                                    // is 40 sets agregardeposlote4, which is read by the
                                                                    // invoice-lot decision below.
                                                                    if (nivelESperfil == 40) {
                                                                        agregardeposlote4 = true;
                                                                    }

                                                                    if (Lote != null)
                                                                    {
                                                                        if (Lote.Empresa != null)
                                                                        {
                                                                            if (Lote.Sucursal != null)
                                                                            {                                                                                        
                                                                                if (det1.CuentaInventario != null)
                                                                                {
                                                                                    if (det1.ArticuloServicio != null)
                                                                                    {
                                                                                        if (Lote.Identificador != null)
                                                                                        {
                                                                                            RegenerarSaldosdeLotes(Lote.Empresa.Id, Lote.Sucursal.Id, det1.CuentaInventario.Id, det1.ArticuloServicio.Id, Lote.Identificador, Lote.Id, det1.ArticuloServicio.Clave);
                                                                                        }
                                                                                    }
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else {
                                        // This is the reversal: the stored lots of every
                                        // lot-managed article on idMovtoCancelar's lines are moved
                                        // back. The branch reads
                                        // idMovtoCancelar.MovimientosDetalle, so a cancelled
                                        // entity must arrive with the movement being cancelled.
                                        foreach (MovimientoInventarioDetalle det in idMovtoCancelar.MovimientosDetalle) {


                                            MovimientoInventarioDetalle movInv = det;
                                            bool manejolote = false;
                                            DataTable j = new DataTable();
                                            // manejoLotes comes from the article row and is parsed
                                            // with bool.Parse. Rows[0] is read without a count
                                            // check, so the article must exist.
                                            j = _servicios.ObtenerDataTable(transaction, "select manejoLotes from tblArticulos where id = " + movInv.ArticuloServicio.Id);
                                            var aver = j.Rows[0][0].ToString();
                                            if (!string.IsNullOrEmpty(aver)) {
                                                manejolote = bool.Parse(aver);
                                            }
                                            if (manejolote) {
                                                // ObtenerLotesporIdMovimientoInventarioDetalle
                                                // returns the lot movement rows recorded for the
                                                // original detail line. Each row's lot is posted
                                                // with that row's quantity negated.
                                                List<LotesMovimientosDetalle> lotedinventicoe = _serviciosLote.ObtenerLotesporIdMovimientoInventarioDetalle(movInv.Id);
                                                if (lotedinventicoe != null) {
                                                    if (lotedinventicoe.Count > 0) {
                                                        foreach (var lotenuevoinv in lotedinventicoe) {

                                                            LotesdeInventario LoteActualizar = lotenuevoinv.Lote;
                                                            if (LoteActualizar.Id != 0) {

                                                                ConceptoEntradaSalida concepto = _serviciosCES.FindById(movInv.ConceptoEntradaSalida.Id);

                                                                if (lotenuevoinv.Cantidad != 0) {
                                                                    // Concepto 101 - 200
                                                                    //Quiere decir que es un concepto de salida se debe de ir disminuyendo.

                                                                    if (concepto.Clave >= 101 && concepto.Clave <= 200) {
                                                                        // Negating the stored quantity undoes the original
                                                                        // posting in the same counter. An original outflow
                                                                        // of 10 adds -10 to CantidadEnSalidas, so a lot with
                                                                        // original 50, outflows 10 and inflows 0 goes from
                                                                        // 40 back to 50. Unlike the forward passes, a
                                                                        // nonzero balance here sets the lot back to status
                                                                        // 1, active.
                                                                        LoteActualizar.CantidadEnSalidas = LoteActualizar.CantidadEnSalidas + lotenuevoinv.Cantidad * -1;
                                                                    }
                                                                    else {
                                                                        //Si se va aumentnado es por que es de entrada                                            
                                                                        LoteActualizar.CantidadEnEntradas = LoteActualizar.CantidadEnEntradas + lotenuevoinv.Cantidad * -1;
                                                                    }

                                                                    LoteActualizar.CantidadUltimoMovimiento = lotenuevoinv.Cantidad * -1;
                                                                    LoteActualizar.Saldo = LoteActualizar.CantidadOriginal - LoteActualizar.CantidadEnSalidas + LoteActualizar.CantidadEnEntradas;
                                                                    LoteActualizar.ConceptoESUltimoMovimiento = movInv.ConceptoEntradaSalida;
                                                                    LoteActualizar.FechaUltimoMovimiento = movInv.Fecha;
                                                                    if (LoteActualizar.Saldo == 0) {
                                                                        LoteActualizar.Estatus = new TiposdeEstatusdeLotes() { Id = 2 };
                                                                        LoteActualizar.NombreEstatus = "Inactivo";
                                                                    }
                                                                    else {                                                                
                                                                        LoteActualizar.Estatus = new TiposdeEstatusdeLotes() { Id = 1 };
                                                                        LoteActualizar.NombreEstatus = "Activo";                                                            
                                                                    }

                                                                }

                                                                _serviciosLote.Update(LoteActualizar);

                                                                string mica = "S";
                                                                if (concepto.Clave < 101 || concepto.Clave > 200) {
                                                                    mica = "E";
                                                                }



                                                                // The reversal row records the negative quantity and
                                                                // is dated and linked with the original line's
                                                                // values.
                                                                LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle() {
                                                                    Id = 0,
                                                                    Lote = LoteActualizar,
                                                                    LoteId = LoteActualizar.Id,
                                                                    MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = movInv.Id },
                                                                    Cantidad = LoteActualizar.CantidadUltimoMovimiento,
                                                                    Existencia = LoteActualizar.Saldo,
                                                                    Fecha = movInv.Fecha,
                                                                    IdCuentaInventario = movInv.CuentaInventario.Id,
                                                                    IdArticulo = movInv.ArticuloServicio.Id,
                                                                    IdConcepto = movInv.ConceptoEntradaSalida.Id,
                                                                    ComprobanteSerie = movInv.ComprobanteSerie,
                                                                    ComprobanteFolio = movInv.ComprobanteFolio,
                                                                    EsEntradaSalida = mica
                                                                };

                                                                _serviciosLMD.Save(loteMovimiento);

                                                                if (LoteActualizar != null) {
                                                                    if (LoteActualizar.Empresa != null) {
                                                                        if (LoteActualizar.Sucursal != null) {
                                                                            if (movInv.CuentaInventario != null) {
                                                                                if (movInv.ArticuloServicio != null) {
                                                                                    if (LoteActualizar.Identificador != null) {
                                                                                        RegenerarSaldosdeLotes(LoteActualizar.Empresa.Id, LoteActualizar.Sucursal.Id, movInv.CuentaInventario.Id, movInv.ArticuloServicio.Id, LoteActualizar.Identificador, LoteActualizar.Id, movInv.ArticuloServicio.Clave);
                                                                                    }
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    // The invoice-lot block is skipped only when a type-40 lot was
                                    // created and sm.nombreEmpresa equals this fixed literal. In
                                    // every other case it runs.
                                    if ((agregardeposlote4) && (sm.nombreEmpresa == "EMPRESA EJEMPLO")) {
                                        agregardeposlote4 = false;
                                    }
                                    else {

                                        #region movimientos de lotes por factura

                                        // Invoice lots are posted only for forward saves whose
                                        // first line refers to a voucher folio other than 0. Lotes
                                        // and CantidadLotes are shared by all lines of the
                                        // movement, and each line later picks the entries for its
                                        // own article.
                                        if (entidad.MovimientosDetalle.Count > 0) {
                                            if ((idMovtoCancelar == null)) {
                                                if (entidad.MovimientosDetalle[0].ComprobanteAfectaFolio != 0) {

                                                    List<LotesdeInventario> Lotes = new List<LotesdeInventario>();
                                                    List<decimal> CantidadLotes = new List<decimal>();

                                                    foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle) {
                                                        MovimientoInventarioDetalle det2 = det;

                                                        // The sale is located by the line's sale comprobante
                                                        // type when present, otherwise by its purchase
                                                        // comprobante type, otherwise by 0. The affected
                                                        // serie (empty when null) and folio complete the
                                                        // search. Lines whose search returns 0 queue
                                                        // nothing.
                                                        long idVenta = _serviciosVenenta.BuscarIdVentaPorEmpresaSucursal(entidad.Empresa.Id, entidad.Sucursal.Id, det2.TipoComprobanteAfecta == null ? (det2.TipoComprobanteAfectaCompra == null ? 0 : det2.TipoComprobanteAfectaCompra.Id) : (det2.TipoComprobanteAfecta == null ? 0 : det2.TipoComprobanteAfecta.Id), det2.ComprobanteAfectaSerie == null ? "" : det2.ComprobanteAfectaSerie, det2.ComprobanteAfectaFolio, false);

                                                        if(idVenta != 0) {

                                                            DataTable clavecooecr = new DataTable();
                                                            // Each sale detail row lists its lots in the lotes
                                                            // column as comma-separated pairs, each made of a
                                                            // lot id and a quantity separated by a pipe.
                                                            clavecooecr = _servicios.ObtenerDataTable(transaction, "select idDocumentoVentaEmitido, id,idArticulo,cantidad1, lotes from tblDocumentosVentasEmitidosDetalle vd where idDocumentoVentaEmitido = " + idVenta.ToString());

                                                            long lote = 0;
                                                            decimal cantidadlote = 0;

                                                            decimal cantidaddetalle = det2.CantidadVenta;
                                                            string loteconcant = string.Empty;
                                                            int loteint = 0;
                                                            decimal decClv = 0;
                                                            decimal cantlotedetalle = 0;
                                                            if (clavecooecr.Rows.Count > 0) {

                                                                foreach (DataRow dr in clavecooecr.Rows) {

                                                                    lote = long.Parse(dr[2].ToString());
                                                                    cantidadlote = decimal.Parse(dr[3].ToString());
                                                                    // 1|1,3|2,6|1	
                                                                    decimal cantidadlotesveces = cantidadlote;
                                                                    string[] arraycantidades = dr[4].ToString().Split(',');
                                                                    foreach (string cant in arraycantidades) {
                                                                        loteconcant = cant;
                                                                        if (cantidaddetalle <= 0)
                                                                            break;
                                                                        if (!string.IsNullOrEmpty(loteconcant)) {
                                                                            loteint = Int32.Parse(loteconcant.Trim().Split('|')[0]);
                                                                            decClv = decimal.Parse(loteconcant.Trim().Split('|')[1]);
                                                                            if (cantidadlotesveces - decClv < 0) {
                                                                                decClv = cantidadlotesveces;
                                                                            }
                                                                            else {
                                                                                cantidadlotesveces = cantidadlotesveces - decClv;
                                                                            }
                                                                            if (cantidaddetalle < decClv) {
                                                                                decClv = cantidaddetalle;
                                                                                cantlotedetalle = cantlotedetalle + decClv;
                                                                                cantidaddetalle = cantidaddetalle - decClv;
                                                                            }
                                                                            else {
                                                                                cantidaddetalle = cantidaddetalle - decClv;
                                                                                cantlotedetalle = cantlotedetalle + decClv;
                                                                            }
                                                                        }

                                                                        // A lot is fetched by id and queued with its
                                                                        // allocated quantity only when the id is nonzero and
                                                                        // the lot is found.
                                                                        if (loteint != 0) {
                                                                            LotesdeInventario Lote = _serviciosLote.FindById(loteint);
                                                                            if (Lote != null) {
                                                                                Lotes.Add(Lote);
                                                                                CantidadLotes.Add(decClv);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        if (Lotes != null) {
                                                            if (Lotes.Count > 0) {
                                                                foreach (var lotes in Lotes) {
                                                                    LotesdeInventario Lote = lotes;

                                                                    // Only queued lots of the line's own article are
                                                                    // posted for it.
                                                                    if (det2.ArticuloServicio.Id == Lote.Articulo.Id) {

                                                                        if (Lote.Id != 0) {
                                                                            ConceptoEntradaSalida concepto = _serviciosCES.FindById(det2.ConceptoEntradaSalida.Id);


                                                                            // CantidadLotes is indexed by the lot's first
                                                                            // position in Lotes. The check below compares the
                                                                            // line quantity with the sum of all queued
                                                                            // quantities. It throws only when that sum is
                                                                            // positive and smaller than the line quantity.
                                                                            decimal cantidadlotecantidadactual = CantidadLotes[Lotes.IndexOf(Lote)];
                                                                            decimal cantidaddeventa = det2.CantidadVenta;
                                                                            decimal cantidaddeLotes = CantidadLotes.Sum();
                                                                            if (cantidaddeventa > cantidaddeLotes && cantidaddeLotes > 0) {
                                                                                throw new VelleLioException("La cantidad a devolver [ " + cantidaddeventa.ToString() + " ] es mayor que la cantidad Facturada [ " + cantidadlotecantidadactual.ToString() + " ] ");
                                                                            }

                                                                            // The lot's allocated quantity is posted to the
                                                                            // counter chosen by the concept clave, using the
                                                                            // same 101–200 outflow range and the same balance
                                                                            // formula. The status is then set active or inactive
                                                                            // from the resulting balance.
                                                                            if (det2.CantidadVenta != 0) {
                                                                                if (concepto.Clave < 101 || concepto.Clave > 200) {
                                                                                    Lote.CantidadEnEntradas = Lote.CantidadEnEntradas + cantidadlotecantidadactual;
                                                                                }
                                                                                else {
                                                                                    Lote.CantidadEnSalidas = Lote.CantidadEnSalidas + cantidadlotecantidadactual;
                                                                                }

                                                                                Lote.CantidadUltimoMovimiento = cantidadlotecantidadactual;
                                                                                Lote.Saldo = Lote.CantidadOriginal - Lote.CantidadEnSalidas + Lote.CantidadEnEntradas;
                                                                                Lote.ConceptoESUltimoMovimiento = det2.ConceptoEntradaSalida;
                                                                                Lote.FechaUltimoMovimiento = det2.Fecha;
                                                                                if (Lote.Saldo == 0) {
                                                                                    Lote.Estatus = new TiposdeEstatusdeLotes() { Id = 2 };
                                                                                    Lote.NombreEstatus = "Inactivo";
                                                                                }
                                                                                else {                                                                        
                                                                                    Lote.Estatus = new TiposdeEstatusdeLotes() { Id = 1 };
                                                                                    Lote.NombreEstatus = "Activo";
                                                                                }
                                                                            }

                                                                            _serviciosLote.Update(Lote);

                                                                            string mica = "S";
                                                                            if (concepto.Clave < 101 || concepto.Clave > 200) {
                                                                                mica = "E";
                                                                            }

                                                                            LotesMovimientosDetalle loteMovimiento = new LotesMovimientosDetalle() {
                                                                                Id = 0,
                                                                                Lote = Lote,
                                                                                LoteId = Lote.Id,
                                                                                MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = det2.Id },
                                                                                Cantidad = Lote.CantidadUltimoMovimiento,
                                                                                Existencia = Lote.Saldo,
                                                                                Fecha = Lote.FechaUltimoMovimiento,
                                                                                IdCuentaInventario = det2.CuentaInventario.Id,
                                                                                IdArticulo = det2.ArticuloServicio.Id,
                                                                                IdConcepto = det2.ConceptoEntradaSalida.Id,
                                                                                ComprobanteSerie = det2.ComprobanteSerie,
                                                                                ComprobanteFolio = det2.ComprobanteFolio,
                                                                                EsEntradaSalida = mica
                                                                            };

                                                                            _serviciosLMD.Save(loteMovimiento);


                                                                            if (Lote != null) {
                                                                                if (Lote.Empresa != null) {
                                                                                    if (Lote.Sucursal != null) {
                                                                                        if (det2.CuentaInventario != null) {
                                                                                            if (det2.ArticuloServicio != null) {
                                                                                                if (Lote.Identificador != null) {
                                                                                                    RegenerarSaldosdeLotes(Lote.Empresa.Id, Lote.Sucursal.Id, det2.CuentaInventario.Id, det2.ArticuloServicio.Id, Lote.Identificador, Lote.Id, det2.ArticuloServicio.Clave);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        #endregion
                                    }

                                    // The supplier kardex setting is read with no company filter.
                                    // When it is on, each line is posted to the supplier kardex by
                                    // its concept clave: keys up to 100 and key 201 as inflows,
                                    // keys 101 through 200 as outflows.
                                    bool BloquearAgregardePoslote4 = false;
                                    var manejaKadexP = _servicios.ExecuteScalar(transaction, "select top 1 valor from tblconfiguracionglobal where campo = 'DiversosInventariosUtilizarKardexdeProveedor'");
                                    if (manejaKadexP != null)
                                    {
                                        BloquearAgregardePoslote4 = Convert.ToBoolean(manejaKadexP.ToString());
                                    }


                                    if (BloquearAgregardePoslote4 == true)
                                    {
                                        foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle)
                                        {
                                            // The ObtenerFieldArticuloCosteo result is unboxed
                                            // with (int), so the clave column must come back as an
                                            // int value.
                                            var concepto = (int)_servicios.ObtenerFieldArticuloCosteo(transaction, "Select clave from tblConceptoEntradaSalida where id = " + det.ConceptoEntradaSalida.Id);
                                            var idproveedor = 0;

                                            // The supplier is taken from the purchase detail when
                                            // there is one, otherwise from the line's Proveedor.
                                            // It stays 0 when neither is set, and the kardex entry
                                            // then has no supplier.
                                            if (concepto <= 100 || concepto == 201)
                                            {
                                                if (det.ComprobanteCompraDetalle != null) {
                                                     idproveedor = ObtenerIdProveedorPorIdDcouemntoCompraDetalle(det.ComprobanteCompraDetalle.Id);
                                                }
                                                else
                                                {
                                                    if (det.Proveedor != null) {
                                                        idproveedor = det.Proveedor.Id;
                                                    }
                                                }

                                                // The existence read here is the base for the new
                                                // entry. The entry records the line quantity as
                                                // inflow and the resulting existence, so 7 on hand
                                                // plus 5 received gives 12.
                                                var existencagetodos = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(entidad.Empresa.Id, entidad.Sucursal.Id, det.CuentaInventario.Id, idproveedor, det.ArticuloServicio.Id, 3);

                                                KardexProveedor KardexProveedor = new KardexProveedor();
                                                KardexProveedor.Empresa = new EmpresaDTO() { Id = entidad.Empresa.Id };
                                                KardexProveedor.Sucursal = new SucursalDTO() { Id = entidad.Sucursal.Id };
                                                KardexProveedor.CuentaInventario = new CuentaInventario() { Id = det.CuentaInventario.Id };
                                                KardexProveedor.Proveedor = idproveedor == 0 ? null : new ProveedorDTO() { Id = idproveedor };
                                                KardexProveedor.Fecha = det.Fecha;
                                                KardexProveedor.FechaCancelado = det.FechaCancelado;
                                                KardexProveedor.MovimientoInventarioDetalle = det;
                                                KardexProveedor.ArticuloServicio = det.ArticuloServicio;
                                                KardexProveedor.CantidadEntrada = det.CantidadVenta;
                                                KardexProveedor.CantidadSalida = 0;
                                                KardexProveedor.Existencia = existencagetodos + det.CantidadVenta;

                                                _servKardexProveedor.Save(KardexProveedor);

                                                // After the entry is saved,
                                                // GenerarPagodeSalidasEnRojoSinProveedor receives
                                                // that entry with the same company, branch, account,
                                                // supplier and article.
                                                GenerarPagodeSalidasEnRojoSinProveedor(KardexProveedor, KardexProveedor.Empresa.Id, KardexProveedor.Sucursal.Id, KardexProveedor.CuentaInventario.Id, idproveedor, KardexProveedor.ArticuloServicio.Id, 3);
                                            }
                                            else if (concepto >= 101 && concepto <= 200) 
                                            {

                                                if (det.Proveedor != null)
                                                {
                                                    idproveedor = det.Proveedor.Id;
                                                }

                                                // Outflows are handed, line and all, to
                                                // GenerarSalidasdeExistenciaPorProveedorArticulo,
                                                // with the line's supplier or 0.
                                                GenerarSalidasdeExistenciaPorProveedorArticulo(det, entidad.Empresa.Id, entidad.Sucursal.Id, det.CuentaInventario.Id, idproveedor, det.ArticuloServicio.Id, 3);
                                            }

                                        }
                                    }
                                }
                                else {
                                    // Package sales are only routed through
                                    // ObtenerDetalleMovimientosParaSalidaKit with the transfer
                                    // arguments. A package-sale transfer returns at once, without
                                    // an audit entry or any later step.
                                    this.ObtenerDetalleMovimientosParaSalidaKit(entidad, false, esVentaPaquete, esTraspaso, traspasoDestino, idsComprobanteVentaDetalle);
                                    if (esTraspaso == true) {
                                        return entidad;
                                    }
                                }
                            }
                        }
                    }
                    
                    // The Alta audit entry is written for every new movement that reaches this
                    // point, including recognised duplicates, adjusted-folio saves and movements
                    // that arrived cancelled.
                    string notaBitacora = string.Empty;                

                    string nombreEmpresa = "Empresa no Registrada";
                    string nombreSurcursal = "Sucursal no Registrada";
                    int empresaClave = 0;
                    int sucursalClave = 0;

                    if (entidad.Empresa.Id > 0)
                    {
                        empresaClave = _servEmp.FindById(entidad.Empresa.Id).Clave;
                        nombreEmpresa = _servEmp.FindById(entidad.Empresa.Id).Nombre;
                    }

                    if (entidad.Sucursal.Id > 0)
                    {
                        sucursalClave = _servSuc.FindById(entidad.Sucursal.Id).Clave;
                        nombreSurcursal = _servSuc.FindById(entidad.Sucursal.Id).Nombre;
                    }             

                    if (entidad != null)
                    {
                        var AuxMovDtllNumRen = entidad.MovimientosDetalle.Count;

                        string texto = string.Empty;

                        string claveTipoPoliza = _serviciosTipoPoliza.FindById(entidad.TipoPoliza.Id).Clave;
                        // Unlike the update entry, this text also gives the number of detail lines
                        // in the movement.
                        texto = "Se guardo el Movimiento de Inventario,Tipo Poliza: " + claveTipoPoliza + ", Folio :" + entidad.Clave + " con fecha :" + entidad.Fecha.ToString("dd/MMM/yyyy").ToUpper() + ", Número de Renglones : "+AuxMovDtllNumRen;

                        VelleLio.Infraestructure.Core.Bitacora itemBitacora = new VelleLio.Infraestructure.Core.Bitacora()
                        {
                            Catalogo = "MovimientoInventario",
                            Fecha = DateTime.Now,
                            Descripcion = texto,
                            IdEmpresa = entidad.Empresa.Id,
                            NombreEmpresa = nombreEmpresa,
                            IdSucursal = entidad.Sucursal.Id,
                            NombreSucursal = nombreSurcursal,
                            IdUsuario = int.Parse(sm.idUsuario.ToString()),
                            NombreUsuario = sm.nombreUsuario.ToString(),
                            TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta
                        };

                        _serviciosBitacora.GrabarBitacora(itemBitacora, sm.cadenaConexion.ToString(), true);
                    }
                }                       

                // The transfer block sits after both branches, so it also runs for updates and
                // recognised duplicates when esTraspaso is set. When the branch allows transfers
                // without existence, the per-line existence check is skipped.
                var traspasosAlmismoTiempo = false;
                var traspasosAlmismoTiempoSinExistenciaNegativa = _servicios.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosVentasPermitirTraspasoSinExistencia", transaction);
                if (traspasosAlmismoTiempoSinExistenciaNegativa != null)
                {
                    traspasosAlmismoTiempo = Convert.ToBoolean(traspasosAlmismoTiempoSinExistenciaNegativa.ToString());
                }

                if (esTraspaso) {
                    if (traspasosAlmismoTiempo == false)
                    {
                        IServiciosArticuloCosteo validarExistencia = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
                        foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle)
                        {
                            MovimientoInventarioDetalle movInv = det;
                            // Existence is read after the movement has been written. A negative
                            // value on any line throws, unless the save is the reception of a
                            // transfer in transit.
                            decimal existencia = validarExistencia.ObtenerExistenciaArticulo(entidad.Empresa.Id, entidad.Sucursal.Id, movInv.CuentaInventario.Id, movInv.ArticuloServicio.Id, null, false, "", "");
                            if (!esRecepciondeTraspasosenTransito)
                            {
                                if (existencia < 0)
                                {
                                    throw new VelleLioException("No hay existencia suficiente para hacer la Salida por Traspaso de los Articulos Marcados en Rojo en la Captura");
                                }
                            }
                        }                        
                    }
                    
                    var cuentaconsigna = false;
                    // cuentaconsigna is the negation of the seHizoEntradaMercanciaTraspaso flag on
                    // the sale document behind the first line's sale detail, so that detail must
                    // be set for outgoing transfers. Receptions leave it false.
                    if (!esRecepciondeTraspasosenTransito) {
                        if (entidad.MovimientosDetalle.Count > 0) {
                            long ventaID =  entidad.MovimientosDetalle[0].ComprobanteVentaDetalle.Id;
                            
                            string vercssscdena = " SELECT TVE.id,TVE.folio, TCV.idCuentaInventario, TCV.idConceptoInventario, TCV.idContracuentaInventario,TCV.idConceptoContracuentaInventario,TVE.seHizoEntradaMercanciaTraspaso, TCV.id,TCV.clave FROM tblDocumentosVentasEmitidos TVE INNER JOIN tblTiposComprobantesVentas TCV ON TCV.id = TVE.idDocumentoVenta INNER JOIN tblDocumentosVentasEmitidosDetalle TCVD ON TCVD.idDocumentoVentaEmitido = TVE.ID where TCVD.id = " + ventaID.ToString();
                            DataTable carringonone = (_servicios.ObtenerDataTable(transaction, vercssscdena));
                            if (carringonone.Rows.Count > 0) {
                                DataRow dr; dr = carringonone.Rows[0];
                                cuentaconsigna = !Convert.ToBoolean(dr[6]);
                            }
                        }
                    }
                    // The other side of the transfer is generated by
                    // ObtenerDetalledeMovimientodesdeArticuloCosteo, using the destination list
                    // and sale detail ids passed in by the caller.
                    this.ObtenerDetalledeMovimientodesdeArticuloCosteo(entidad, traspasoDestino, idsComprobanteVentaDetalle, false, cuentaconsigna, false, false, esRecepciondeTraspasosenTransito, 23);
                }

                var bloqueoraizcodart = false;

                // When the per-branch article code setting is on and the first line's concept type
                // clave is 70, three SQL updates remap article ids by clave to the article of the
                // movement's company and branch.
                var configuindivars = _servicios.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosBuscarCodigoArticuloPorSucursal", transaction);
                if (configuindivars != null)
                {
                    bloqueoraizcodart = Convert.ToBoolean(configuindivars.ToString());
                }


                #region validacion de existencias
             
                if (esTraspaso == false)
                {
                    if (bloqueoraizcodart == true)
                    {
                        if (entidad.MovimientosDetalle.Count > 0)
                        {
                            var movimientoid = entidad.MovimientosDetalle[0].ConceptoEntradaSalida.Id;

                            int concepto = 0;
                            DataTable clacooecr = new DataTable();
                            clacooecr = (_servicios.ObtenerDataTable(transaction, "select tces.clave from tblConceptoEntradaSalida ces inner join tblTiposConceptosEntradaSalidaInventario tces on tces.id = ces.idTipoConceptoEntradaSalida where ces.id = " + movimientoid.ToString()));
                            if (clacooecr.Rows.Count > 0)
                            {
                                concepto = int.Parse(clacooecr.Rows[0][0].ToString());
                            }
                            if (concepto == 70)
                            {
                                StringBuilder mostrarq = new StringBuilder();

                                // Order matters. The detail lines are remapped first, keeping the
                                // old id when the branch has no article with that clave. The
                                // costing and lot updates then read the new article id back
                                // through the detail line. All three statements go to the database
                                // in one batch.
                                mostrarq.Append(" update mid  set idArticuloServicio = ISNULL((select top 1 id from tblArticulos arti WITH(NOLOCK) where arti.clave = art.clave and arti.idEmpresa = mii.idEmpresa and arti.idSucursal = mii.idSucursal), mid.idArticuloServicio) " +
                                    " from tblMovimientosInventariosDetalle mid  WITH(NOLOCK) " +
                                    "   inner join tblMovimientosInventarios mii WITH(NOLOCK) on mii.id = mid.idMovimiento " +
                                    "   inner join tblArticulos art WITH(NOLOCK) on art.id = mid.idArticuloServicio " +
                                    "     where mii.id =  " + entidad.Id + " ");
                                mostrarq.Append(" update ac  set idArticuloServicio = art.id from tblMovimientosInventarios mii   WITH(NOLOCK) " +
                                " inner join tblMovimientosInventariosDetalle mid  WITH(NOLOCK)  on mid.idMovimiento = mii.id " +
                                " inner join tblArticuloCosteo ac  WITH(NOLOCK)  on ac.idMovimientoInventarioDetalle=  mid.id   " +
                                " inner join tblArticulos art WITH(NOLOCK) on art.id = mid.idArticuloServicio    " +
                                " where mii.id = " + entidad.Id + " ");
                                mostrarq.Append(" update lot  set idArticulo = art.id  from tblMovimientosInventarios   mii WITH(NOLOCK)   " +
                                " inner join tblMovimientosInventariosDetalle mid  WITH(NOLOCK) on mii.id =  mid.idMovimiento    " +
                                " inner join tblArticulos art WITH(NOLOCK) on art.id = mid.idArticuloServicio    " +
                                " inner join tblLotesMovimientosDetalle lod  WITH(NOLOCK) on lod.idMovimientoInventarioDetalle = mid.id " +
                                " inner join tblLotesdeInventario lot  WITH(NOLOCK)   on lot.id = lod.idLote " +
                                "  where mii.id =   " + entidad.Id + " ");
                                _servicios.EjecutarAccionTablaPorQuery(transaction, mostrarq.ToString());
                            }
                        }
                    }

                    IServiciosArticuloServicio _servArtSv = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                    IServiciosConceptoEntradaSalida _serviciesConceptoEntraSalida = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
                    IServiciosArticuloCosteo _servArtCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");

                    // Stock is validated per line for non-transfers. Here nivelESperfil is the
                    // concept's own clave, not the type clave used in the lot passes, and the
                    // ExecuteScalar result is unboxed with (int).
                    foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle) {
                        MovimientoInventarioDetalle movInv = det;
                        int nivelESperfil = 0;
                        nivelESperfil = (int)_servicios.ExecuteScalar(transaction, "select clave from tblConceptoEntradaSalida with(nolock) where id = " + movInv.ConceptoEntradaSalida.Id + "");

                        DataTable _resltado = _servicios.ObtenerDataTable(transaction, "select salidasSinExistencia, clave, nombre from tblarticulos with(nolock) where id = " + movInv.ArticuloServicio.Id + "");
                        bool excepcion = false;
                        // salidasSinExistencia marks an article allowed to go negative, and NULL
                        // counts as not allowed. Rows[0] is read unchecked, so the article row
                        // must exist.
                        if (_resltado.Rows[0][0] != System.DBNull.Value)
                        {
                            excepcion = (bool)_resltado.Rows[0][0];
                        }


                        bool articulodelasventassinexsitencia = false;
                        // The branch setting is read once per line. When it is on, every outflow
                        // line is checked regardless of the article's own exception; otherwise
                        // only articles without that exception are checked.
                        var articulopuedeVendersinexisycncurso = _servicios.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosVentasNoPermitirVenderSinExistencia", transaction);
                        if (articulopuedeVendersinexisycncurso != null)
                        {
                            articulodelasventassinexsitencia = Convert.ToBoolean(articulopuedeVendersinexisycncurso.ToString());
                        }

                        if (articulodelasventassinexsitencia)
                        {                     
                            if (nivelESperfil > 100 && nivelESperfil < 201) {

                                decimal existencia = 0;
                                // In global physical-inventory mode, existence is measured with
                                // the day after the movement date, as yyyyMMdd. Otherwise an empty
                                // date argument is passed.
                                if (esAplicacionGlobalInventarioFisico) {
                                    existencia = _servArtCosteo.ObtenerExistenciaArticulo(entidad.Empresa.Id, entidad.Sucursal.Id, movInv.CuentaInventario.Id, movInv.ArticuloServicio.Id, null, false, "", entidad.Fecha.AddDays(1).ToString("yyyyMMdd"));
                                }
                                else {
                                    existencia = _servArtCosteo.ObtenerExistenciaArticulo(entidad.Empresa.Id, entidad.Sucursal.Id, movInv.CuentaInventario.Id, movInv.ArticuloServicio.Id, null, false, "", "");
                                }

                                // A negative existence is an error only for forward saves;
                                // cancellations and saves with idMovtoCancelar pass. By this point
                                // the movement and its lot rows have already been written, so the
                                // exception leaves undoing them to whatever owns the transaction.
                                if (existencia < 0) {
                                    if (entidad.FechaCancelado == null && idMovtoCancelar == null) {
                                        throw new VelleLioException("No hay existencia suficiente para hacer la Salida del Articulo [" + _resltado.Rows[0][1].ToString() + "  :  " + _resltado.Rows[0][2].ToString() + "]  CuiID :" + movInv.CuentaInventario.Id + "");
                                    }                                    
                                }
                            }
                        }
                        else {
                            if (excepcion == false && (nivelESperfil > 100 && nivelESperfil < 201)) {

                                decimal existencia = 0;
                                if (esAplicacionGlobalInventarioFisico) {
                                    existencia = _servArtCosteo.ObtenerExistenciaArticulo(entidad.Empresa.Id, entidad.Sucursal.Id, movInv.CuentaInventario.Id, movInv.ArticuloServicio.Id, null, false, "", entidad.Fecha.AddDays(1).ToString("yyyyMMdd"));
                                }
                                else {
                                    existencia = _servArtCosteo.ObtenerExistenciaArticulo(entidad.Empresa.Id, entidad.Sucursal.Id, movInv.CuentaInventario.Id, movInv.ArticuloServicio.Id, null, false, "", "");
                                }

                                if (existencia < 0) {
                                    if (entidad.FechaCancelado == null && idMovtoCancelar == null) {
                                        throw new VelleLioException("No hay existencia suficiente para hacer la Salida del Articulo [" + _resltado.Rows[0][1].ToString() + "  :  " + _resltado.Rows[0][2].ToString() + "]");
                                    }                                    
                                }
                            }

                        }
                    }
                }

                #endregion

                #region Validacion de Articulos Identificados

                IServiciosArticuloServicio _servArt = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                IServiciosConceptoEntradaSalida _serviciosConceptoEntraSalida = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
                IServiciosArticuloCosteo _servArtCosteoSeries = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
                IServiciosCuentaInventario _servCuenta = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

                // Series validation keeps state across lines. idArticuloIgual is the last
                // series-managed article with a non-null series list, and serie is the size of the
                // last non-empty list. articuloManejaSerie, once set, stays set for the rest of
                // the movement.
                long idArticuloIgual = 0;
                bool articuloManejaSerie = false;
                decimal EXISTENCIA = 0;
                int serie = 0;
                foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle)
                {
                    MovimientoInventarioDetalle movInv = det;

                    DataTable _resltado = _servicios.ObtenerDataTable(transaction, string.Concat("select manejoSerie, clave, nombre from tblarticulos with(nolock) where id = ", movInv.ArticuloServicio.Id));
                    // The manejoSerie column is unboxed with (bool), so a NULL there raises
                    // InvalidCastException.
                    if ((bool)_resltado.Rows[0][0])
                    {
                        bool pasar = false;

                        if (movInv.ListaArticulosIdentificados != null) {
                            if (movInv.ListaArticulosIdentificados.Count != 0) {
                                serie = movInv.ListaArticulosIdentificados.Count;
                            }
                        }
                        // For every line, the costing type is read from the first line's account,
                        // not the current line's.
                        enumTipoCosteoArticulo costeo = _servCuenta.ObtenerCosteoCuentaInventario(entidad.MovimientosDetalle[0].CuentaInventario.Id);
                        if (costeo == enumTipoCosteoArticulo.Acumulativo) {
                            pasar = true;
                        }

                        // An empty series list is tolerated for a line that repeats the previous
                        // series article in an acumulativo account with a quantity below that
                        // earlier line's series count. For example, a line of article A with 3
                        // series followed by a line of A with quantity 2 passes. Any other
                        // series-managed line without series throws for forward saves.
                        if (pasar && idArticuloIgual != 0 && idArticuloIgual == movInv.ArticuloServicio.Id && movInv.CantidadVenta < serie) {
                            articuloManejaSerie = true;
                        }

                        if (movInv.ListaArticulosIdentificados != null) {
                            if (movInv.ListaArticulosIdentificados.Count == 0) {
                                if (articuloManejaSerie == false) {
                                    if (entidad.FechaCancelado == null && idMovtoCancelar == null) {
                                        throw new VelleLioException("El Articulo maneja Series y no se indico ninguna, favor de verificar, Articulo [" + _resltado.Rows[0][1].ToString() + "  :  " + _resltado.Rows[0][2].ToString() + "]");
                                    }
                                }
                            }
                            idArticuloIgual = movInv.ArticuloServicio.Id;
                        }
                        else {
                            if (articuloManejaSerie == false) {
                                if (entidad.FechaCancelado == null && idMovtoCancelar == null) {
                                    throw new VelleLioException("El Articulo maneja Series y no se indico ninguna, favor de verificar, Articulo [" + _resltado.Rows[0][1].ToString() + "  :  " + _resltado.Rows[0][2].ToString() + "]");
                                }
                            }
                        }                                                
                    }
                }
                #endregion


                #region GeneraIndicacionesDespuesdeInventarios

                if (esRemisionVirtual)
                {
                    // The entity is evicted from the NHibernate session before each derived
                    // movement is generated. After that, the session no longer tracks changes on
                    // this instance.
                    NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Evict(entidad);
                    this.GenerarEntradaResguardoVirtual(entidad, traspasoDestino, idsComprobanteVentaDetalle, false, false,true);
                }

                if (esRemisionResguardo)
                {
                    NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Evict(entidad);                    
                    this.GenerardobleSalidadelResguardo(entidad, traspasoDestino, idsComprobanteVentaDetalle, false, false,true);
                }

                #endregion


                #region GenerarRegenerarKardex
                // Both dates become yyyyMMdd numbers, so a plain numeric comparison orders
                // calendar days and ignores the time of day.
                string fechaEntidad = entidad.Fecha.Year.ToString().PadLeft(4, '0') + entidad.Fecha.Month.ToString().PadLeft(2, '0') + entidad.Fecha.Day.ToString().PadLeft(2, '0');
                string fechaNow = DateTime.Now.Year.ToString().PadLeft(4, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');

                long fechaf = long.Parse(fechaEntidad), fechaa = long.Parse(fechaNow);
                // A non-cancelled movement dated before today is offered to automatic kardex
                // regeneration. A cancelled one qualifies when its cancellation date is before
                // today. Non-cancelled movements dated today or later do not regenerate here.
                if ((fechaf < fechaa) && (entidad.FechaCancelado == null) && (entidad.MovimientosDetalle.Count > 0)) {
                    if (entidad.MovimientosDetalle.Count > 0) {
                        if ((this.VerificaRegenerarAutomatico(entidad))) {
                            this.RegeneracionAutomaticadeKardex(entidad, true);
                        }
                    }
                }
                else {
                    if (entidad.FechaCancelado != null) {
                        string fechaCancelado = entidad.FechaCancelado.Value.Year.ToString().PadLeft(4, '0') + entidad.FechaCancelado.Value.Month.ToString().PadLeft(2, '0') + entidad.FechaCancelado.Value.Day.ToString().PadLeft(2, '0');
                        if (long.Parse(fechaCancelado) < fechaa) {
                            if (entidad.MovimientosDetalle.Count > 0) {
                                if ((this.VerificaRegenerarAutomatico(entidad))) {
                                    this.RegeneracionAutomaticadeKardex(entidad, true);
                                }
                            }
                        }
                    }
                }
                #endregion
            }

            #region CostoPromedioGlobal
            // This section runs for any save that reaches the end, updates included. Its flag
            // comes from the branch configuration, not from the caller.
            if (aplicarCostoPromedioGlobalPorCompra == true)
            {
                foreach (MovimientoInventarioDetalle det in entidad.MovimientosDetalle)
                {
                    var clavecc = _servCES.FindById(det.ConceptoEntradaSalida.Id).Clave;
                    var tipoconcepto = _servCES.FindById(det.ConceptoEntradaSalida.Id).TipoConcepto.Clave;

                    // Only lines whose concept clave or concept type clave is 1 are looked up.
                    if (clavecc == 1 || tipoconcepto == 1)
                    {
                        var claveart = _servArticulo.FindById(det.ArticuloServicio.Id).Clave;
                        var categoria = _servCategoria.FindById(_servArticulo.FindById(det.ArticuloServicio.Id).Categoria.Id).Clave;
                        // The article's clave and its category's clave select the articles. The
                        // period starts and ends on the movement date in yyyy-MM-dd form. The
                        // movement's company is passed, but no branch.
                        List<ArticuloPromedioGlobalporEmpresa> listado = _servArticuloCosteo.ObtenerListadeArticulosConCostoProemdioGlobal(entidad.Empresa.Id, "", det.CuentaInventario.Id, claveart, categoria.ToString(), entidad.Fecha.ToString("yyyy-MM-dd"), entidad.Fecha.ToString("yyyy-MM-dd"), true, false);
                    }
                }
            }
            #endregion
            // The caller gets the same instance back. Its Clave is updated when the folio was
            // reassigned, and its costs are filled in when zero-cost lines were costed.
            return entidad;
        }

    }
}
