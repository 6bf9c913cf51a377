/*
 * Holds two operations on inventory movements. The first builds a commission-agent analytics
 * report: it reads a positional parameter array, builds an ORDER BY clause and a pipe-delimited
 * selection string, and asks _DAO for the rows. It returns nothing and instead stores the
 * parameters and the rows in session state. The second deletes one inventory movement: it resolves
 * services from the Spring context and runs reads on the current NHibernate transaction. Those
 * reads choose which SQL statements to append to one batch, which runs in a single call, and then
 * a log entry records the deletion. The reads must happen before the batch runs, because the batch
 * removes the rows they inspect.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Services;
using ExcelDataReader;
using Ionic.Zip;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Type = System.Type;
using VelleLio.Base;
using VelleLio.Base.Data;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI;
using System.Text;
using VelleLio.Base.Excepciones;
using VelleLio.CFD.Core;
#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Reads every parameter by its position in the array: 0 title, 1 start date, 2 end date, 3
        /// totals flag, 4 comma-separated analytic fields, 5 and 6 groupings, 7 sort direction, 8
        /// company, 9 branch, 10 where text, 11 range and 13 hide-headers flag; a missing index
        /// throws.
        /// </summary>
        public void ObtenerRelacionesAnaliticasComisionistas(Array parametros)
        {
            IList<object> forSelect = new List<object>();
            ParametrosReporteDTO p = new ParametrosReporteDTO();

            var analiticas = parametros.GetValue(4).ToString();
            var analiticasArray = analiticas.Split(',');
            var agrupamiento1 = parametros.GetValue(5).ToString();
            var agrupamiento2 = parametros.GetValue(6).ToString();
            // Only the exact text "1" sorts ascending; any other value, including empty, sorts
            // descending.
            var orderby = parametros.GetValue(7).ToString() == "1" ? "asc" : "desc";
            var fechaInicio = parametros.GetValue(1).ToString();
            // An empty value at index 2 leaves fechaFinal empty, and it is passed to the DAO that
            // way.
            string fechaFinal = "";
            if (parametros.GetValue(2).ToString() != "")
            {
                fechaFinal = parametros.GetValue(2).ToString();
            }

            var seleccion = new StringBuilder();
            var sbOrderBy = new StringBuilder();
            var sbIsGrupo = new StringBuilder();

            var idempresa = parametros.GetValue(8).ToString();
            var idsucursal = parametros.GetValue(9).ToString();
            var filtro = parametros.GetValue(12).ToString().Replace('*', ',');

            p.Titulo = parametros.GetValue(0).ToString();
            p.TipoReporte = "true"; //reporte de linea
            p.Entidad = "RelacionesAnaliticasComisionistas";
            p.Hql = "";
            p.IsTotalesDetalles = parametros.GetValue(3).ToString(); // mostrar totales detalles
            p.NombrePantalla = "";
            p.NumeroCeros = "";
            p.Seleccion = "";
            // Boolean.Parse accepts only "True" or "False" in any letter case; anything else
            // throws FormatException before any data is read.
            p.OcultarEncabezados = Boolean.Parse(parametros.GetValue(13).ToString());
            p.Rango = parametros.GetValue(11).ToString();

            sbOrderBy.Append(" order by ");

            // The second grouping is read as a "field,field" pair, so a value without a comma
            // makes spl[1] throw; for "x,y" with ascending sort this appends "x asc, y asc,".
            if (agrupamiento2 != "ninguno")
            {
                var spl = agrupamiento2.Split(',');
                sbOrderBy.Append($"{spl[0]} {orderby}, {spl[1]} {orderby},");
                sbIsGrupo.Append("true|");
            }
            else
            {
                sbIsGrupo.Append("false|");
            }
            // The sort keys go from outer to inner: the second grouping pair first, then the first
            // grouping, then each analytic field.
            if (agrupamiento1 != "ninguno")
            {
                sbOrderBy.Append($"{agrupamiento1} {orderby},");
                sbIsGrupo.Append("true|");
            }
            else
            {
                sbIsGrupo.Append("false|");
            }
            foreach (var aaa in analiticasArray)
            {
                sbOrderBy.Append($"{aaa} {orderby},");
            }
            if (analiticasArray.Length > 0)
            {
                sbIsGrupo.Append($"{parametros.GetValue(4)}|");
            }
            else
            {
                sbIsGrupo.Append("|");
            }
            // Each key was appended with a trailing comma, so the last one is removed; for
            // example, grouping1 "a", analytics "b,c" and descending sort give " order by a desc,b
            // desc,c desc".
            sbOrderBy.Remove(sbOrderBy.Length - 1, 1);
            if (parametros.GetValue(3).ToString() == "1")
            {
                sbIsGrupo.Append("true|");
            }
            else
            {
                sbIsGrupo.Append("false|");
            }
            sbIsGrupo.Append($"{idempresa}|{idsucursal}");

            // Seleccion packs six pipe-separated parts in a fixed order: second-grouping flag,
            // first-grouping flag, raw analytics list, totals flag, company and branch, for
            // example "true|false|b,c|true|1|2".
            p.Seleccion = sbIsGrupo.ToString();

            //obtener where
            var sbWhere = new StringBuilder();
            // The where text is passed verbatim from index 10, with nothing added or checked here.
            sbWhere.Append(parametros.GetValue(10).ToString());

            forSelect = _DAO.ObtenerRelacionesAnaliticasComisionistas(fechaInicio, fechaFinal,
             sbWhere.ToString(), sbOrderBy.ToString());

            // HttpSessionState.Add overwrites an existing key, so each call replaces the previous
            // report's parameters and rows; these two entries are the method's only output.
            HttpContext.Current.Session.Add("ImpresionParametros",p);
            HttpContext.Current.Session.Add("ImpresionListObject",forSelect);

        }

        /// <summary>
        /// Only idMovimiento selects data; origen, serie and folio appear only in the log
        /// description written at the end.
        /// </summary>
        public void EliminarMovimientoInventario(Int64 idMovimiento, string origen = "", string serie = "", string folio = "")
        {
            // The collaborators are looked up by name in the Spring context on each call instead
            // of through fields.
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            var _mockDaoArticuloCosteo = (IArticuloCosteoDAO)applicationContext.GetObject("ArticuloCosteoDAO");
            var _mockServiciosBitacora = (IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            var _mockServiciosConfiguracionGlobal = applicationContext.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            var _mockServiciosUsuario = applicationContext.GetObject("ServiciosUsuario") as IServiciosUsuario;
            var _mockServiciosLotesMovimientosDetalles = applicationContext.GetObject("ServiciosLotesMovimientosDetalle") as IServiciosLotesMovimientosDetalle;
            var _mockServiciosBaseDatos = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            // Every read below and the final batch share this transaction for sm.currentDataBase,
            // so the batch sees the same data the reads inspected.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var Query = new StringBuilder();
            List<string> listaPedimentos = new List<string>();
            var qconsultaPedimentos = string.Format("select ifa.numeroPedimento from   tblMovimientosInventariosDetalle mid  with(nolock)  inner join tblInformacionAduanera ifa  with(nolock)  on ifa.idMovimientoInventarioDetalle = mid.id inner join tblMovimientosInventarios mii  with(nolock)  on mii.id = mid.idMovimiento  where  mii.id  =  {0}", idMovimiento);
            var dtListaPedimentos = _mockServiciosBaseDatos.ObtenerDataTable(transaction, qconsultaPedimentos);
            if (dtListaPedimentos.Rows.Count > 0)
            {
                foreach (DataRow row in dtListaPedimentos.Rows)
                {
                    listaPedimentos.Add(row[0].ToString());
                }
            }
            var dtTipoCostoVenta = _mockServiciosBaseDatos.ObtenerDataTable(transaction,
                " select top 1 tipoCostoVenta from tblCuentasInventario cui inner join tblMovimientosInventariosDetalle mid on mid.idCuentaInventario = cui.id where mid.idMovimiento =  " +
                idMovimiento);
            // With no detail rows the cost type stays 0, which skips the cost-relink step just
            // like type 1.
            int tipoCostoVenta = 0;
            if (dtTipoCostoVenta.Rows.Count > 0)
            {
                tipoCostoVenta = int.Parse(dtTipoCostoVenta.Rows[0][0].ToString());
            }
            if (tipoCostoVenta != 1 && tipoCostoVenta != 0)
            {
                // The cost rows of this movement are gathered into the global temp table ##tempAC
                // so that any other cost row whose idAfecta points at them is cleared before those
                // cost rows are deleted further down in the batch.
                Query.AppendFormat(" select ac.id as idArticuloCosteo into ##tempAC from tblMovimientosInventarios mi  with(nolock)  inner join tblMovimientosInventariosDetalle mid with(nolock)   on mid.idMovimiento = mi.id inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id where mi.id = {0}   ", idMovimiento);
                Query.AppendFormat(" update ac set idAfecta = null from tblArticuloCosteo ac  with(rowlock)  inner join ##tempAC TAC on tac.idArticuloCosteo = ac.idAfecta where tac.idArticuloCosteo = ac.idAfecta ");
                Query.Append("  drop table ##tempAC ");
            }
            Int32 claveConcepto = 0;
            Int64 cvemovimientoinventario = 0;
            DateTime fechaMovimiento = DateTime.Now;
            Int32 idempresa = 0;
            Int32 idsucursal = 0;
            var dtConcepto = _mockServiciosBaseDatos.ObtenerDataTable(transaction,
                " select  top 1  ces.clave, mii.clave, mii.fecha,mii.idEmpresa, mii.idSucursal from tblMovimientosInventarios mii   with(nolock)  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id   inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida where mii.id =  " +
                idMovimiento);
            // If the movement has no detail row, the concept key, company and branch stay 0 and
            // the movement number stays 0 in the log text.
            if (dtConcepto.Rows.Count > 0)
            {
                claveConcepto = int.Parse(dtConcepto.Rows[0][0].ToString());
                cvemovimientoinventario = Int64.Parse(dtConcepto.Rows[0][1].ToString());
                fechaMovimiento = Convert.ToDateTime(dtConcepto.Rows[0][2].ToString());
                idempresa = int.Parse(dtConcepto.Rows[0][3].ToString());
                idsucursal = int.Parse(dtConcepto.Rows[0][4].ToString());

            }
            // Concept keys up to 100, and key 201, are handled as entries: only the entry-side
            // links on identified articles and customs records are cleared. Any other key, for
            // example 150, is handled as an exit. A key of 0 from a missing row also counts as an
            // entry.
            if (claveConcepto <= 100 || claveConcepto == 201)
            {
                Query.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalle = null,idArticuloCosteo = null   from tblMovimientosInventarios mi   with(rowlock)   inner join tblMovimientosInventariosDetalle mid  with(rowlock)  on mid.idMovimiento = mi.id     inner join tblArticuloIdentificado aif  with(rowlock)  on aif.idMovimientoInventarioDetalle = mid.id   where mi.id = {0}  ", idMovimiento);
                Query.AppendFormat(" update ifa set idMovimientoInventarioDetalle = null, idArticuloCosteo = null  from tblMovimientosInventarios mi  with(rowlock)   inner join tblMovimientosInventariosDetalle mid  with(rowlock)  on mid.idMovimiento = mi.id  inner join tblInformacionAduanera ifa  with(rowlock)  on ifa.idMovimientoInventarioDetalle = mid.id  where mi.id = {0}  ", idMovimiento);
            }
            else
            {
                // Returns the sold quantity to the customs record: with cantidadVenta 5,
                // cantidadSalida 8 and existencia 2, the record ends with cantidadSalida 3 and
                // existencia 7.
                Query.AppendFormat(" update ifa set cantidadSalida = ifa.cantidadSalida - mid.cantidadVenta, existencia = ifa.existencia + mid.cantidadVenta  from tblMovimientosInventariosDetalle mid  with(rowlock)   inner join tblMovimientosInventarios mii   with(rowlock)  on mii.id = mid.idMovimiento left join tblInformacionAduanera ifa  with(rowlock)  on ifa.idMovimientoInventarioDetalleSalida = mid.id   where mii.id = {0}   ", idMovimiento);
                Query.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalleSalida = null,idArticuloCosteoSalida = null   from tblMovimientosInventarios mi    inner join tblMovimientosInventariosDetalle mid  with(rowlock)  on mid.idMovimiento = mi.id     inner join tblArticuloIdentificado aif with(rowlock)  on aif.idMovimientoInventarioDetalleSalida = mid.id    where mi.id = {0}   ", idMovimiento);
                Query.AppendFormat(" update ifa set idMovimientoInventarioDetalleSalida = null, idArticuloCosteoSalida = null  from tblMovimientosInventarios mi   with(rowlock)  inner join tblMovimientosInventariosDetalle mid  with(rowlock)  on mid.idMovimiento = mi.id  inner join tblInformacionAduanera ifa  with(rowlock)  on ifa.idMovimientoInventarioDetalleSalida = mid.id  where mi.id = {0} ", idMovimiento);
            }

            // Deletes run children before parents: cost rows, then detail rows, then the movement
            // header.
            Query.AppendFormat(" delete ac from  tblMovimientosInventariosDetalle mid    with(rowlock)  inner join tblArticuloCosteo ac   with(rowlock) on ac.idMovimientoInventarioDetalle = mid.id where mid.idMovimiento = {0}  ", idMovimiento);
            Query.AppendFormat(" delete mid from  tblMovimientosInventariosDetalle mid   with(rowlock) where mid.idMovimiento = {0}   ", idMovimiento);
            Query.AppendFormat(" delete mi from tblMovimientosInventarios mi    with(rowlock)  where mi.id = {0}   ", idMovimiento);

            // This read runs now, before the batch executes, so the detail rows still exist;
            // isnull turns null columns into 0 so the parses below see a number.
            var dtmovimientosinventariodetalle = _mockServiciosBaseDatos.ObtenerDataTable(transaction,
              " select mid.id, mid.idArticuloServicio, isnull(art.manejoLotes,0) , isnull(mid.idComprobanteCompraDetalle,0) , isnull(mid.idComprobanteVentaDetalle,0), isnull(mid.cantidadVenta,0) , isnull(mid.idCuentaInventario,0) from tblMovimientosInventarios mii   with(nolock)  inner join tblMovimientosInventariosDetalle mid   with(nolock)  on mid.idMovimiento = mii.id  inner join tblArticulos art   with(nolock)  on art.id = mid.idArticuloServicio where mii.id =  " +
              idMovimiento);
            if (dtmovimientosinventariodetalle.Rows.Count > 0)
            {
                foreach (DataRow row in dtmovimientosinventariodetalle.Rows)
                {
                    Int64 movimientodetalle = 0;
                    Int64 articuloinventario = 0;
                    Boolean manejalotes = false;
                    Int64 idcomprabodetalle = 0;
                    Int64 idventadetalle = 0;
                    decimal CantidadVenta = 0;
                    Int32 cuentainventario = 0;


                    movimientodetalle = Int64.Parse(row[0].ToString());
                    articuloinventario = Int64.Parse(row[1].ToString());
                    manejalotes = Convert.ToBoolean(row[2].ToString());
                    idcomprabodetalle = Int64.Parse(row[3].ToString());
                    idventadetalle = Int64.Parse(row[4].ToString());
                    CantidadVenta = decimal.Parse(row[5].ToString());
                    cuentainventario = Int32.Parse(row[6].ToString());

                    // A detail with a purchase link takes the purchase branch even if it also has
                    // a sale link; details with neither link, or whose article does not use lots,
                    // add no lot statements.
                    if (idcomprabodetalle != 0)
                    {
                        //articulo que maneja lote y es compra,antes de eliminarlo validar que no exista algun detalle o movimiento posterior a la compra.
                        if (manejalotes == true)
                        {

                            //Obtener el lote que se agregó en la entrada, y verificar que no tenga movimientos posteriores, si no agregar a la query los deletes.
                            var lotesMovimientosIventarios =
                                _mockServiciosLotesMovimientosDetalles.ObtenerLotesPorIdMovimientoInventarioDetalle(
                                    movimientodetalle);

                            if (lotesMovimientosIventarios != null)
                            {
                                if (lotesMovimientosIventarios.Count > 0)
                                {
                                    // The deletes for a lot are appended before its movement
                                    // check; if the check throws, the batch never reaches the
                                    // execution call, so none of the appended statements run.
                                    foreach (LotesdeInventario lote in lotesMovimientosIventarios)
                                    {
                                        LotesdeInventario lotemovimiento = lote;

                                        //eliminar el idlotedemoviminetodetalle
                                        Query.AppendFormat(" delete lod from tblLotesMovimientosDetalle lod   with(rowlock)  where lod.idLote = {0}", lotemovimiento.Id);

                                        //Eliminar el lote
                                        Query.AppendFormat(" delete lot from tblLotesdeInventario lot   with(rowlock)  where lot.id = {0}", lotemovimiento.Id);

                                        //verificar si el lote a eliminar tiene movimientos posteriores a la compra
                                        Boolean existemovimientoenlote = _mockServiciosLotesMovimientosDetalles
                                            .DeterminarLoteTieneMovimientos(lotemovimiento.Id);
                                        if (existemovimientoenlote == true)
                                        {
                                            // The throw leaves the method before the header delete
                                            // and the log entry, and the caller's transaction is
                                            // left as it is.
                                            throw new VelleLio.Base.Excepciones.VelleLioException(
                                                "Se intento Eliminar un registro de Articulo que maneja lotes y el Lote ya tiene movimientos posteriores a la compra", 0, "");
                                        }
                                    }
                                }
                            }


                        }
                    }
                    else if (idventadetalle != 0)
                    {
                        if (manejalotes == true)
                        {
                            LotesdeInventario lotemovimiento;
                            var lotesMovimientosIventarios =
                                _mockServiciosLotesMovimientosDetalles.ObtenerLotesPorIdMovimientoInventarioDetalle(
                                    movimientodetalle);

                            if (lotesMovimientosIventarios != null)
                            {
                                if (lotesMovimientosIventarios.Count > 0)
                                {
                                    foreach (LotesdeInventario lote in lotesMovimientosIventarios)
                                    {
                                        lotemovimiento = lote;

                                        //se elimina el det de lote y movimiento
                                        Query.AppendFormat(" delete lod from tblLotesMovimientosDetalle lod    with(rowlock)   where lod.idLote = {0} and  lod.idMovimientoInventarioDetalle = {1} ", lotemovimiento.Id, movimientodetalle);
                                        //actualiza el lote devolviéndole la cantidad de la venta.
                                        Query.AppendFormat(" update lot set saldo = lot.saldo + " + CantidadVenta  + " , lot.cantidadEnSalidas = lot.cantidadEnSalidas - " + CantidadVenta + " from tblLotesdeInventario lot   with(rowlock)   where lot.id = {0}  and  lot.idCuentaInventario = {1} ", lotemovimiento.Id, cuentainventario);
                                        //elimina los detalles y lotes que ya no tienen movimientos.
                                        Query.Append("  delete lod from tblLotesMovimientosDetalle lod   with(rowlock)   left join tblMovimientosInventariosDetalle mid   with(rowlock)   on mid.id = lod.idMovimientoInventarioDetalle  left join tblLotesdeInventario lot    with(rowlock)   on lot .id = lod.idLote where (mid.id is null or lot.id is null)");
                                        Query.Append("  delete lot from tblLotesdeInventario lot   with(rowlock)  left join tblLotesMovimientosDetalle lod   with(rowlock)   on lod.idlote = lot.id where lod.id is null  ");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The whole accumulated batch runs in one call, in the exact order the statements were
            // appended.
            _mockServiciosBaseDatos.EjecutarAccionTablaPorQuery(transaction, Query.ToString());

            var Descripcion = string.Empty;
            //agregar en la bitacora el concepto de la eliminación.
            if (idMovimiento != 0)
            {
                // With movement number 45, origen "Ventas", serie "A" and folio "12", the text
                // ends "Folio Mov. :45, Desde: Ventas, Documento :A12", because serie and folio
                // are joined with no separator.
                Descripcion = "Movimiento de Inventario ELIMINADO por MODIFICACION del documento origen,  Folio Mov. :" + cvemovimientoinventario + ", Desde: " + origen + ", Documento :" + serie + folio ;

                // Company and branch come from the concept read and are 0 when it found no row;
                // the branch name is always the fixed text "Matriz", and the entry is recorded as
                // a deletion.
                var BitacoraSistema = new Bitacora
                {
                    Catalogo = "MovimientoInventario",
                    Fecha = DateTime.Now,
                    Descripcion = Descripcion,
                    IdEmpresa = idempresa,
                    NombreEmpresa = "",
                    IdSucursal = idsucursal,
                    NombreSucursal = "Matriz",
                    IdUsuario = int.Parse(this.sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Baja
                };

                _mockServiciosBitacora.GrabarBitacora(BitacoraSistema, sm.cadenaConexion.ToString(), true);
            }
        }
    }
}
