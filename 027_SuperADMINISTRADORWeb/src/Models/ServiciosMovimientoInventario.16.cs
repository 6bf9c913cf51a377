/*
 * Reads inventory movements (MovimientoInventario headers with their MovimientoInventarioDetalle
 * lines) and related values, mostly through raw SQL run on the current SqlTransaction and mapped
 * by hand from DataTable columns by position. Collaborating services are fetched by object name
 * from the Spring application context inside each method, and simple lookups are handed to the
 * inherited _DAO. It also computes the next movement number for a policy type, scoped by company,
 * branch, year and optionally month. It also resolves a sale or purchase detail id to its document
 * id plus a print schema key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using VelleLio.Infraestructure.Core;
using Spring.Context.Support;
using System.Text;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using System.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
    

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario: ServiciosBarraBotones<MovimientoInventario,int>,IServiciosMovimientoInventario
    {
        /// <summary>
        /// Passes the date range and the caller's where and orderBy fragments straight to the DAO.
        /// The result is an untyped list whose row shape is set by the DAO query, so callers must
        /// know which columns each element holds.
        /// </summary>
        public IList<Object> ObtenerMovimientosListaPedimentos(string fInicio, string fFin, string where, string orderBy)
        {
            return _DAO.ObtenerMovimientosListaPedimentos(fInicio, fFin, where, orderBy);
        }





        /// <summary>
        /// Looks up the movement linked to a sales document detail id through the DAO. What comes
        /// back when nothing matches is decided by the DAO.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventario(long idDoctoVtaDetalle)
        {
            MovimientoInventario arr = _DAO.ObtenerMovimientoInventarioPorIdDocumentoDetalle(idDoctoVtaDetalle);
            return arr;

        }



        /// <summary>
        /// Computes the next movement number (Clave) for a policy type within a company, branch and
        /// year. When the policy type numbers exclusively per month, the month is added to the
        /// scope. It reads the current maximum Clave in that scope and adds one. If the existing
        /// keys are 1..41 it returns 42, and with no matching movements it returns 1.
        /// </summary>
        public int ObtenerNuevoFolioTipoPoliza(int idTipoPoliza,int tipoMov,int idEmpresa,int idSucursal,DateTime fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The policy-type service is resolved by object name from the Spring context on every
            // call. The direct cast throws if the object is not an IServiciosTipoPoliza.
            IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");


            // The policy type is loaded only to read IniciaNumeracion, which decides below whether
            // numbering is monthly or yearly.
            TipoPoliza tPoliza = serviciosTipoPoliza.FindById(idTipoPoliza);
            
            int folioFinal = 0;

            object arr = null;

            // The query uses entity and property paths such as m.TipoPoliza.Id instead of table
            // columns, and it runs through the DAO's FindObjectsByQuery.
            StringBuilder query = new StringBuilder(" select  max(m.Clave) from MovimientoInventario as m ");

            query.Append(" where m.TipoPoliza.Id = " + idTipoPoliza + " and  m.Empresa.Id = " + idEmpresa + " and Sucursal.Id = " + idSucursal);

            // Numbering is always scoped to the calendar year of fecha, so the first movement of a
            // new year gets 1.
            query.Append(" and m.Anio = " + fecha.Year);

            // With ExclusivoXMes, a fecha in month 3 scans only Mes = 3 of that year, so each
            // month restarts at 1. With any other setting the numbers run across the whole year.
            if (tPoliza.IniciaNumeracion == (int)ESerieFolioComprobanteCompra.ExclusivoXMes)
            {

                query.Append(" and m.Mes = " + fecha.Month);
            }

            // The second argument is passed as 1. The result is treated below as an ArrayList
            // whose first item is the MAX value.
            arr =_DAO.FindObjectsByQuery(query.ToString(),1);

            // MAX over no rows yields null, which marks the first movement of the period.
            if (((System.Collections.ArrayList)arr)[0] == null)
            {

                folioFinal = 1;
            }
            else
            {

                // The unboxing cast needs Clave to come back as a boxed int exactly. Any other
                // numeric type throws InvalidCastException.
                folioFinal = (int)((System.Collections.ArrayList)arr)[0];
                folioFinal++;
            }


            return folioFinal;





        }



        /// <summary>
        /// Returns a two-element array: [0] is the sale or purchase document id as a boxed long,
        /// and [1] is the print schema key as a boxed int. Callers must unbox them to those exact
        /// types. tipo chooses between sales and purchases. For sales only, pantallaOrigen says how
        /// the incoming id is to be read.
        /// </summary>
        public object[] ObtenerIdComprobanteyEsquemaPorIdMovimientoVentaDetalle(long idMovVentaDetalle,int tipo, int pantallaOrigen)
        {
            //tipo 1.- venta 2.- compra
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = ctx.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;
            IServiciosSerieFolioComprobanteCompra serfolComprobanteComp = ctx.GetObject("ServiciosSerieFolioComprobanteCompra") as IServiciosSerieFolioComprobanteCompra;
            IServiciosCompra serviciosCompra = ctx.GetObject("ServiciosCompra") as IServiciosCompra;
            // The scalar lookups below run through this service on the current transaction.
            IServiciosBaseDatos ServiciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            IServiciosVenta serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            // The id stays 0 when no branch below assigns it, for example a sale coming from the
            // quotation screen or from any screen not listed.
            long idComprobanteVentaCompra = 0;
            if (tipo == 1)
            {
                switch (pantallaOrigen)
                {
                    case (int)EPantallaOrigenDocumentoVenta.Venta :
                        // From the sales screen the incoming id is a detail row id, so the header
                        // id is found by joining the detail table to its document. If no detail
                        // row matches, the scalar is null and unboxing it to long throws.
                        idComprobanteVentaCompra =(long)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select doc.id from tblDocumentosVentasEmitidos doc with(nolock) inner join tblDocumentosVentasEmitidosDetalle det with(nolock) on det.idDocumentoVentaEmitido = doc.id where det.id =  " + idMovVentaDetalle);
                        break;
                    case (int)EPantallaOrigenDocumentoVenta.Remisiones:
                        // From the remissions screen the incoming id is already taken as the
                        // document id, so no query is made.
                        idComprobanteVentaCompra = idMovVentaDetalle;
                        break;
                    case (int)EPantallaOrigenDocumentoVenta.Cotizacion:
                        break;
                    default:
                        break;
                }

  
            }
            else
            {
                // Every tipo other than 1 is treated as a purchase and is resolved the same way,
                // through the purchase detail and document tables.
                idComprobanteVentaCompra = (long)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select doc.id from tblDocumentosComprasEmitidos doc with(nolock) inner join tblDocumentosComprasEmitidosDetalle det with(nolock) on det.idDocumentoCompraEmitido = doc.id where det.id =  " + idMovVentaDetalle);
            }
            


            // This is the default schema, kept whenever no sale-specific print series is found
            // below.
            int idEsquema = (int)EPlantillasImpresion.Documentos;


            //SI ES PARA UNA FACTURA LO BUSCO APARTIR DE LA SERIEFOLIODOCUMENTOS Y CON ESO OBTENGO EL NUMERO DE ESQUEMA



            Venta venta = null;

            if (tipo == (int)ETipoDocumentoVentaCompra.Venta)
            {

                // Only a loaded sale can override the schema. The id passed here may be 0 when the
                // screen branch above assigned nothing.
                venta = serviciosVenta.ObtenerVentaPorIdPantalla(idComprobanteVentaCompra, sm.cadenaConexion, false);

            }
            if (venta != null)
            {
                // The print series is looked up by the sale's company, branch, voucher type and
                // series. Its schema's Clave replaces the default only when a series is found.
                SerieFolioDocumento serieFolioDocumento = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie);
                if (serieFolioDocumento != null)
                {
                    idEsquema = serieFolioDocumento.Esquema.Clave;

                }

            }
            object[] arrObj = new object[2];
            arrObj[0] = idComprobanteVentaCompra;
            arrObj[1] = idEsquema;

            return arrObj;
        }

        /// <summary>
        /// This is the public entry for a purchase id. It delegates to the grouped reader that also
        /// fills account and concept keys and names, not to the single-row reader that follows.
        /// </summary>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteCompra(long idCompra)
        {
            return ObtenerMovimientoInventarioConDetallePorComprobanteCompraSQL(idCompra);

        }

        /// <summary>
        /// Reads the movements tied to a purchase document using select *, so column positions
        /// follow the table layouts. The code reads indexes 0–18 as header fields, 19 as the
        /// policy-type key and 20 onward as detail fields. Adding or reordering columns in either
        /// table shifts every index read below.
        /// </summary>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteCompraSQL(long idCompra)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // The SQL readers take the current SqlTransaction from NHibernateHelper, so their
            // queries run inside that transaction and see its uncommitted writes.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string query = string.Format(" select mii.*,tpo.clave,mid.* from tblMovimientosInventarios mii with(nolock) inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mii.id " +
                            " inner join tblDocumentosComprasEmitidosDetalle ced with(nolock) on ced.id = mid.idComprobanteCompraDetalle " +
                            " inner join tblDocumentosComprasEmitidos cem with(nolock) on cem.id = ced.idDocumentoCompraEmitido " +
                            " inner join tblTiposPolizas tpo with(nolock) on tpo.id = mii.idTipoPoliza " +
                            "where cem.id =  {0}", idCompra);

            DataTable dt =ServiciosBaseDatos.ObtenerDataTable(tran, query);


            IList<MovimientoInventario> cargoAbonos = new List<MovimientoInventario>();

            if (dt.Rows.Count > 0)
            {

                foreach (DataRow dr in dt.Rows)
                {

                    MovimientoInventario mov = new MovimientoInventario();
                    // Values are parsed from their string form. A DBNull column prints as an empty
                    // string, which makes int.Parse, long.Parse or decimal.Parse throw
                    // FormatException.
                    mov.Id = int.Parse(dr[0].ToString());
                    mov.Clave =int.Parse(dr[5].ToString());
                    mov.Empresa=new EmpresaDTO{Id=int.Parse(dr[1].ToString())};
                    mov.Sucursal = new SucursalDTO { Id = int.Parse(dr[2].ToString()) };
                    // Fecha and Hora both come from the same column, so Hora carries the full
                    // stored date-time.
                    mov.Fecha = Convert.ToDateTime(dr[8].ToString());
                    mov.Hora = Convert.ToDateTime(dr[8].ToString());
                    mov.Anio = int.Parse(dr[6].ToString());
                    mov.Mes = int.Parse(dr[7].ToString());
                    // Only the policy type's id and key are filled. The other related objects in
                    // this mapping carry just their ids.
                    mov.TipoPoliza = new TipoPoliza { Id = int.Parse(dr[4].ToString()), Clave = dr[19].ToString() };




                    IList<MovimientoInventarioDetalle> cargosAbonos = new List<MovimientoInventarioDetalle>();
                    MovimientoInventarioDetalle arrDetalle = new MovimientoInventarioDetalle();

                    arrDetalle.Id = int.Parse(dr[20].ToString());

                    arrDetalle.MovimientoInventario = mov;
                    arrDetalle.MovimientoAutomatico = Convert.ToBoolean(dr[39].ToString());
                    arrDetalle.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[22].ToString()) };
                    arrDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(dr[24].ToString()) };
                    arrDetalle.ArticuloServicio = new ArticuloDTO { Id = int.Parse(dr[23].ToString()) };
                    arrDetalle.CargoAbono = dr[47].ToString();
                    arrDetalle.Usuario = new UsuarioDTO { Id = int.Parse(dr[49].ToString()) };
                    arrDetalle.Orden = int.Parse(dr[25].ToString());
                    arrDetalle.ComprobanteSerie = dr[26].ToString();
                    arrDetalle.ComprobanteFolio = long.Parse(dr[27].ToString());
                    arrDetalle.MovimientoAutomatico = Convert.ToBoolean(dr[39].ToString());
                    arrDetalle.CantidadCompra = decimal.Parse(dr[40].ToString());
                    arrDetalle.CantidadVenta = decimal.Parse(dr[41].ToString());
                    arrDetalle.CostoUnitarioCompra = decimal.Parse(dr[43].ToString());
                    arrDetalle.CostoUnitarioVenta = decimal.Parse(dr[44].ToString());
                    arrDetalle.ImporteCargo = decimal.Parse(dr[45].ToString());
                    arrDetalle.ImporteAbono = decimal.Parse(dr[46].ToString());
                    arrDetalle.Fecha = Convert.ToDateTime(dr[50].ToString());
                    arrDetalle.Hora = Convert.ToDateTime(dr[51].ToString());
                    // A DataRow indexer returns DBNull rather than null for an empty column, and
                    // DBNull prints as an empty string. The inner check is therefore what leaves
                    // ComprobanteCompraDetalle unset when there is no purchase link.
                    if (dr[54] != null)
                    {
                        if (dr[54].ToString() != "")
                        {
                            arrDetalle.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = long.Parse(dr[54].ToString())};
                        }
                    }


                    cargosAbonos.Add(arrDetalle);
                    mov.MovimientosDetalle = cargosAbonos;
                    cargoAbonos.Add(mov);
                    // The loop stops after the first row, so the result holds at most one movement
                    // with a single detail line.
                    break;


                    

                }


            }


            return cargoAbonos;

        }

        /// <summary>
        /// Reads all movement detail lines linked to a purchase document. Its explicit column list
        /// fixes the indexes: 0–8 are header and policy-type fields, 9–27 are detail fields, and
        /// 28–31 are account and concept keys and names. The inner joins drop any detail whose
        /// purchase detail, account or concept row is missing.
        /// </summary>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioConDetallePorComprobanteCompraSQL(long idCompra)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string query = string.Format(" select mii.id, mii.clave,mii.idEmpresa, mii.idSucursal, mii.fecha, mii.anio, mii.mes,mii.idTipoPoliza,tpo.clave, mid.id, " +
                              "mid.movimientoAutomatico,mid.idCuentaInventario,mid.idConceptoEntradaSalida,mid.idArticuloServicio, mid.CargoAbono, mid.idPersona, mid.Orden," +
                              "mid.ComprobanteSerie, mid.ComprobanteFolio,   mid.CantidadCompra, mid.CantidadVenta, mid.CostoUnitarioCompra,mid.CostoUnitarioVenta, " +
                              "mid.ImporteCargo, mid.ImporteAbono, mid.fecha,mid.hora,mid.idComprobanteCompraDetalle,   cui.clave,cui.nombre, ces.clave, ces.nombre " +
                            "from tblMovimientosInventarios mii with(nolock) " +
                            "inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mii.id  " +
                            "inner join tblDocumentosComprasEmitidosDetalle ced with(nolock) on ced.id = mid.idComprobanteCompraDetalle  " +
                            "inner join tblDocumentosComprasEmitidos cem with(nolock) on cem.id = ced.idDocumentoCompraEmitido  " +
                            "inner join tblTiposPolizas tpo with(nolock) on tpo.id = mii.idTipoPoliza  " +
                            "inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida " +
                            "inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario " +
                            "where cem.id =  {0}", idCompra);

            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(tran, query);
            IList<MovimientoInventario> cargoAbonos = new List<MovimientoInventario>();

            if (dt.Rows.Count > 0)
            {
                // One movement object is shared by every row. Each row overwrites its header
                // fields, so they end with the last row's values, and the same reference is added
                // to the result once per row. For three rows the list holds three entries that are
                // one object, whose MovimientosDetalle holds the three details.
                MovimientoInventario mov = new MovimientoInventario();

                IList<MovimientoInventarioDetalle> cargosAbonos = new List<MovimientoInventarioDetalle>();

                foreach (DataRow dr in dt.Rows)
                {

                    mov.Id = int.Parse(dr[0].ToString());
                    mov.Clave = int.Parse(dr[1].ToString());
                    mov.Empresa = new EmpresaDTO { Id = int.Parse(dr[2].ToString()) };
                    mov.Sucursal = new SucursalDTO { Id = int.Parse(dr[3].ToString()) };
                    mov.Fecha = Convert.ToDateTime(dr[4].ToString());
                    mov.Hora = Convert.ToDateTime(dr[4].ToString());
                    mov.Anio = int.Parse(dr[5].ToString());
                    mov.Mes = int.Parse(dr[6].ToString());
                    mov.TipoPoliza = new TipoPoliza { Id = int.Parse(dr[7].ToString()), Clave = dr[8].ToString() };



                    MovimientoInventarioDetalle arrDetalle = new MovimientoInventarioDetalle();

                    arrDetalle.Id = int.Parse(dr[9].ToString());

                    // Each detail points back to the shared movement, so all details see the same
                    // header object.
                    arrDetalle.MovimientoInventario = mov;
                    arrDetalle.MovimientoAutomatico = Convert.ToBoolean(dr[10].ToString());
                    // Account and concept keys are parsed as int, while the policy-type key is
                    // kept as a string.
                    arrDetalle.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[11].ToString()), Clave = int.Parse(dr[28].ToString()), Nombre = dr[29].ToString() };
                    arrDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(dr[12].ToString()), Clave = int.Parse(dr[30].ToString()), Nombre = dr[31].ToString() };
                    arrDetalle.ArticuloServicio = new ArticuloDTO { Id = int.Parse(dr[13].ToString()) };
                    arrDetalle.CargoAbono = dr[14].ToString();
                    arrDetalle.Usuario = new UsuarioDTO { Id = int.Parse(dr[15].ToString()) };
                    arrDetalle.Orden = int.Parse(dr[16].ToString());
                    arrDetalle.ComprobanteSerie = dr[17].ToString();
                    arrDetalle.ComprobanteFolio = long.Parse(dr[18].ToString());
                    arrDetalle.CantidadCompra = decimal.Parse(dr[19].ToString());
                    arrDetalle.CantidadVenta = decimal.Parse(dr[20].ToString());
                    arrDetalle.CostoUnitarioCompra = decimal.Parse(dr[21].ToString());
                    arrDetalle.CostoUnitarioVenta = decimal.Parse(dr[22].ToString());
                    arrDetalle.ImporteCargo = decimal.Parse(dr[23].ToString());
                    arrDetalle.ImporteAbono = decimal.Parse(dr[24].ToString());
                    arrDetalle.Fecha = Convert.ToDateTime(dr[25].ToString());
                    arrDetalle.Hora = Convert.ToDateTime(dr[26].ToString());

                    // The purchase link is stored both as an object and as a raw id. The inner
                    // join on this column means it is never DBNull here.
                    arrDetalle.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = long.Parse(dr[27].ToString()) };
                    arrDetalle.idComprobanteCompraDetalle = long.Parse(dr[27].ToString());
                    

                    cargosAbonos.Add(arrDetalle);
                    
                    cargoAbonos.Add(mov);




                }
                // Details are attached once, after the loop. With no rows the method returns an
                // empty list and no movement is built.
                mov.MovimientosDetalle = cargosAbonos;
            }


            return cargoAbonos;

        }

        /// <summary>
        /// Uses the same mapping as the purchase-id reader but filters by one or more purchase
        /// detail ids given as a comma-separated string. It also returns company and branch keys
        /// and names at indexes 32–35.
        /// </summary>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioConDetallePorComprobanteCompraDetalleSQL(string idCompraDetalle)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The id list is split on commas and trimmed, and only entries that parse as long are
            // kept before going into the IN clause. For example "12, x ,7" becomes "12,7". A null
            // input is treated as an empty string.
            string idsDetalle = string.Join(",", (idCompraDetalle ?? string.Empty).Split(',').Select(s => s.Trim()).Where(s => { long n; return long.TryParse(s, out n); }));

            string query = string.Format(" select mii.id, mii.clave,mii.idEmpresa, mii.idSucursal, mii.fecha, mii.anio, mii.mes,mii.idTipoPoliza,tpo.clave, mid.id, " +
                               "mid.movimientoAutomatico,mid.idCuentaInventario,mid.idConceptoEntradaSalida,mid.idArticuloServicio, mid.CargoAbono, mid.idPersona, mid.Orden," +
                               "mid.ComprobanteSerie, mid.ComprobanteFolio,   mid.CantidadCompra, mid.CantidadVenta, mid.CostoUnitarioCompra,mid.CostoUnitarioVenta, " +
                               "mid.ImporteCargo, mid.ImporteAbono, mid.fecha,mid.hora,mid.idComprobanteCompraDetalle,  cui.clave,cui.nombre, ces.clave, ces.nombre , emp.clave, emp.nombre , suc.clave, suc.nombre " +
                            "from tblMovimientosInventarios mii with(nolock) " +
                            "inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mii.id  " +
                            "inner join tblDocumentosComprasEmitidosDetalle ced with(nolock) on ced.id = mid.idComprobanteCompraDetalle  " +
                            "inner join tblTiposPolizas tpo with(nolock) on tpo.id = mii.idTipoPoliza  " +
                            "inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida " +
                            "inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario " +
                            "inner join tblEmpresas emp with(nolock) on emp.id = mii.idEmpresa  " +
                            "inner join tblSucursales suc with(nolock) on suc.id = mii.idSucursal  " +
                            "where ced.id in  ({0})", idsDetalle);

            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(tran, query);
            IList<MovimientoInventario> cargoAbonos = new List<MovimientoInventario>();

            if (dt.Rows.Count > 0)
            {
                MovimientoInventario mov = new MovimientoInventario();

                IList<MovimientoInventarioDetalle> cargosAbonos = new List<MovimientoInventarioDetalle>();

                foreach (DataRow dr in dt.Rows)
                {

                    mov.Id = int.Parse(dr[0].ToString());
                    mov.Clave = int.Parse(dr[1].ToString());
                    // Company and branch get id, key and name here, while the purchase-id reader
                    // sets only their ids.
                    mov.Empresa = new EmpresaDTO { Id = int.Parse(dr[2].ToString()), Clave = int.Parse(dr[32].ToString()), Nombre = dr[33].ToString() };
                    mov.Sucursal = new SucursalDTO { Id = int.Parse(dr[3].ToString()), Clave = int.Parse(dr[34].ToString()), Nombre = dr[35].ToString() };
                    mov.Fecha = Convert.ToDateTime(dr[4].ToString());
                    mov.Hora = Convert.ToDateTime(dr[4].ToString());
                    mov.Anio = int.Parse(dr[5].ToString());
                    mov.Mes = int.Parse(dr[6].ToString());
                    mov.TipoPoliza = new TipoPoliza { Id = int.Parse(dr[7].ToString()), Clave = dr[8].ToString() };



                    MovimientoInventarioDetalle arrDetalle = new MovimientoInventarioDetalle();

                    arrDetalle.Id = int.Parse(dr[9].ToString());

                    arrDetalle.MovimientoInventario = mov;
                    arrDetalle.MovimientoAutomatico = Convert.ToBoolean(dr[10].ToString());
                    arrDetalle.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[11].ToString()), Clave = int.Parse(dr[28].ToString()), Nombre = dr[29].ToString() };
                    arrDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(dr[12].ToString()), Clave = int.Parse(dr[30].ToString()), Nombre = dr[31].ToString() };
                    arrDetalle.ArticuloServicio = new ArticuloDTO { Id = int.Parse(dr[13].ToString()) };
                    arrDetalle.CargoAbono = dr[14].ToString();
                    arrDetalle.Usuario = new UsuarioDTO { Id = int.Parse(dr[15].ToString()) };
                    arrDetalle.Orden = int.Parse(dr[16].ToString());
                    arrDetalle.ComprobanteSerie = dr[17].ToString();
                    arrDetalle.ComprobanteFolio = long.Parse(dr[18].ToString());
                    arrDetalle.CantidadCompra = decimal.Parse(dr[19].ToString());
                    arrDetalle.CantidadVenta = decimal.Parse(dr[20].ToString());
                    arrDetalle.CostoUnitarioCompra = decimal.Parse(dr[21].ToString());
                    arrDetalle.CostoUnitarioVenta = decimal.Parse(dr[22].ToString());
                    arrDetalle.ImporteCargo = decimal.Parse(dr[23].ToString());
                    arrDetalle.ImporteAbono = decimal.Parse(dr[24].ToString());
                    arrDetalle.Fecha = Convert.ToDateTime(dr[25].ToString());
                    arrDetalle.Hora = Convert.ToDateTime(dr[26].ToString());

                    arrDetalle.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = long.Parse(dr[27].ToString()) };
                    arrDetalle.idComprobanteCompraDetalle = long.Parse(dr[27].ToString());


                    cargosAbonos.Add(arrDetalle);

                    // As in the purchase-id reader, the same movement reference is appended once
                    // per row, and its header ends with the last row's values.
                    cargoAbonos.Add(mov);




                }
                mov.MovimientosDetalle = cargosAbonos;
            }


            return cargoAbonos;

        }

        /// <summary>
        /// Reads one movement by its own id together with its detail lines. Unlike the purchase
        /// readers it joins no purchase, account or concept tables, so details without a purchase
        /// link are kept. Company and branch key and name sit at indexes 28–31, the slots the
        /// purchase readers use for account and concept.
        /// </summary>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioConDetallePorIdSQL(long idMov)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string query = string.Format(" select mii.id, mii.clave,mii.idEmpresa, mii.idSucursal, mii.fecha, mii.anio, mii.mes,mii.idTipoPoliza,tpo.clave, mid.id, " +
                              "mid.movimientoAutomatico,mid.idCuentaInventario,mid.idConceptoEntradaSalida,mid.idArticuloServicio, mid.CargoAbono, mid.idPersona, mid.Orden," +
                              "mid.ComprobanteSerie, mid.ComprobanteFolio,   mid.CantidadCompra, mid.CantidadVenta, mid.CostoUnitarioCompra,mid.CostoUnitarioVenta, " +
                              "mid.ImporteCargo, mid.ImporteAbono, mid.fecha,mid.hora,mid.idComprobanteCompraDetalle, emp.clave, emp.nombre, suc.clave, suc.nombre " +
                            " from tblMovimientosInventarios mii with(nolock)" +
                            " inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mii.id  " +
                            
                            " inner join tblTiposPolizas tpo with(nolock) on tpo.id = mii.idTipoPoliza  " +
                           
                            " inner join tblEmpresas emp with(nolock) on emp.id = mii.idEmpresa  " +
                            " inner join tblSucursales suc with(nolock) on suc.id = mii.idSucursal  " +
                            "where mii.id =  {0}", idMov);

            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(tran, query);
            IList<MovimientoInventario> cargoAbonos = new List<MovimientoInventario>();

            if (dt.Rows.Count > 0)
            {
                MovimientoInventario mov = new MovimientoInventario();

                IList<MovimientoInventarioDetalle> cargosAbonos = new List<MovimientoInventarioDetalle>();

                foreach (DataRow dr in dt.Rows)
                {

                    mov.Id = int.Parse(dr[0].ToString());
                    mov.Clave = int.Parse(dr[1].ToString());
                    mov.Empresa = new EmpresaDTO { Id = int.Parse(dr[2].ToString()), Clave = int.Parse(dr[28].ToString()), Nombre = dr[29].ToString() };
                    mov.Sucursal = new SucursalDTO { Id = int.Parse(dr[3].ToString()), Clave = int.Parse(dr[30].ToString()), Nombre = dr[31].ToString() };
                    mov.Fecha = Convert.ToDateTime(dr[4].ToString());
                    mov.Hora = Convert.ToDateTime(dr[4].ToString());
                    mov.Anio = int.Parse(dr[5].ToString());
                    mov.Mes = int.Parse(dr[6].ToString());
                    mov.TipoPoliza = new TipoPoliza { Id = int.Parse(dr[7].ToString()), Clave = dr[8].ToString() };



                    MovimientoInventarioDetalle arrDetalle = new MovimientoInventarioDetalle();

                    arrDetalle.Id = int.Parse(dr[9].ToString());

                    arrDetalle.MovimientoInventario = mov;
                    arrDetalle.MovimientoAutomatico = Convert.ToBoolean(dr[10].ToString());
                    // Without the account and concept joins, these related objects carry only
                    // their ids.
                    arrDetalle.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[11].ToString()) };
                    arrDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(dr[12].ToString()) };
                    arrDetalle.ArticuloServicio = new ArticuloDTO { Id = int.Parse(dr[13].ToString()) };
                    arrDetalle.CargoAbono = dr[14].ToString();
                    arrDetalle.Usuario = new UsuarioDTO { Id = int.Parse(dr[15].ToString()) };
                    arrDetalle.Orden = int.Parse(dr[16].ToString());
                    arrDetalle.ComprobanteSerie = dr[17].ToString();
                    arrDetalle.ComprobanteFolio = long.Parse(dr[18].ToString());
                    arrDetalle.CantidadCompra = decimal.Parse(dr[19].ToString());
                    arrDetalle.CantidadVenta = decimal.Parse(dr[20].ToString());
                    arrDetalle.CostoUnitarioCompra = decimal.Parse(dr[21].ToString());
                    arrDetalle.CostoUnitarioVenta = decimal.Parse(dr[22].ToString());
                    arrDetalle.ImporteCargo = decimal.Parse(dr[23].ToString());
                    arrDetalle.ImporteAbono = decimal.Parse(dr[24].ToString());
                    arrDetalle.Fecha = Convert.ToDateTime(dr[25].ToString());
                    arrDetalle.Hora = Convert.ToDateTime(dr[26].ToString());
                    // The purchase link can be DBNull here because no join requires it. In that
                    // case both ComprobanteCompraDetalle and the raw id stay unset.
                    if (dr[27] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(dr[27].ToString()))
                        {
                            arrDetalle.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = long.Parse(dr[27].ToString()) };
                            arrDetalle.idComprobanteCompraDetalle = long.Parse(dr[27].ToString());
                        }
                    }
                    



                    cargosAbonos.Add(arrDetalle);

                    // The same movement reference is appended once per detail row, so every entry
                    // in the list is that one object.
                    cargoAbonos.Add(mov);




                }
                mov.MovimientosDetalle = cargosAbonos;
            }


            return cargoAbonos;

        }

        /// <summary>
        /// Returns the ids of movements whose detail lines carry the given comprobante series and
        /// folio. The loop keeps only the first row, so the list has zero or one id.
        /// </summary>
        public IList<int> ObtenerMovimientoInventarioPorSerieFolioProduccion(string serieProd,int folio)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Single quotes are doubled so the series stays inside its SQL string literal: O'R
            // becomes O''R. A null series is formatted as an empty string, which gives the literal
            // ''.
            string serieSegura = serieProd == null ? null : serieProd.Replace("'", "''");

            // The policy-type join only drops movements without a matching policy type. None of
            // its columns are read.
            string query = string.Format(" select mii.id from tblMovimientosInventarios mii" +
                            " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id   " +
                            " inner join tblTiposPolizas tpo on tpo.id = mii.idTipoPoliza   " +
                            "where mid.comprobanteSerie = '{0}' and mid.comprobanteFolio = {1} ",serieSegura,folio);

            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(tran, query);

            IList<int> loss = new List<int>();

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    loss.Add(int.Parse(dr[0].ToString()));
                    break;
                }
            }


            return loss;

        }


       

    }
}
