/*
 * Turns comma-separated text lines into inventory movement detail objects, and builds an SQL
 * summary of costed inventory movements grouped by company and entry/exit concept. The parsing
 * method splits the text into lines and looks up the article, inventory account, concept and
 * optional origin, destination and activity through services taken from the Spring context. It
 * then sets cost, quantity and the charge or credit side from the concept's key range, and can
 * attach a list of lots. The report method builds a filtered query, runs it through the database
 * service in the current transaction and maps each row by column position. In both methods a
 * concept key below 101 or equal to 201 counts as an entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Data;
using Spring.Transaction.Interceptor;
using Spring.Transaction;
using log4net;
using System.ServiceModel.Security;
using System.Data.SqlClient;
using NHibernate.Criterion;
using NHibernate;
using SuperADMINISTRADOR.Core;
using System.Data.SqlTypes;
using NHibernate.Impl;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using Spring.Context.Support;
using Spring.Stereotype;
using VelleLio.CFD;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {

        /*Metodo que arma los movimientos detalles a partir de un la información de un archivo o SP: armarDetalleDeMovimientosInventarioDesdeArchivo */

        public List<Core.MovimientoInventarioDetalle> ArmarDetalleDeMovimientosInventarioDesdeArchivo(string detalle, Int32 idEmpresa, Int32 idSucursal, string fechaCaptura)
        {

            /*los tipos de objetos a retornar seran*/
            /*Lista de movsInventariosDetalle*/
            List<MovimientoInventarioDetalle> _lmid = new List<MovimientoInventarioDetalle>();
            // Holds placeholder details for articles that could not be resolved; they are appended
            // after the valid details just before returning.
            List<MovimientoInventarioDetalle> _lmidErrores = new List<MovimientoInventarioDetalle>();

            // Services are resolved by object name from the Spring context on every call. The
            // direct casts throw InvalidCastException if a named object does not implement the
            // expected interface, while the sucursal lookup uses "as" and yields null instead.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servicioSucursal = ctx.GetObject("ServiciosSucursal") as IServiciosSucursal;
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IServiciosBaseDatos servicioBaseDatos = ((IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos"));
            IServiciosArticuloServicio servicioArticulo = ((IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio"));
            IServiciosArticuloCosteo servicioArticuloCosteo = ((IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo"));
            IServiciosCuentaInventario servicioCuentaInventario = ((IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario"));
            IServiciosConceptoEntradaSalida servicioConceptoEntradaSalida = ((IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida"));
            IServiciosOrigenDestino servicioOrigenDestino = ((IServiciosOrigenDestino)ctx.GetObject("ServiciosOrigenDestino"));
            IServiciosActividadesPorMovimiento ServiciosActividadesPorMovimiento = ((IServiciosActividadesPorMovimiento)ctx.GetObject("ServiciosActividadesPorMovimiento"));

            // The branch is loaded only to learn which company and branch supply its catalogs; suc
            // is dereferenced right away, so a null result fails here.
            Sucursal suc = servicioSucursal.ObtenerSucursalCatalogos(idSucursal);

            Int32 idEmpresaCatalogo = idEmpresa;
            Int32 idSucursalCatalogo = idSucursal;

            // Catalog IDs are replaced only when the branch has both catalog codes. They are used
            // only for the article lookup, while costing and lots keep the idEmpresa and
            // idSucursal passed in.
            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                idEmpresaCatalogo = suc.CodigoCatalogoEmpresa.Id;
                idSucursalCatalogo = suc.CodigoCatalogoSucursal.Id;
            }

            /*Creamos una lista de proplineas*/
            var detallePorLinea = (detalle).Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Numbers only the details actually built, so their Orden values stay contiguous (0,
            // 1, 2...) even when header rows are skipped.
            var contMovimmientosDetalle = 0;

            List<string> _lerrores = new List<string>();

            /*Recorremos una por una y construimos el objeto*/
            foreach (String mid in detallePorLinea)
            {
                // Seguimos iterando
                var values = mid.Split(',');
                // A line without a comma ends the whole loop (break, not continue), so every later
                // line is ignored. A line with 2 to 8 fields passes this check but fails below
                // with IndexOutOfRangeException when a missing column is read.
                if (values.Length <= 1)
                {
                    break;
                }
                // Expected column layout: 0 inventory account key, 1 article key, 2 concept key, 3
                // reference, 4 quantity, 5 unit cost, 6 origin key, 7 alternate origin/destination
                // key, 8 activity key, and an optional 9 with lot data.
                var articuloServicio = (values.GetValue(1).ToString().Replace("\r", ""));

                int cuentaInventario = 0;
                int idConceptoEntradaSalida = 0;
                int idOrigenDestino = 0;
                int idOrigenDestinoAlterno = 0;
                int idActividad = 0;
                string Referencia = "";
                string registroLote = "";
                string orden = "";
                decimal cantidad = 0;
                decimal costoUnitario = 0;

                // Each TryParse leaves 0 when the text is not a number, and the result flag is
                // never checked. So "abc" in column 6 behaves like an empty origin, and a bad
                // account key is looked up as key 0.
                bool p = Int32.TryParse(values.GetValue(0).ToString().Replace("\r", ""), out cuentaInventario);
                articuloServicio = values.GetValue(1).ToString();
                p = Int32.TryParse(values.GetValue(2).ToString().Replace("\r", ""), out idConceptoEntradaSalida);
                Referencia = values.GetValue(3).ToString();
                p = Decimal.TryParse(values.GetValue(4).ToString().Replace("\r", ""), out cantidad);
                p = Decimal.TryParse(values.GetValue(5).ToString().Replace("\r", ""), out costoUnitario);
                p = Int32.TryParse(values.GetValue(6).ToString().Replace("\r", ""), out idOrigenDestino);
                p = Int32.TryParse(values.GetValue(7).ToString().Replace("\r", ""), out idOrigenDestinoAlterno);
                p = Int32.TryParse(values.GetValue(8).ToString().Replace("\r", ""), out idActividad);

                // A "|" is appended so that a lot given with only three fields still splits into
                // four parts. For example, "123|10|20231231" becomes "123|10|20231231|", which
                // splits into ["123","10","20231231",""] and leaves the description empty.
                if (values.Length > 9)
                {
                    registroLote = values.GetValue(9).ToString().Replace("\r", "") + "|";
                }

                // Skips rows with an empty article key and header rows whose second column reads
                // "clavearticulo" or "clave" in any letter case.
                if (!string.IsNullOrEmpty(articuloServicio) && articuloServicio.ToLower() != "clavearticulo" && articuloServicio.ToLower() != "clave")
                {

                    // Any missing article, inventory account or concept throws at once and aborts
                    // the whole import. None of the lines is returned in that case.
                    ArticuloServicio _articuloServicioCompleto = servicioArticulo.BuscarArticuloPorEmpresaSucursal(articuloServicio, idEmpresaCatalogo, idSucursalCatalogo, false, false,"");
                    
                    if (_articuloServicioCompleto == null)
                    {
                        throw new Exception(string.Format("La no existe el articulo: {0}", articuloServicio));
                    }

                    CuentaInventario _cuentaInventarioCompleto = servicioCuentaInventario.ObtenerCuentaInventariosPorClave(cuentaInventario);
                    if(_cuentaInventarioCompleto == null)
                    {
                        throw new Exception(string.Format("La no existe la Cuenta de Inventario: {0}", cuentaInventario));
                    }
                        

                    ConceptoEntradaSalida _conceptoEntradaSalidaCompleto = servicioConceptoEntradaSalida.ObtenerPorClave(idConceptoEntradaSalida);
                    if (_conceptoEntradaSalidaCompleto == null)
                        throw new Exception(string.Format("El Concepto: {0}", idConceptoEntradaSalida));

                    OrigenDestino _origenCompleto = null;
                    OrigenDestino _destinoCompleto = null;
                    ActividadesPorMovimiento _actividadCompleto = null;

                    // A key of 0, whether given or produced by a failed parse, means no origin,
                    // alternate destination or activity, and no lookup is made for it.
                    if (idOrigenDestino != 0)
                        _origenCompleto = servicioOrigenDestino.ObtenerOrigenDestinoPorClave(idOrigenDestino);

                    if (idOrigenDestinoAlterno != 0)
                        _destinoCompleto = servicioOrigenDestino.ObtenerOrigenDestinoPorClave(idOrigenDestinoAlterno);

                    if(idActividad != 0)
                        _actividadCompleto = ServiciosActividadesPorMovimiento.ObtenerActividadesPorClave(idActividad);

                    if (_articuloServicioCompleto != null && _cuentaInventarioCompleto != null && _conceptoEntradaSalidaCompleto != null)
                    {
                        MovimientoInventarioDetalle movimientoInventarioDetalle = new MovimientoInventarioDetalle();

                        // fechaCaptura must start with yyyyMMdd. For example, "20231231" is
                        // rebuilt as "2023-12-31" and parsed with Convert.ToDateTime. A value
                        // shorter than 8 characters makes Substring throw.
                        DateTime fechaH = Convert.ToDateTime(fechaCaptura.Substring(0, 4) + "-" + fechaCaptura.Substring(4, 2) + "-" + fechaCaptura.Substring(6, 2));

                        movimientoInventarioDetalle.CuentaInventario = _cuentaInventarioCompleto;
                        movimientoInventarioDetalle.ArticuloServicio = new ArticuloDTO
                        {
                            Id = _articuloServicioCompleto.Id,
                            Clave = _articuloServicioCompleto.Clave,
                            UnidadMedidaUno = _articuloServicioCompleto.UnidadMedidaUno,
                            Nombre = _articuloServicioCompleto.Nombre
                        };
                        movimientoInventarioDetalle.ConceptoEntradaSalida = _conceptoEntradaSalidaCompleto;

                        // Entry concept: an explicit unit cost is used as given, and a cost of 0
                        // asks the costing service for the current cost. For example, quantity 10
                        // at cost 2.5 gives ImporteCargo 25 on side "C". If the concept key is
                        // above 201, neither this block nor the exit block runs, and no cost,
                        // quantity or side is assigned.
                        if (_conceptoEntradaSalidaCompleto.Clave < 101 || _conceptoEntradaSalidaCompleto.Clave == 201) // EL CONCEPTO SE CONSIDERA QUE ES DE ENTRADA.
                        {
                            if (costoUnitario == 0)
                            {
                                movimientoInventarioDetalle.CostoUnitarioVenta = servicioArticuloCosteo.ObtenerCostoFinalNuevo(idEmpresa, idSucursal, _cuentaInventarioCompleto.Id, _articuloServicioCompleto.Id, null, true);
                            }
                            else
                            {
                                movimientoInventarioDetalle.CostoUnitarioVenta = costoUnitario;
                            }
                            movimientoInventarioDetalle.CantidadCompra = cantidad;
                            movimientoInventarioDetalle.CantidadVenta = cantidad;

                            movimientoInventarioDetalle.ImporteCargo = movimientoInventarioDetalle.CostoUnitarioVenta * movimientoInventarioDetalle.CantidadVenta;
                            movimientoInventarioDetalle.CargoAbono = "C";
                        }

                        // Exit concept (keys 101 to 200): the unit cost in the file is ignored and
                        // the costing service always supplies it. The amount goes to ImporteAbono
                        // on side "A". For example, quantity 4 at a service cost of 3 gives 12.
                        if (_conceptoEntradaSalidaCompleto.Clave > 100 && _conceptoEntradaSalidaCompleto.Clave < 201) //EL CONCEPTO SE CONSIDERA QUE ES DE SALIDA.
                        {
                            movimientoInventarioDetalle.CostoUnitarioVenta = servicioArticuloCosteo.ObtenerCostoFinalNuevo(idEmpresa, idSucursal, _cuentaInventarioCompleto.Id, _articuloServicioCompleto.Id, null, true);
                            movimientoInventarioDetalle.CantidadVenta = cantidad;
                            movimientoInventarioDetalle.CantidadCompra = cantidad;

                            movimientoInventarioDetalle.ImporteAbono = movimientoInventarioDetalle.CostoUnitarioVenta * movimientoInventarioDetalle.CantidadVenta;
                            movimientoInventarioDetalle.CargoAbono = "A";
                        }

                        // The purchase unit cost copies the sale unit cost chosen above, so both
                        // sides of the detail carry one cost.
                        movimientoInventarioDetalle.CostoUnitarioCompra = movimientoInventarioDetalle.CostoUnitarioVenta;


                        movimientoInventarioDetalle.CantidadDos = 0;
                        movimientoInventarioDetalle.MovimientoAutomatico = false;
                        movimientoInventarioDetalle.FactorConversion = 1;
                        movimientoInventarioDetalle.Fecha = fechaH;
                        movimientoInventarioDetalle.Hora = DateTime.Now;
                        // The detail gets a new, empty parent movement and user. The caller has to
                        // attach the real movement and user before saving.
                        movimientoInventarioDetalle.MovimientoInventario = new MovimientoInventario();
                        movimientoInventarioDetalle.Referencia = Referencia;
                        movimientoInventarioDetalle.Orden = contMovimmientosDetalle;
                        movimientoInventarioDetalle.Usuario = new UsuarioDTO();
                        movimientoInventarioDetalle.OrigenDestino = _origenCompleto;
                        movimientoInventarioDetalle.OrigenDestinoAlterno = _destinoCompleto;
                        movimientoInventarioDetalle.Actividad = _actividadCompleto;

                        // Lot data is a "~"-separated list of entries
                        // "identifier|quantity|yyyyMMdd expiry|description". For example,
                        // "123|10|20231231|Lote: 123~124|5|20231231|Lote: 124" gives two lots.
                        if (!String.IsNullOrEmpty(registroLote))
                        {
                            var detallePorLinea2 = (registroLote).Split(new[] { "~" }, StringSplitOptions.RemoveEmptyEntries);
                            
                            if (detallePorLinea2.Length > 0)
                            {
                                movimientoInventarioDetalle.ListaLotesdeInventario = new ListaLotesdeInventario();
                                ListaLotesdeInventario _lil = new ListaLotesdeInventario();
                                foreach (String mid2 in detallePorLinea2)
                                {
                                    bool ir = false;
                                    LotesdeInventario _lotePorArticulo = new LotesdeInventario();

                                    // Skips an entry made only of "|" and whitespace. This happens
                                    // when the lot text ends with "~", because the appended "|"
                                    // then forms a last entry of its own.
                                    if (String.IsNullOrEmpty(mid2.Replace("|", "").Trim()))
                                    {
                                        ir = true;
                                    }

                                    if (!ir)
                                    {
                                        string[] values2 = mid2.Split('|');

                                        // An entry needs at least identifier, quantity and expiry.
                                        // Because "|" was appended, only the last entry can gain
                                        // an empty fourth field, and earlier three-field entries
                                        // still pass this check.
                                        if (values2.Length < 3)
                                        {
                                            throw new Exception("Informacion del lote incorrecto: " + mid2.ToString() + ". Ejemplo: lote=\"123|10|20231231|Lote: 123~124|5|20231231|Lote: 124\"");
                                        }

                                        // The expiry must be exactly 8 characters so the year,
                                        // month and day substrings below can be cut out.
                                        if (values2[2].Length != 8)
                                        {
                                            throw new Exception("Informacion del lote incorrecto: " + values2[2].ToString() + ". Ejemplo: 20231018");
                                        }

                                        Decimal cantLote = 0;
                                        DateTime? caduca = null;
                                        string descripcionLote = "";

                                        // Each lot copies the detail's article, concept and
                                        // account and uses the caller's company and branch, not
                                        // the catalog IDs. It is marked internally produced, with
                                        // status 1 "Activo", and is registered on the capture
                                        // date.
                                        _lotePorArticulo.Articulo = movimientoInventarioDetalle.ArticuloServicio;
                                        _lotePorArticulo.CodigoCaducidad = "";
                                        _lotePorArticulo.ConceptoES = movimientoInventarioDetalle.ConceptoEntradaSalida;
                                        _lotePorArticulo.ConceptoESUltimoMovimiento = movimientoInventarioDetalle.ConceptoEntradaSalida;
                                        _lotePorArticulo.CuentaInventario = new CuentaInventarioDTO { Id = movimientoInventarioDetalle.CuentaInventario.Id };
                                        _lotePorArticulo.Empresa = new EmpresaDTO() { Id = idEmpresa };
                                        _lotePorArticulo.Sucursal = new SucursalDTO() { Id = idSucursal };
                                        _lotePorArticulo.EsProduccionInterna = true;
                                        _lotePorArticulo.Estatus = new TiposdeEstatusdeLotes { Id = 1 };
                                        _lotePorArticulo.FechaRegistro = fechaH;
                                        _lotePorArticulo.FechaUltimoMovimiento = DateTime.Now;
                                        _lotePorArticulo.NombreEstatus = "Activo";
                                        _lotePorArticulo.Numero = 1;
                                        _lotePorArticulo.Identificador = values2.GetValue(0).ToString();

                                        // decimal.Parse throws FormatException on a non-numeric
                                        // quantity. An empty quantity leaves the original,
                                        // last-movement and balance quantities unassigned.
                                        if (values2.GetValue(1).ToString().Length > 0)
                                        {
                                            cantLote = decimal.Parse(values2.GetValue(1).ToString());
                                            _lotePorArticulo.CantidadOriginal = cantLote;
                                            _lotePorArticulo.CantidadUltimoMovimiento = cantLote;
                                            _lotePorArticulo.Saldo = cantLote;
                                        }

                                        if (values2.GetValue(2).ToString().Length > 0)
                                        {
                                            // Rebuilds "20231018" as "2023-10-18" before parsing,
                                            // the same way as the capture date.
                                            string fechaC = values2.GetValue(2).ToString().Substring(0, 4) + "-" + values2.GetValue(2).ToString().Substring(4, 2) + "-" + values2.GetValue(2).ToString().Substring(6, 2);
                                            caduca = Convert.ToDateTime(fechaC);
                                        }

                                        // The description is optional. Without a fourth field it
                                        // stays empty.
                                        if (values2.Length > 3 && values2.GetValue(3).ToString().Length > 0)
                                        {
                                            descripcionLote = values2.GetValue(3).ToString();
                                        }

                                        _lotePorArticulo.FechaCaducidad = caduca;
                                        _lotePorArticulo.Descripcion = descripcionLote;

                                        _lil.Add(_lotePorArticulo);
                                    }
                                    
                                }
                                movimientoInventarioDetalle.ListaLotesdeInventario = _lil;
                            }
                        }

                        // Only successfully built details reach the result, in input order. Their
                        // Orden matches their position before the error entries are appended.
                        _lmid.Add(movimientoInventarioDetalle);

                        contMovimmientosDetalle++;
                    }
                    else
                    {
                        // Placeholder for an unresolved article: ID 0, the key from the file, and
                        // the name "NoExiste".
                        MovimientoInventarioDetalle movimientoInventarioDetalle = new MovimientoInventarioDetalle();
                        movimientoInventarioDetalle.ArticuloServicio = new ArticuloDTO
                        {
                            Id = 0,
                            Clave = articuloServicio,
                            Nombre = "NoExiste"
                        };
                        _lmidErrores.Add(movimientoInventarioDetalle);
                    }

                }
            }

            // Error placeholders always come after all valid details, so the caller can read valid
            // entries first and then the rejected keys.
            _lmid.AddRange(_lmidErrores);

            return _lmid;

        }

        public List<Core.KardexPorConcepto> GenerarImpresionResumendeKardexPorconcepto(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idProveedor, string idArticulo, Boolean aDetalle, Boolean mostrarProveedor)
        {
            // Sums costed movements per company and concept between two dates. The ID arguments
            // are comma-separated lists, and empty ones add no filter. aDetalle and
            // mostrarProveedor are not read here.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IServiciosConceptoEntradaSalida servicioConceptoEntradaSalida = ctx.GetObject("ServiciosConceptoEntradaSalida") as IServiciosConceptoEntradaSalida;

            // The value passed as idProveedor filters on concept keys (ces.clave), not on a
            // supplier ID.
            string agrupacion = idProveedor;

            var _lkpc = new List<KardexPorConcepto>();

            StringBuilder sb = new StringBuilder();
            string query = string.Empty;

            string havingConsulta = " having  (sum(kpe.cantidadSalida)- sum(kpe.cantidadEntrada) <> 0) ";

            string groupConsulta = "  group by emp.clave, emp.nombre,suc.clave, suc.nombre,cui.clave, cui.nombre,art.clave, art.nombre  ";

            // Style 112 converts the costing date to yyyymmdd text, so fechaInicial and fechaFinal
            // must be yyyymmdd strings. BETWEEN includes both end dates. The date values pass
            // through EscaparTextoSql before being concatenated.
            string whereConsulta = " where  (convert(varchar,aco.fecha,112) between '" + EscaparTextoSql(fechaInicial) + "' and  '" + EscaparTextoSql(fechaFinal) + "') ";

            // Each ID list is reduced by FiltrarListaNumericaSql to integers only before it goes
            // into an IN clause.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                whereConsulta += "  and emp.Id in (" + FiltrarListaNumericaSql(idEmpresa) + ")";
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                whereConsulta += "  and suc.Id in (" + FiltrarListaNumericaSql(idSucursal) + ")";
            }
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                whereConsulta += "  and cui.Id in (" + FiltrarListaNumericaSql(idCuentaInventario) + ")";
            }
            if (!string.IsNullOrEmpty(agrupacion))
            {
                whereConsulta += "  and ces.clave in (" + FiltrarListaNumericaSql(agrupacion) + ")";
            }
            if (!string.IsNullOrEmpty(idArticulo))
            {
                whereConsulta += "  and art.Id in (" + FiltrarListaNumericaSql(idArticulo) + ")";
            }

            // The E/S type uses the same key rule as the parsing method: keys up to 100 and key
            // 201 are entries, and all others are exits.
            sb.Append(" select emp.clave, emp.nombre, ces.clave, ces.nombre, (case when ces.clave <= 100 or ces.clave =201 then 'E' else 'S' end) as Tipo, ");
            // Cantidad and ImporteCosto add entries and exits together rather than netting them.
            // For example, 10 charged at cost 2 and 4 credited at cost 2 give Cantidad 14,
            // ImporteCosto 28, Entradas 10, Salidas 4, ImporteCostoEntradas 20 and
            // ImporteCostoSalidas 8.
            sb.Append(" SUM(isnull(aco.cantidadCargo,0) + isnull(aco.cantidadAbono,0)) Cantidad, ");
            sb.Append(" SUM(isnull(aco.cantidadCargo,0) * isnull(aco.costo,0) + isnull(aco.cantidadAbono,0)* isnull(aco.costo,0)) ImporteCosto, ");

            sb.Append(" SUM(isnull(aco.cantidadCargo,0) ) Entradas, SUM(isnull(aco.cantidadAbono,0)) Salidas, ");
            sb.Append(" SUM(isnull(aco.cantidadCargo,0) * isnull(aco.costo,0)) ImporteCostoEntradas, sum(isnull(aco.cantidadAbono,0)* isnull(aco.costo,0)) ImporteCostoSalidas ");

            sb.Append(" from  tblArticuloCosteo aco ");
            // Inner joins keep only costing rows that have a movement detail, article, company,
            // branch, concept and account. The concept and account come from the movement detail,
            // not from the costing row.
            sb.Append(" inner join tblMovimientosInventariosDetalle mid on mid.id = aco.idMovimientoInventarioDetalle ");
            sb.Append(" inner join tblArticulos art on art.id = aco.idArticuloServicio ");
            sb.Append(" inner join tblEmpresas emp on emp.id =  aco.idEmpresa ");
            sb.Append(" inner join tblSucursales suc on suc.id = aco.idSucursal  ");
            sb.Append(" inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  ");
            sb.Append(" inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario  ");
            sb.Append(" left  join tblNiveles niv on niv.id = art.idLinea ");
            sb.Append(" left  join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
            sb.Append(whereConsulta);
            // The grouping matches the four non-aggregated columns in the select. Changing one
            // without the other makes the query fail.
            sb.Append(" group by emp.clave, emp.nombre, ces.clave, ces.nombre ");
            sb.Append(" order by emp.clave, ces.clave ");

            query = sb.ToString();

            // The query runs inside the current transaction of the session's database.
            DataTable kardex = servicioBaseDatos.ObtenerDataTable(transaction, query);

            // No rows gives an empty list.
            if (kardex.Rows.Count > 0)
            {
                DataRow _fila = kardex.Rows[0];

                decimal total = (decimal)kardex.Rows.Count;
                foreach (DataRow fila in kardex.Rows)
                {
                    KardexPorConcepto _kpc = new KardexPorConcepto();
                    // Columns are read by position, so the order of the select list (0 to 10) must
                    // not change. Int32.Parse and decimal.Parse throw if a key or sum comes back
                    // as text that cannot be parsed.
                    _kpc.Empresa = new EmpresaDTO { Clave = Int32.Parse(fila[0].ToString()), Nombre = fila[1].ToString() };
                    _kpc.ConceptoES = new ConceptoEntradaSalida { Clave = Int32.Parse(fila[2].ToString()), Nombre = fila[3].ToString() };
                    _kpc.TipoMovimiento = fila[4].ToString();
                    _kpc.Cantidad = decimal.Parse(fila[5].ToString());
                    _kpc.Importe = decimal.Parse(fila[6].ToString());
                    _kpc.CantidadEntrada = decimal.Parse(fila[7].ToString());
                    _kpc.CantidadSalida = decimal.Parse(fila[8].ToString());
                    _kpc.ImporteEntrada = decimal.Parse(fila[9].ToString());
                    _kpc.ImporteSalida = decimal.Parse(fila[10].ToString());
                    _lkpc.Add(_kpc);
                }
            }

            return _lkpc;
        }

        private static string FiltrarListaNumericaSql(string lista)
        {
            // Splits on commas and keeps only parts that parse as long, rewritten in canonical
            // form. For example, " 3, x,007" becomes "3,7". If nothing parses, it returns "NULL",
            // so "in (NULL)" matches no rows instead of producing invalid SQL.
            List<string> numeros = new List<string>();
            foreach (string parte in lista.Split(','))
            {
                long numero;
                if (long.TryParse(parte.Trim(), out numero))
                {
                    numeros.Add(numero.ToString());
                }
            }
            return numeros.Count > 0 ? string.Join(",", numeros) : "NULL";
        }
    }

}
