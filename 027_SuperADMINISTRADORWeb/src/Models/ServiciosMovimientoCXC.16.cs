/*
 * Merges an edited receivables detail line into its stored counterpart, reads small header
 * projections and builds report data for accounts-receivable movements. The verifier report
 * assembles raw SQL from caller-supplied filter fragments. It runs that SQL through the
 * ServiciosBaseDatos object from the Spring context inside the current NHibernate transaction,
 * then maps each DataRow by column position, converting foreign-currency amounts and sorting
 * payments into age buckets. The maturity summary builds an HQL query whose entity and property
 * paths switch between client/CXC and supplier/CXP, then passes it through ObtenerSaldo and
 * ObtenerResumenVencimientos. The report generators read fixed positions of a parameter array into
 * a ParametrosReporteDTO, and ObtenerControlGlobal leaves its list and parameters in the HTTP
 * session. Several simpler methods forward straight to _DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Utils;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using System.Data;
using System.Text;
using VelleLio.Base.View;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Esta clase maneja los servicios o métodos del objeto "Movimiento" para la aplicación
    /// </summary>
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC, IGenericServices<MovimientoCXC, int>
    {
        #region Detalle
        /// <summary>
        /// Copia los datos del detalle de la vista al detalle de la base de datos
        /// </summary>
        public void AsignarDetalleCXC(MovimientoCXCDetalle detalleBD, MovimientoCXCDetalle detalleVista, MovimientoCXC encabezado)
        {
            // Change flag: it becomes true when any compared field differs between the stored line
            // and the view line. Each step can only raise it, never lower it, so a later equal
            // field cannot clear an earlier difference.
            Boolean detalle = false;

            detalle = detalleBD.CargoAbono != detalleVista.CargoAbono ? true : detalle;
            detalle = detalleBD.DocuSerie != detalleVista.DocuSerie ? true : detalle;
            // A client going from none to some counts as a change. A stored client whose view
            // value is null is not flagged here, and when both exist only their Ids are compared.
            detalle = (detalleBD.Cliente == null && detalleVista.Cliente != null) ? true : detalle;
            if (detalleBD.Cliente != null && detalleVista.Cliente != null)
            {
                detalle = detalleBD.Cliente.Id != detalleVista.Cliente.Id ? true : detalle;
            }
            detalle = detalleBD.DocuNumero != detalleVista.DocuNumero ? true : detalle;
            detalle = detalleBD.DocuAfectaSerie != detalleVista.DocuAfectaSerie ? true : detalle;
            detalle = detalleBD.DocuAfectaNumero != detalleVista.DocuAfectaNumero ? true : detalle;
            detalle = detalleBD.ImporteCargo != detalleVista.ImporteCargo ? true : detalle;
            detalle = detalleBD.ImporteAbono != detalleVista.ImporteAbono ? true : detalle;
            detalle = detalleBD.NumPagos != detalleVista.NumPagos ? true : detalle;
            // Due dates are compared as short date strings, so differences in time of day are
            // ignored. The test is skipped when either side has no value, so adding or clearing a
            // due date does not raise the flag.
            if (detalleVista.FechaVencimiento.HasValue && detalleBD.FechaVencimiento.HasValue)
                detalle = detalleBD.FechaVencimiento.Value.ToShortDateString() != detalleVista.FechaVencimiento.Value.ToShortDateString() ? true : detalle;
            detalle = detalleBD.ImportePagar != detalleVista.ImportePagar ? true : detalle;
            detalle = detalleBD.ImpMonedaExtranjera != detalleVista.ImpMonedaExtranjera ? true : detalle;
            // Currency follows the same rule as Cliente: only none-to-some or a different Id
            // raises the flag.
            detalle = (detalleBD.Moneda == null && detalleVista.Moneda != null) ? true : detalle;
            if (detalleBD.Moneda != null && detalleVista.Moneda != null)
            {
                detalle = detalleBD.Moneda.Id != detalleVista.Moneda.Id ? true : detalle;
            }
            // Order is compared on both value and presence. Stored null versus view 0 gives equal
            // defaults (0 and 0) but a different HasValue, so the flag is raised.
            Int32? renglon = detalleBD.Orden;
            Int32? renglonv = detalleVista.Orden;
            detalle = renglon.GetValueOrDefault() != renglonv.GetValueOrDefault() || renglon.HasValue != renglonv.HasValue ? true : detalle;
            // This is a reference comparison, so attaching the line to a different header object
            // counts as a change even when its values match.
            detalle = detalleBD.MovimientoCXC != encabezado ? true : detalle;
            
            // All fields below are assigned whatever the flag says. FormaPago, the concept, the
            // account, ImporteFactura, Diferencia and Usuario are copied without taking part in
            // the comparison above.
            detalleBD.FormaPago = detalleVista.FormaPago;
            detalleBD.DocuSerie = detalleVista.DocuSerie;
            detalleBD.ConceptoCargoAbonoCXC = detalleVista.ConceptoCargoAbonoCXC;
            detalleBD.CXC = detalleVista.CXC;
            detalleBD.Cliente = detalleVista.Cliente;
            detalleBD.ImporteFactura = detalleVista.ImporteFactura;
            detalleBD.Diferencia = detalleVista.Diferencia;
            detalleBD.DocuNumero = detalleVista.DocuNumero;
            detalleBD.DocuAfectaSerie = detalleVista.DocuAfectaSerie;
            detalleBD.DocuAfectaNumero = detalleVista.DocuAfectaNumero;
            detalleBD.ImporteCargo = detalleVista.ImporteCargo;
            detalleBD.ImporteAbono = detalleVista.ImporteAbono;
            detalleBD.NumPagos = detalleVista.NumPagos;
            detalleBD.FechaVencimiento = detalleVista.FechaVencimiento;
            detalleBD.ImportePagar = detalleVista.ImportePagar;
            detalleBD.Usuario = detalleVista.Usuario;
            detalleBD.ImpMonedaExtranjera = detalleVista.ImpMonedaExtranjera;
            detalleBD.Moneda = detalleVista.Moneda;
            detalleBD.Orden = detalleVista.Orden;
            detalleBD.MovimientoCXC = encabezado;
            // The comprobante type is replaced by a new stub holding only the view's Id, so the
            // stored line references it by key. When the view value is null, the stored value is
            // left as it was.
            if (detalleVista.TipoComprobante != null)
            {
                detalleBD.TipoComprobante = new TipoComprobanteVentaDTO()
                {
                    Id = detalleVista.TipoComprobante.Id
                };
            }
            // Method and checkbook are replaced only when the view carries a positive Id. A null
            // reference or an Id of 0 or less keeps what the stored line already had.
            if (detalleVista.Metodo != null)
            {
                if (detalleVista.Metodo.Id > 0)
                {
                    detalleBD.Metodo = new MetodoPagoIngreso()
                    {
                        Id = detalleVista.Metodo.Id
                    };
                }
            }
            if (detalleVista.Chequera != null)
            {
                if (detalleVista.Chequera.Id > 0)
                {
                    detalleBD.Chequera = new Chequera()
                    {
                        Id = detalleVista.Chequera.Id
                    };
                }
            }

            // A line marked as generated automatically loses that mark once any compared field was
            // edited. An unchanged line keeps it.
            if (detalleBD.MovimientoAutomatico == true && detalle == true)
            {
                detalleBD.MovimientoAutomatico = false; 
            }
            // The user Id is written only when something changed, and this requires both Usuario
            // references to be non-null.
            if (detalle == true)
            {
                detalleBD.Usuario.Id = detalleVista.Usuario.Id;
            }
        }

        #endregion

        #region Obtener Movimiento CXC

        /// <summary>
        /// Looks up one movement through parallel property and value arrays and returns only its Id
        /// and Clave. When nothing is found the projection is null and both values come back as 0,
        /// so an Id of 0, not a null result, signals no match.
        /// </summary>
        public MovimientoCXC ObtenerMovimientoCXCDTO(string[] propertys, object[] values)
        {
            string[] projections = { "Id", "Clave" };
            // Projected values come back in the order of projections: index 0 is Id and index 1 is
            // Clave.
            Array ar = _DAO.FindByExpressionsProjections(propertys, values, projections);
            MovimientoCXC movimiento = new MovimientoCXC()
            {
                Id = ar != null ? Convert.ToInt32(ar.GetValue(0)) : 0,
                Clave = ar != null ? Convert.ToInt32(ar.GetValue(1)) : 0
            };
            return movimiento;
        }
        #endregion

        #region Refacturacion Ingresos
        /// <summary>
        /// Regresa un movimiento cxc por comprobantes, para poder refacturar el movimiento
        /// </summary>
        public IList<MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion()
        {
            return _DAO.ObtenerMovimientosCXCParaRefacturacion();
        }
        #endregion

        #region Imprimir Verificador de Ingresos y Egresos
        /// <summary>
        /// Regresa la lista de movimientos cxc para imprimir el verificador de ingresos o egresos
        /// </summary>
        public IList<rptVerificadorMovimientosCXCEnt> ObtenerMovimientosCxcVerificador(string fInicio, string fFin, string where, string orderBy, bool monedaNacional, bool periodoPagos = false, string contenido = "", string whereL = "")
        {
            // Every argument, including the optional ones, goes unchanged to the SQL
            // implementation.
            return ObtenerMovimientosCxcVerificadorSQL(fInicio, fFin, where, orderBy, monedaNacional, periodoPagos, contenido, whereL);
        }

        /// <summary>
        /// Builds the verifier query as text, runs it and turns each row into a report item. The
        /// mapping below reads columns by position, so adding or reordering a SELECT column means
        /// shifting every later index in the loop.
        /// </summary>
        public IList<rptVerificadorMovimientosCXCEnt> ObtenerMovimientosCxcVerificadorSQL(string fInicio, string fFin, string where, string orderBy, bool monedaNacional, bool periodoPagos = false, string contenido = "", string whereL = "")
        {
            // The database services object is resolved by name from the Spring context on every
            // call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.DataTable dt;
            // The query runs in the NHibernate transaction already open for the database named by
            // sm.currentDataBase, rather than in a new one.
            System.Data.SqlClient.SqlTransaction transaccion=VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            IList<rptVerificadorMovimientosCXCEnt> listaReporte = new List<rptVerificadorMovimientosCXCEnt>();
            string storeProcedure = string.Empty;
            // Columns 0 to 38 are fixed, and the --10, --20, --30 and --35 markers count
            // positions. Column 38 is the date of a charge ('C') line whose number and series
            // equal this line's affected document. The lookup uses top 1 with no ordering. When
            // contenido is "10", issue date and invoice total are inserted at 39 and 40. That
            // pushes checkbook name, diferencia, diferenciaFavor, importeFactura and importePagar
            // from 39–43 to 41–45.
            storeProcedure = @"
                    Select 
                        e.Clave, 
                        e.Nombre, 
                        s.Clave, 
                        s.Nombre, 
                        tp.Nombre, 
                        mc.Fecha,
                        ccxc.Clave, 
                        ccxc.Nombre, 
                        cca.Clave, 
                        cca.Nombre, 
                        c.Clave,--10
                        c.Nombre, 
                        fp.Clave, 
                        fp.Nombre,
                        mcd.ImporteCargo, 
                        mcd.ImporteAbono, 
                        mcd.DocuNumero, 
                        mcd.DocuSerie,
                        mcd.DocuAfectaNumero,
                        mcd.DocuAfectaSerie,
                        mcd.FechaVencimiento,--20
                        mcd.numeroPagos,
                        mc.Clave, 
                        mcd.CargoAbono,
                        e.Id, 
                        mcd.FormaPago, 
                        tp.Clave,
                        dmp.Clave,
                        dmp.Nombre,
                        mcd.SerieFolioOrigina,
                        m.Clave,--30
                        m.Nombre,
                        tm.Clave,
                        tm.Nombre,
                        mcd.ImpMonedaExtranjera, 
                        venta.ObservacionesCancelacion,--35
                        cob.Clave,
                        cob.Nombre,
                        ( select top 1 mc2.Fecha from tblMovimientosCXC as mc2 WITH(NOLOCK) inner join tblMovimientosCXCDetalle as mcd2  WITH(NOLOCK) on mc2.id = mcd2.idMovimientoCXC where mcd2.DocuNumero = mcd.DocuAfectaNumero and mcd2.DocuSerie = mcd.DocuAfectaSerie and mcd2.CargoAbono = 'C') " +
                        (contenido == "10"  ? ",( select top 1 v.fechaEmision from tblDocumentosVentasEmitidos as v where v.folio =  mcd.DocuNumero and v.serie = mcd.docuSerie) " : "") +
                        (contenido == "10"  ? ",( select top 1 v2.totalComprobante from tblDocumentosVentasEmitidos as v2 where v2.folio =  mcd.DocuNumero and v2.serie = mcd.docuSerie)": "") +
                        ", isnull(chequera.nombre,'') "+
                        ", mcd.diferencia "+
                        ", mcd.diferenciaFavor "+
                        ", mcd.importeFactura "+
                        ", mcd.importePagar "+

                        @" from tblMovimientosCXC as mc WITH(NOLOCK) 
                        left join tblMovimientosCXCDetalle as mcd WITH(NOLOCK) on mcd.idMovimientoCXC = mc.id
                        left join tblChequeras chequera WITH(NOLOCK) on chequera.id = mcd.idChequera
                        left join tblEmpresas as e WITH(NOLOCK) on e.id  = mc.idEmpresa
                        left join tblSucursales as s WITH(NOLOCK) on s.id  = mc.idSucursal
                        left join tblTiposPolizas as tp WITH(NOLOCK) on tp.id = mc.idTipoPoliza
                        left join tblCuentasDeCuentasPorCobrar  as ccxc WITH(NOLOCK) on ccxc.id = mcd.idcxc
                        left join  tblClientes as c WITH(NOLOCK) on c.id  = mcd.idCliente
                        left join tblConceptosCargosAbonosCuentasPorCobrar as cca WITH(NOLOCK) on cca.id = mcd.idConceptoCargoAbonoCXC
                        left join tblFormasPago as fp WITH(NOLOCK) on fp.id  = c.idFormaPago
                        left join tblMetodosPago   as dmp WITH(NOLOCK) on dmp.id  = mcd.idMetodo
                        left join tblMonedas as m WITH(NOLOCK)  on m.id  = mcd.idMoneda
                        left join tblTiposMonedas  as tm WITH(NOLOCK)  on tm.id  = m.tipoMoneda
                        left join tblDocumentosVentasEmitidos as venta WITH(NOLOCK)  on venta.id  = mcd.idVenta
                        left join tblNiveles as n on n.id = mcd.idCuentaTesoreria
                        left join tblUsuarios as cob WITH(NOLOCK) on cob.id  = mcd.idCobrador ";

            where += string.IsNullOrEmpty(where) ? " where " : " and ";
            // By this point where already ends in " where " or " and ", depending on whether the
            // caller passed conditions. An empty fFin filters a single day; otherwise the range is
            // inclusive at both ends. Both sides are compared as yyyyMMdd strings (SQL style 112),
            // which sort the same way as the dates. The inputs are parsed with Convert.ToDateTime,
            // so they must be in a format the current culture accepts.
            if (fFin == "")
            {
                where = where + " convert(varchar,mc.Fecha,112) = '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where = where + " convert(varchar,mc.Fecha,112) >= '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,mc.Fecha,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "'";
            }


            // whereL is an extra condition block joined with "and", and it is added only when
            // non-empty.
            if (!string.IsNullOrEmpty(whereL))
            {
                whereL = " and " + whereL;
            }
            
            // The pieces are joined in this order with no separators added. So orderBy must carry
            // its own ORDER BY keyword and leading space, and where and whereL must be SQL over
            // the aliases above (mc, mcd, c, m and so on).
            storeProcedure = storeProcedure + where + whereL + orderBy;

            // With no rows the mapping is skipped and the empty list is returned.
            dt = servicios.ObtenerDataTable(transaccion, storeProcedure);
            if (dt.Rows.Count > 0)
            {
                rptVerificadorMovimientosCXCEnt reporteItem;
                {
                    decimal pago;
                    decimal importeAbono;
                    foreach (DataRow dr in dt.Rows)
                    {
                        reporteItem = new rptVerificadorMovimientosCXCEnt();
                        // Columns 0–5 (company, branch, policy type and date) are parsed without a
                        // check. A NULL column's ToString() is empty and would make int.Parse or
                        // DateTime.Parse throw, so every row is expected to have these values.
                        reporteItem.EmpresaClave = int.Parse(dr[0].ToString());
                        reporteItem.EmpresaNombre = dr[1].ToString();
                        reporteItem.SucursalClave = int.Parse(dr[2].ToString());
                        reporteItem.SucursalNombre = dr[3].ToString();
                        reporteItem.TipoPolizaNombre = dr[4].ToString();
                        reporteItem.Fecha = DateTime.Parse(dr[5].ToString());
                        // Later columns come mostly from left joins. Where guarded, an empty
                        // string, meaning NULL, leaves the property at its default.
                        if (!string.IsNullOrEmpty(dr[6].ToString()))
                        {
                            reporteItem.CuentaClave = int.Parse(dr[6].ToString());
                            reporteItem.CuentaNombre = dr[7].ToString();
                        }
                        if (!string.IsNullOrEmpty(dr[8].ToString()))
                        {
                            reporteItem.ConcClave = int.Parse(dr[8].ToString());
                            reporteItem.ConcNombre = dr[9].ToString();
                        }
                        if (!string.IsNullOrEmpty(dr[10].ToString()))
                        {
                            reporteItem.ClienteClave = int.Parse(dr[10].ToString());
                            reporteItem.ClienteNombre = dr[11].ToString();
                        }
                        if (!string.IsNullOrEmpty(dr[12].ToString()))
                        {
                            reporteItem.ClienteFormaPagoClave = int.Parse(dr[12].ToString());
                            reporteItem.ClienteFormaPagoNombre = dr[13].ToString();
                        }
                        if (!string.IsNullOrEmpty(dr[14].ToString()))
                        {
                            reporteItem.ImporteCargo = decimal.Parse(dr[14].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[15].ToString()))
                        {
                            reporteItem.ImporteAbono = decimal.Parse(dr[15].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[16].ToString()))
                        {
                            reporteItem.DocuNumero = int.Parse(dr[16].ToString());
                        }
                        reporteItem.DocuSerie = dr[17].ToString();
                        if (!string.IsNullOrEmpty(dr[18].ToString()))
                        {
                            reporteItem.DocuAfectaNumero = int.Parse(dr[18].ToString());
                        }
                        reporteItem.DocuAfectaSerie = dr[19].ToString();
                        if (!string.IsNullOrEmpty(dr[20].ToString()))
                        {
                            reporteItem.FechaVencimiento = DateTime.Parse(dr[20].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[21].ToString()))
                        {
                            reporteItem.NumPagos = int.Parse(dr[21].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[22].ToString()))
                        {
                            reporteItem.McClave = int.Parse(dr[22].ToString());
                        }
                        reporteItem.CargoAbono = dr[23].ToString();
                        if (!string.IsNullOrEmpty(dr[24].ToString()))
                        {
                            reporteItem.IdEmpresa = int.Parse(dr[24].ToString());
                        }
                        reporteItem.FormaPago = dr[25].ToString();
                        reporteItem.TipoPolizaClave = dr[26].ToString();
                        if (!string.IsNullOrEmpty(dr[27].ToString()))
                        {
                            reporteItem.MetodoPClave = int.Parse(dr[27].ToString());
                        }
                        reporteItem.MetodoPNombre = dr[28].ToString();
                        reporteItem.SerieFolioOrigina = dr[29].ToString();
                        if (!string.IsNullOrEmpty(dr[30].ToString()))
                        {
                            reporteItem.MonedaClave = int.Parse(dr[30].ToString());
                        }
                        reporteItem.MonedaNombre = dr[31].ToString();
                        reporteItem.TipoMonedaClave = dr[32].ToString();
                        reporteItem.TipoMonedaNombre = dr[33].ToString();
                        // Column 34 (mcd.ImpMonedaExtranjera) is stored as the exchange rate used
                        // by the conversion below.
                        if (!string.IsNullOrEmpty(dr[34].ToString()))
                            reporteItem.TipoCambio = decimal.Parse(dr[34].ToString());
                        reporteItem.ObservacionesCancelacion = dr[35].ToString();
                        if (!string.IsNullOrEmpty(dr[36].ToString()))
                            reporteItem.CobradorClave = int.Parse(dr[36].ToString());
                        reporteItem.CobradorNombre = dr[37].ToString();
                        // Column 38, the charge date found by the subquery, becomes FechaEmision,
                        // which drives the age buckets further down.
                        if (!string.IsNullOrEmpty(dr[38].ToString()))
                            reporteItem.FechaEmision = DateTime.Parse(dr[38].ToString());
                        // With monedaNacional set, lines whose currency type key is "E" are
                        // converted by the exchange rate, so a charge of 100 at rate 17.5 becomes
                        // 1750. This runs before the difference adjustment below, so that
                        // adjustment works on the converted abono.
                        if (monedaNacional && reporteItem.TipoMonedaClave == "E")
                        {
                            reporteItem.ImporteCargo = reporteItem.ImporteCargo * reporteItem.TipoCambio;
                            reporteItem.ImporteAbono = reporteItem.ImporteAbono * reporteItem.TipoCambio;
                        }

                        // Chooses the column offsets that match the query shape. With contenido
                        // "10", invoice date and total sit at 39 and 40 and the checkbook name
                        // moves to 41.
                        if ( dr.ItemArray.Length > 39 && contenido == "10" )
                        {
                            if (!string.IsNullOrEmpty(dr[39].ToString()))
                            {
                                reporteItem.FechaFactura = DateTime.Parse(dr[39].ToString()); 
                            }
                            if (!string.IsNullOrEmpty(dr[40].ToString()))
                            {
                                reporteItem.ImporteFactura = decimal.Parse(dr[40].ToString());
                            }
                            if (!string.IsNullOrEmpty(dr[41].ToString()))
                            {
                                reporteItem.ChequeraNombre = dr[41].ToString();
                            }
                        }
                        else
                        {
                            // Without the extra columns, 39 is the checkbook name, 40 is
                            // mcd.diferencia and 42 is mcd.importeFactura.
                            if (!string.IsNullOrEmpty(dr[39].ToString()))
                            {
                                reporteItem.ChequeraNombre = dr[39].ToString();
                            }
                            if (dr[40] != null)
                            {
                                if (!string.IsNullOrEmpty(dr[40].ToString()))
                                {
                                    pago = decimal.Parse(dr[40].ToString());
                                    importeAbono = decimal.Parse(dr[42].ToString());
                                    // Moves the abono by the stored difference toward the invoice
                                    // amount. With abono 1200, invoice 1000 and difference 200,
                                    // the result is 1000. With abono 900, invoice 1000 and
                                    // difference 100, the result is also 1000. When the abono
                                    // equals the invoice, the difference is added.
                                    if(reporteItem.ImporteAbono > importeAbono)
                                    {
                                        reporteItem.ImporteAbono = reporteItem.ImporteAbono - pago;
                                    }
                                    else
                                    {
                                        reporteItem.ImporteAbono = reporteItem.ImporteAbono + pago;
                                    }
                                }
                            }
                        }

                        // Aging runs only when an emission date was found. An unset FechaEmision
                        // keeps year 1 and fails the Year > 2000 test, so such rows get no bucket.
                        if (!string.IsNullOrEmpty(reporteItem.Fecha.ToString()) && !string.IsNullOrEmpty(reporteItem.FechaEmision.ToString()))
                        if (reporteItem.FechaEmision.Year > 2000)
                        {
                            // Buckets by the day count diferenciaDias returns for emission and
                            // movement dates. Below 30, including any negative value, goes to
                            // De0a30; 30–59 to De30a60; 60–89 to De60a90; 90 and up to De90oMas.
                            // For example, 45 days puts the whole abono in De30a60, and only one
                            // bucket is filled per row.
                            reporteItem.DiasDifPago = diferenciaDias(reporteItem.FechaEmision, reporteItem.Fecha);
                            if (reporteItem.DiasDifPago < 30)
                            {
                                reporteItem.De0a30 = reporteItem.ImporteAbono;
                            }
                            else if (reporteItem.DiasDifPago >= 30 && reporteItem.DiasDifPago < 60)
                            {
                                reporteItem.De30a60 = reporteItem.ImporteAbono;
                            }
                            else if (reporteItem.DiasDifPago >= 60 && reporteItem.DiasDifPago < 90)
                            {
                                reporteItem.De60a90 = reporteItem.ImporteAbono;
                            }
                            else if (reporteItem.DiasDifPago >= 90)
                            {
                                reporteItem.De90oMas = reporteItem.ImporteAbono;
                            }
                        }

                        listaReporte.Add(reporteItem);
                    }
                }
            }
            return listaReporte;
        }
        #endregion

        #region Número Movimiento CXC
        /// <summary>
        /// Busca el número de cxc registrado según tipo de póliza
        /// </summary>
        public int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            // Both number lookups pass the same four filters to the data layer; only the DAO
            // method called differs.
            return _DAO.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha);
        }

        /// <summary>
        /// Busca el número de cxc registrado según fecha
        /// </summary>
        public int BuscarNumeroPorFecha(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            return _DAO.BuscarNumeroPorFecha(idEmpresa, idSucursal, idTipoPoliza, fecha);
        }

        /// <summary>
        /// Busca el movimiento externo, diferente al id que se esta pasando
        /// </summary>
        public MovimientoCXC ObtenerMovimientoCXCPorFiltro(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave)
        {
            return _DAO.ObtenerMovimientoCXCPorFiltro(idEmpresa, idSucursal, idTipoPoliza, fecha, clave);
        }

        #endregion

        #region Buscar Resumen Vencimientos Cliente y Proveedor
        /// <summary>
        /// Obtiene los datos para el analisis de saldos aplicados a clientes y proveedores y busca el resumen
        /// </summary>
        public IList<ResumenVencimiento> ObtenerResumenVencimientosClienteProveedor(DateTime fecha, int idEmp, int idSuc, int idCliente, int idCuenta, int tipo = 1, int idConsignado = 0, bool consolidadoSucursales = false)
        {
            // Builds an HQL query over the detail lines up to the cutoff date for one client or
            // supplier and one account. It gets the balance analysis for those lines and reduces
            // it to the maturity summary.
            IList<ResumenVencimiento> listaResumen = new List<ResumenVencimiento>();
            StringBuilder sbHql = new StringBuilder();
            string selectHql = string.Empty;
            string whereHql = string.Empty;
            string tipoHql = string.Empty;
            string entidad = string.Empty;
            string condConsignado = string.Empty;
            // tipo 1 selects client receivables (entity Cliente, paths with CXC). Any other value
            // selects supplier payables (Proveedor, CXP). The consigned-party filter applies only
            // to clients, and only when idConsignado is non-zero.
            if (tipo == 1)
            {
                entidad = "Cliente";
                if (idConsignado != 0)
                {
                    condConsignado = "and det.Consignado.Id = " + idConsignado;
                }
                tipoHql = "CXC";
            }
            else
            {
                entidad = "Proveedor";
                tipoHql = "CXP";
            }
            // Combino anio, mes y dia para pasar una fecha a la tabla
            whereHql = fecha.ToString("yyyyMMdd");

            // tipoHql is spliced into the property paths: with tipo 1 these read det.CXC.Clave and
            // det.MovimientoCXC.Empresa.Id, and otherwise det.CXP.Clave and
            // det.MovimientoCXP.Empresa.Id. nullif turns an assigned seller's clave 0 or empty
            // name into null. The list has 30 columns.
            string select = @" det.FechaCancelacion,  c.Id, c.Direccion, nullif(va.Clave,0), nullif(va.Nombre,''), det."
                            + tipoHql + @".Clave, c.Clave, c.Nombre, det.ConceptoCargoAbono" + tipoHql + ".NombreCorto, det.DocuSerie, det.DocuNumero, det.Movimiento" + tipoHql + @".Empresa.Id, det.Movimiento" 
                            + tipoHql + ".Empresa.Clave, det.Movimiento" + tipoHql + @".Empresa.Nombre, det.FechaVencimiento, det.Movimiento" 
                            + tipoHql + ".Fecha, c.TotalReporte.Clave, c.TotalReporte.Nombre, det.Movimiento" + tipoHql + ".TipoPoliza.Clave, det.Movimiento" 
                            + tipoHql + ".Clave, det.Movimiento" + tipoHql + ".Sucursal.Clave, det.Movimiento" + tipoHql + ".Sucursal.Nombre, det.ImporteCargo, det.ImporteAbonado, det.ImporteAbono, det.FormaPago, c.Rfc, det.Id, det.DocuAfectaSerie, det.DocuAfectaNumero";

            // The inner join keeps only detail lines that have a client or supplier. The left join
            // keeps lines whose client or supplier has no assigned seller.
            sbHql.Append(@"select " + select + " from Movimiento" + tipoHql + @"Detalle det inner join det." + entidad + @" c left join c.VendedorAsignado va ");
            // The text of PermisoEmpresa.ScriptPermiso is inserted between the company id path and
            // the date test, so together they must form valid HQL. The date test compares yyyyMMdd
            // strings and keeps movements on or before the cutoff.
            sbHql.Append(string.Format(@"where (det.Movimiento" + tipoHql + ".Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,det.Movimiento" + tipoHql + ".Fecha,112) <= '{0}'", whereHql));
            // Cancelled lines are excluded. Placeholders {0} and {1} take idCliente and idCuenta
            // as literal numbers.
            sbHql.Append(string.Format(@" and det.FechaCancelacion is null and det." + entidad + @".Id = {0} and det." + tipoHql + ".Id = {1} ", idCliente, idCuenta));
            // The company filter is always applied. With consolidadoSucursales the branch
            // condition, and with it the {1} placeholder, is left out, so idSuc is ignored and
            // every branch of the company is included.
            sbHql.Append(string.Format((!string.IsNullOrEmpty(condConsignado) ? condConsignado : "") + @" and det.Movimiento" + tipoHql + ".Empresa.Id = {0} " + (consolidadoSucursales ? "" : " and det.Movimiento" + tipoHql + ".Sucursal.Id = {1} "), idEmp, idSuc));
            selectHql = sbHql.ToString();

            // Opbtiene la información del analisis de saldos
            IList<AnalisisSaldoDTO> listaAnalisisSaldos = ObtenerSaldo(selectHql, false, false, fecha.ToString("dd/MM/yyyy"),
                                                                       0, 0, 0, 0, 0, false, true, 0, false, 1, false, false, false, 0,
                                                                       false, false, false, false, "", 0, 0, 0);
            // Del analisis de saldos obtiene el resumen de vencimientos
            listaResumen = ObtenerResumenVencimientos(listaAnalisisSaldos);

            return listaResumen;
        }
        #endregion

        /// <summary>
        /// Busca los movimientos que no tengan ningún detalle.
        /// </summary>
        public IList<MovimientoCXC> ObtenerMovimientosSinDetalle()
        {
            return _DAO.ObtenerMovimientosSinDetalle();
        }


        #region Generar Reportes

        /// <summary>
        /// Genera el reporte de Control Global
        /// </summary>
        public void ObtenerControlGlobal(Array parametros)
        {
            // Reads options by fixed position: 0 title, 1 and 2 start and end dates, 3 totals
            // flag, 4 extra where text, 8 range text, 10 hide-headers flag. Entry 4 is used only
            // when the array has more than 6 entries. Index 10 is read unconditionally, so the
            // array needs at least 11 entries and entry 10 must parse as a bool.
            IList<object> listaImpresion = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            String fInicio = parametros.GetValue(1).ToString();
            String fFin = parametros.GetValue(2).ToString();
            StringBuilder strWhere = new StringBuilder();
            StringBuilder strSeleccion = new StringBuilder();
            if (parametros.Length > 6)
            {
                strWhere.Append(parametros.GetValue(4).ToString());
            }
            parametrosReporte.Titulo = parametros.GetValue(0).ToString();
            parametrosReporte.OcultarEncabezados = bool.Parse(parametros.GetValue(10).ToString());
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "rptControlGlobalCXC";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = parametros.GetValue(3).ToString();
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.Rango = parametros.GetValue(8).ToString();
            string strTotalDetalles = "false|";
            // Only "1" switches to "true|"; any other value leaves "false|". The trailing pipe is
            // part of the selection text.
            if (parametros.GetValue(3).ToString() == "1")
            {
                strTotalDetalles = "true|";
            }
            strSeleccion.Append(strTotalDetalles ?? "");
            parametrosReporte.Seleccion = strSeleccion.ToString();

            // The dates go to the data layer as the raw strings from the array, and the where text
            // as built above.
            listaImpresion = _DAO.ObtenerControlGlobal(fInicio, fFin, strWhere.ToString());

            // The results are handed on through the session under fixed keys. Session.Add replaces
            // any earlier value under the same key, so each run overwrites the previous report
            // data.
            HttpContext.Current.Session.Add("ImpresionListObject", listaImpresion);
            HttpContext.Current.Session.Add("ImpresionParametros", parametrosReporte);

        }

        /// <summary>
        /// Genera el reporte de Resumen de Vencimientos
        /// </summary>
        public void ObtenerResumenVencimientoReporte(Array parametros)
        {
            // Fills a parameter object from the array: entry 1 is the title and the last entry is
            // the hide-headers flag. Entry 0 is used as the range, written as "Al " plus that
            // text, only when there are more than 10 entries.
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder strWhere = new StringBuilder();
            StringBuilder strOrder = new StringBuilder();
            StringBuilder strSeleccion = new StringBuilder();
            parametrosReporte.Titulo = parametros.GetValue(1).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "ResumenVencimiento";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = bool.Parse(parametros.GetValue(parametros.Length - 1).ToString());
            if (parametros.Length > 10)
            {
                parametrosReporte.Rango = "Al " + parametros.GetValue(0).ToString();
            }
        }
        #endregion
    }
}
