/*
 * Builds the physical-inventory verification list: rows from the data-access object become detail
 * items with their lots and derived difference amounts. When asked, it appends articles that have
 * stock in costing but were not counted. The DAO-backed method and the helper SQL queries share
 * one transaction, taken from the session's current database. Filter strings arrive as
 * '~'-separated segments. Each segment goes through ListaFiltroSegura before it is placed inside
 * an SQL "in (...)" list. The finished list is handed to the Excel export routine and then
 * returned.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections.Generic;
using VelleLio.Base.Data;
using System.Data;
using ClosedXML.Excel;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Web.Controllers;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisico : ServiciosBarraBotones<MovimientosInventarioFisico, long>,
                                               IServiciosMovimientosInventarioFisico
    {
        /// <summary>
        /// Same instance the base class receives; kept here for the calls that are specific to
        /// physical-inventory movements.
        /// </summary>
        private readonly IMovimientosInventarioFisicoDAO _DAO;
        /// <summary>
        /// Per-instance session manager; only its currentDataBase is read, to look up the active
        /// SQL transaction.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosMovimientosInventarioFisico(IMovimientosInventarioFisicoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Passes straight through to the DAO, so callers get whatever stateless session the DAO
        /// opens.
        /// </summary>
        public NHibernate.IStatelessSession OpenStatelessSession()
        {
            return _DAO.OpenStatelessSession();
        }

        /// <summary>
        /// Builds the result in three stages: the DAO's rows become detail items with their lots;
        /// the line and selection filters turn into SQL fragments; when
        /// generarNoCapturadosConExistencia is true, uncounted articles with nonzero stock are
        /// appended. The whole list is exported and then returned. The linea string goes to the DAO
        /// and is also parsed here for the uncounted-article query.
        /// </summary>
        public IList<MovimientoInventarioFisicoDetalleNoCapturados> ObtenerMovimientosInventarioFisicoVerificador(string fInicio, string fFin, string where, string orderBy, bool generarNoCapturadosConExistencia = false, String linea = "", string sbFiltros = "", bool redondearCantidades = false)
        {
            // The database service is resolved by name from the Spring context on every call
            // instead of being injected.
            var contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // Both the per-detail lot queries and the uncounted-article query run on this
            // transaction, so they read within the same unit of work as the current database.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Each returned item is dynamic, so the property reads below bind at runtime. A
            // missing or mistyped property fails only when the row is processed.
            var items2 = _DAO.ObtenerMovimientosInventarioFisicoVerificador(fInicio, fFin, where, orderBy, linea, redondearCantidades);

            List<MovimientoInventarioFisicoDetalleNoCapturados> listaNoCapturados = new List<MovimientoInventarioFisicoDetalleNoCapturados>();

            foreach (dynamic value in items2)
            {

                MovimientoInventarioFisicoDetalleNoCapturados allValue = new MovimientoInventarioFisicoDetalleNoCapturados();

                // Only details with a positive Id get a lot lookup. Any other row keeps whatever
                // ListaLotesdeInventario the new object starts with.
                allValue.Id = int.Parse(value.Id.ToString());

                if (allValue.Id > 0)
                {
                    //buscar los lotes por codigo
                    ListaLotesdeInventarioFisico DetalleLoteInventario = new ListaLotesdeInventarioFisico();
                    // One query per detail row. Columns are later read by ordinal, so the select
                    // list order must match the indexes 0 to 8 used below.
                    string strQueryCL2 = string.Format(@"select id, idEmpresa, idSucursal,  idMovimientoInventarioFisico, idMovimientoInventarioFisicoDetalle, identificador,fechaCaducidad, cantidadOriginal, saldo from tblLotesdeInventarioFisico where idMovimientoInventarioFisicoDetalle = {0} ", allValue.Id);

                    DataTable dtDetalle = new DataTable();
                    dtDetalle = serviciosBaseDatos.ObtenerDataTable(trans, strQueryCL2);

                    // Every column is guarded twice: a DBNull check, then an empty-string check. A
                    // null or blank column leaves that lot property at its default instead of
                    // failing a parse.
                    foreach (DataRow dtRowDetalle in dtDetalle.Rows)
                    {
                        LotesdeInventarioFisico detalleProductoLote = new LotesdeInventarioFisico();
                        if (dtRowDetalle[0] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[0].ToString()))
                            {
                                detalleProductoLote.Id = int.Parse(dtRowDetalle[0].ToString());
                            }
                        }

                        if (dtRowDetalle[1] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[1].ToString()))
                            {
                                detalleProductoLote.Empresa = new EmpresaDTO { Id = int.Parse(dtRowDetalle[1].ToString()) };
                            }
                        }

                        if (dtRowDetalle[2] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[2].ToString()))
                            {
                                detalleProductoLote.Sucursal = new SucursalDTO { Id = int.Parse(dtRowDetalle[2].ToString()) };
                            }
                        }

                        if (dtRowDetalle[3] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[3].ToString()))
                            {
                                detalleProductoLote.IdMovimientosInventarioFisico = int.Parse(dtRowDetalle[3].ToString());
                            }
                        }

                        if (dtRowDetalle[4] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[4].ToString()))
                            {
                                detalleProductoLote.MovimientosInventarioFisicoDetalle = new MovimientosInventarioFisicoDetalle { Id = int.Parse(dtRowDetalle[4].ToString()) };
                            }
                        }

                        if (dtRowDetalle[5] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[5].ToString()))
                            {
                                detalleProductoLote.Identificador = dtRowDetalle[5].ToString();
                            }
                        }

                        if (dtRowDetalle[6] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[6].ToString()))
                            {
                                // Parsing goes through the column's string form, so dates and
                                // decimals are read with the current culture.
                                detalleProductoLote.FechaCaducidad = Convert.ToDateTime(dtRowDetalle[6].ToString());
                            }
                        }

                        if (dtRowDetalle[7] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[7].ToString()))
                            {
                                detalleProductoLote.CantidadOriginal = decimal.Parse(dtRowDetalle[7].ToString());
                            }
                        }

                        if (dtRowDetalle[8] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dtRowDetalle[8].ToString()))
                            {
                                detalleProductoLote.Saldo = decimal.Parse(dtRowDetalle[8].ToString());
                            }
                        }
                        DetalleLoteInventario.Add(detalleProductoLote);
                    }
                    // The list is attached after the loop; a detail with no lot rows gets an empty
                    // list, not null.
                    allValue.ListaLotesdeInventario = DetalleLoteInventario;
                }

                allValue.idEmpresa = value.idEmpresa;
                allValue.EmpresaClave = value.EmpresaClave;
                allValue.EmpresaNombre = value.EmpresaNombre;
                allValue.SucursalClave = value.SucursalClave;
                allValue.SucursalNombre = value.SucursalNombre;
                allValue.CuentaClave = value.CuentaClave;
                allValue.CuentaNombre = value.CuentaNombre;
                allValue.Fecha = value.Fecha;
                allValue.ConcClave = value.ConcClave;
                allValue.ConcNombre = value.ConcNombre;

                // A null LineaClave also blanks LineaNombre and LineaImpresion, even if those
                // values are present, so the three line fields stay consistent.
                allValue.LineaClave = value.LineaClave == null ? 0 : value.LineaClave;
                allValue.LineaNombre = value.LineaClave == null ? "" : value.LineaNombre;
                allValue.LineaImpresion = value.LineaClave == null ? "" : value.LineaImpresion;

                allValue.ArtSerClave = value.ArtSerClave;
                allValue.ArtSerNombre = value.ArtSerNombre;

                allValue.UniClave = value.UniClave;
                allValue.UniNombre = value.UniNombre;
                // With rounding on, ToString("0") drops the decimals with rounding and the string
                // is parsed back, so 12.6 becomes 13 and 12.4 becomes 12. The same applies to the
                // other rounded amounts.
                allValue.ExistenciaSistema = ( redondearCantidades ? decimal.Parse(value.ExistenciaSistema.ToString("0")) : value.ExistenciaSistema );
                allValue.Costo = value.Costo;
                allValue.ConteoFisico = ( redondearCantidades ? decimal.Parse(value.ConteoFisico.ToString("0")) : value.ConteoFisico );
                // PendienteporSurtir is copied only when present, so a null leaves the object's
                // default value.
                if (value.PendienteporSurtir != null)
                {
                    allValue.PendienteporSurtir = value.PendienteporSurtir;
                }
                allValue.ImporteExistenciaSistema = ( redondearCantidades ? decimal.Parse(value.ImporteExistenciaSistema.ToString("0")) : value.ImporteExistenciaSistema ) ;
                allValue.ImporteConteoFisico =  ( redondearCantidades ? decimal.Parse(value.ImporteConteoFisico.ToString("0")) : value.ImporteConteoFisico );
                allValue.Diferencia = ( redondearCantidades ? decimal.Parse(value.Diferencia.ToString("0")) : value.Diferencia );
                allValue.Importe = ( redondearCantidades ? decimal.Parse(value.Importe.ToString("0")) : value.Importe );
                // Derived fields use the already-rounded values. With Diferencia -3 and Importe
                // -45: absolute 45, sobrante 45, faltante 0, Confiabilidad 0.
                allValue.ImporteAbsolutoDiferencias = Math.Abs(allValue.Importe);
                // Only a negative difference counts as sobrante, taken as a positive amount. Only
                // a positive difference counts as faltante, copied with its sign.
                allValue.ImporteDifSobrante = allValue.Diferencia < 0 ? Math.Abs(allValue.Importe) : 0;
                allValue.ImporteDifFaltante = allValue.Diferencia > 0 ? allValue.Importe : 0;
                // Confiabilidad is 1 only for an exact match between system stock and count, so a
                // row contributes either fully or not at all.
                allValue.Confiabilidad = allValue.Diferencia == 0 ? 1 : 0;

                //// OTROS DATOS
                allValue.Folio = value.Folio;
                allValue.Aplicado = value.Aplicado;
                allValue.FechaAplicado = value.FechaAplicado;
                allValue.HoraAplicado = value.HoraAplicado;
                allValue.Observaciones = value.Observaciones;
                allValue.FechaCancelado = value.FechaCancelado;

                allValue.CategoriaClave = value.CategoriaClave;
                allValue.CategoriaNombre = value.CategoriaNombre;
                // The literal text "null" is turned into an empty string; any other value is
                // copied as is.
                allValue.CantConversion = value.CantConversion == "null" ? "" : value.CantConversion;

                allValue.CodigoProveedor = value.CodigoProveedor;
                // The capturing user's key and name come from the UsuClave and UsuNombre fields of
                // the source row.
                allValue.CapturoClave = value.UsuClave;
                allValue.CapturoNombre = value.UsuNombre;
                listaNoCapturados.Add(allValue);
            }
            

            // Collects "and lin.lineaNivelN in (...)" fragments; appended to the uncounted-article
            // query only.
            string strQuery = string.Empty;

            if (!string.IsNullOrEmpty(linea))
            {


                // Segment position picks the level: first segment goes to lineaNivel1, fifth to
                // lineaNivel5, and any beyond five are ignored. With "~10,20" only lineaNivel2 in
                // (10,20) is added.
                String[] cadenaLineas = linea.Split('~');
                if (cadenaLineas.Length > 0)
                {

                    int contadorCadenas = 0;

                    foreach (string filtros in cadenaLineas)
                    {
                        // The counter advances before the empty check, so an empty segment keeps
                        // the later segments on their own levels.
                        contadorCadenas = contadorCadenas + 1;

                        if (!string.IsNullOrEmpty(filtros))
                        {
                            switch (contadorCadenas)
                            {
                                case 1:
                                    strQuery = strQuery + "  and lin.lineaNivel1 in  ("+ListaFiltroSegura(filtros) +") ";
                                    break;
                                case 2:
                                    strQuery = strQuery + "  and lin.lineaNivel2 in  (" + ListaFiltroSegura(filtros) +") ";
                                    break;
                                case 3:
                                    strQuery = strQuery + "  and lin.lineaNivel3 in  (" + ListaFiltroSegura(filtros) + ") ";
                                    break;
                                case 4:
                                    strQuery = strQuery + "  and lin.lineaNivel4 in  (" + ListaFiltroSegura(filtros) + ") ";
                                    break;
                                case 5:
                                    strQuery = strQuery + "  and lin.lineaNivel5 in  (" + ListaFiltroSegura(filtros) + ") ";
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }

                
            }


            // Dates are parsed with the current culture and rewritten as yyyyMMdd, the same shape
            // as SQL Server's convert style 112. The string comparisons in the query therefore
            // follow date order.
            string finicio = Convert.ToDateTime(fInicio).ToString("yyyyMMdd");
            string ffin = Convert.ToDateTime(fFin).ToString("yyyyMMdd");

            // Splitting an empty string yields one empty element, so index 0 reads as empty when
            // sbFiltros is not given.
            string[] filtrosSeleccionados = "".Split('~');

            if (!string.IsNullOrEmpty(sbFiltros))
            {
                //este string va separado en empresas(0),sucursales(1),(cuentaInventario)2) folios separado por ',' (empezar discriminar estas variables)
                filtrosSeleccionados = sbFiltros.Split('~');
            }


            // Indexes 0, 1 and 2 of filtrosSeleccionados are read directly in this block. Index 4
            // is read only when at least five segments exist, and index 3 is never read here.
            if (generarNoCapturadosConExistencia)
            {
                //// GENERAR PARTIDAS NO CAPTURADAS
                StringBuilder sbQueryNoCapturados = new StringBuilder();

                sbQueryNoCapturados.Append("  ");
                sbQueryNoCapturados.Append("  select  AR.id, AR.clave,AR.nombre,UM.abreviacion,  ");
                // Existence is the net of all cargo minus abono movements up to the end date
                // within the selected companies, branches and accounts.
                sbQueryNoCapturados.Append("  ( select SUM(AC.cantidadCargo-ac.cantidadAbono)   ");//si tiene mas de un resultado suma x todo..s
                sbQueryNoCapturados.Append("  from tblArticuloCosteo AC   inner join tblEmpresas emp on emp.id = ac.idEmpresa   inner join tblSucursales suc on suc.id = ac.idSucursal   inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario   ");
                sbQueryNoCapturados.Append("  where AC.idArticuloServicio = AR.id  and convert(varchar,ac.fecha,112) <='" + ffin + "' ");

                // The same empresa, sucursal and cuenta filters are repeated in each subquery.
                // Stock, cost, exclusion and inclusion therefore all use one scope, and a change
                // to one must be mirrored in the others.
                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(0).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND emp.clave in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(0).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(1).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND suc.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(1).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(2).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND cui.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(2).ToString()) + ") ");
                }
                
                sbQueryNoCapturados.Append("  ) AS Existencia,  ");
                sbQueryNoCapturados.Append("  ");
                // Cost is the costoFinal of the highest-id positive-cost movement up to the end
                // date, under the same scope.
                sbQueryNoCapturados.Append("  ( select top 1 costoFinal   ");
                sbQueryNoCapturados.Append("  from tblArticuloCosteo AC   inner join tblEmpresas emp on emp.id = ac.idEmpresa   inner join tblSucursales suc on suc.id = ac.idSucursal   inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario   ");
                sbQueryNoCapturados.Append("  where  AC.costoFinal > 0 and AC.idArticuloServicio = AR.id    and convert(varchar,ac.fecha,112) <='" + ffin + "' ");

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(0).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND emp.clave in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(0).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(1).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND suc.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(1).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(2).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND cui.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(2).ToString()) + ") ");
                }
                
                // Ordinals 6 to 8 of the result are the level's clave, nombre and LineaImpresion,
                // which the row loop below reads by position.
                sbQueryNoCapturados.Append("  order by AC.id  desc ) AS CostoParaEntradas, niv.Clave, niv.Nombre, niv.LineaImpresion   ");

                sbQueryNoCapturados.Append("  ");



                sbQueryNoCapturados.Append("  from tblArticulos AR   ");
                sbQueryNoCapturados.Append("  left join tblUnidadesMedida UM on UM.id = AR.idUnidadMedidaUno    ");
                sbQueryNoCapturados.Append("  left join tblNiveles niv on niv.id = AR.idLinea    ");
                sbQueryNoCapturados.Append("  left join tblLineas lin on lin.idNivel = niv.id    ");
                sbQueryNoCapturados.Append("  left join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria    ");
                sbQueryNoCapturados.Append("  left join tblProveedores PRO on PRO.id = AR.ProveedorAsignado    ");

                // Only articles with idClase 1 are considered, narrowed further by any line-level
                // fragments built earlier.
                sbQueryNoCapturados.Append("  where  AR.idClase = 1    "+ strQuery);

                // Excludes articles already present in an unapplied physical inventory whose date
                // lies between fInicio and fFin inclusive, within the same scope.
                sbQueryNoCapturados.Append("  AND  AR.id NOT IN (select idArticuloServicio   ");
                sbQueryNoCapturados.Append("  from tblMovimientosInventarioFisicoDetalle   ");
                sbQueryNoCapturados.Append("  MIFD inner join tblMovimientosInventarioFisico MIF on MIF.id = MIFD.idMovimientoFisico inner join tblEmpresas emp on emp.id = mif.idEmpresa   inner join tblSucursales suc on suc.id = mif.idSucursal   inner join tblCuentasInventario cui on cui.id = MIFD.idCuentaInventario        ");

                sbQueryNoCapturados.Append("  where  MIF.id is not null   ");
                sbQueryNoCapturados.Append("  AND MIF.aplicado = 0   ");
                sbQueryNoCapturados.Append("  AND convert(varchar,MIF.Fecha,112) >= '"+finicio+"'  AND convert(varchar,MIF.Fecha,112) <= '"+ffin+"'    ");
                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(0).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND emp.clave in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(0).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(1).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND suc.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(1).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(2).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND cui.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(2).ToString()) + ") ");
                }

                // The optional fifth segment restricts the exclusion to specific folios, so
                // articles counted under other folios can still appear as uncounted.
                if (filtrosSeleccionados.Length >= 5)
                {   
                    if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(4).ToString()))
                    {
                        sbQueryNoCapturados.Append("  AND MIF.folio in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(4).ToString()) + ") ");
                    }
                }



                sbQueryNoCapturados.Append(")  ");
                // Keeps only articles whose grouped cargo minus abono up to the end date is
                // nonzero. An article that nets to exactly zero is left out.
                sbQueryNoCapturados.Append("  AND  AR.id IN (select idArticuloServicio   ");
                sbQueryNoCapturados.Append("  from tblArticuloCosteo AC   inner join tblEmpresas emp on emp.id = ac.idEmpresa   inner join tblSucursales suc on suc.id = ac.idSucursal   inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario   ");
                sbQueryNoCapturados.Append("  where AC.idArticuloServicio = AR.id     and convert(varchar,ac.fecha,112) <='" + ffin + "' ");

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(0).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND emp.clave in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(0).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(1).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND suc.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(1).ToString()) + ") ");
                }

                if (!string.IsNullOrEmpty(filtrosSeleccionados.GetValue(2).ToString()))
                {
                    sbQueryNoCapturados.Append("  AND cui.clave  in (" + ListaFiltroSegura(filtrosSeleccionados.GetValue(2).ToString()) + ") ");
                }

                sbQueryNoCapturados.Append("  GROUP BY AC.idArticuloServicio  ");
                sbQueryNoCapturados.Append("  HAVING SUM(AC.CantidadCargo - AC.CantidadAbono) <> 0 )   ");
                sbQueryNoCapturados.Append("  ORDER BY AR.clave  ");
                //// GENERAR PARTIDAS NO CAPTURADAS

                DataTable dt = new DataTable();
                dt = serviciosBaseDatos.ObtenerDataTable(trans, sbQueryNoCapturados.ToString());

                // Each result row becomes a synthetic detail: zero keys, today's date and a fixed
                // company label, which sets these rows apart from real captures.
                foreach (DataRow r1 in dt.Rows)
                {
                    MovimientoInventarioFisicoDetalleNoCapturados Fila = new MovimientoInventarioFisicoDetalleNoCapturados();
                    Fila.idEmpresa = 0;
                    Fila.EmpresaClave = 0;
                    Fila.EmpresaNombre = "NO CAPTURADOS CON EXISTENCIA";
                    Fila.SucursalClave = 0;
                    Fila.SucursalNombre = "";
                    Fila.Folio = 0;
                    Fila.Fecha = DateTime.Now;
                    Fila.ArtSerClave = r1[1].ToString();
                    Fila.ArtSerNombre = r1[2].ToString();

                    // The DataRow indexer returns DBNull rather than null, so it is the
                    // empty-string check that skips missing stock or cost.
                    if (r1[4] != null)
                    {
                        if (!string.IsNullOrEmpty(r1[4].ToString()))
                        {
                            Fila.ExistenciaSistema = decimal.Parse(r1[4].ToString());
                        }
                           
                    }

                    if (r1[5] != null)
                    {
                        if (!string.IsNullOrEmpty(r1[5].ToString()))
                        {
                            Fila.Costo = decimal.Parse(r1[5].ToString());
                        }
                            
                    }

                    // Nothing was counted, so the whole stock is the difference. With Existencia
                    // 10 and Costo 2.5: Diferencia -10, Importe 25, Confiabilidad 0.
                    Fila.ConteoFisico = 0;
                    Fila.Diferencia = Fila.ExistenciaSistema * -1;
                    Fila.Confiabilidad = Fila.Diferencia == 0 ? 1 : 0;
                    Fila.ImporteConteoFisico = 0;
                    Fila.Importe = Fila.Costo * Fila.ExistenciaSistema;

                    // The level key is parsed with int.Parse, so this column must hold a number
                    // for every row returned.
                    Fila.LineaClave = int.Parse(r1[6].ToString());
                    Fila.LineaNombre = r1[7].ToString();
                    Fila.LineaImpresion = r1[8].ToString();

                    listaNoCapturados.Add(Fila);
                }

            }
            // The export receives the same list instance that is returned, holding captured and
            // uncounted rows together. The arguments false and 1 are passed as shown.
            ExportarMovimientosInventarioFisicoVerificadoraEXCEL(listaNoCapturados, false, 1);
            return listaNoCapturados;
        }

        /// <summary>
        /// Returns the input unchanged only when it is a comma-separated list of numbers or
        /// single-quoted texts without inner quotes. Any other text becomes NULL, and "in (NULL)"
        /// matches no row.
        /// </summary>
        private static string ListaFiltroSegura(string lista)
        {
            // "1, -2.5,3" and "'A','B'" pass unchanged. "A,B" and an empty string do not and
            // become NULL.
            if (Regex.IsMatch(lista, @"^\s*(-?\d+(\.\d+)?|'[^']*')(\s*,\s*(-?\d+(\.\d+)?|'[^']*'))*\s*$"))
            {
                return lista;
            }
            return "NULL";
        }
    }
}
