/*
 * Holds the accounts-payable movement services: thin wrappers over `_DAO`, SQL report queries,
 * report-parameter builders, a DIOT text export and a row converter. The two report queries get
 * the `ServiciosBaseDatos` service from the Spring context, build a SQL string, and run it inside
 * the current NHibernate transaction for `sm.currentDataBase`. They then map each `DataTable`
 * column by position onto report entities. The print-parameter methods fill a
 * `ParametrosReporteDTO`, and `ObtenerControlGlobal` stores it and the `_DAO` result in the HTTP
 * session for a later printing step. `ObtenerDiot` sums monthly charges per provider RFC, writes
 * `DEC_A29.txt`, zips it, and may copy it to a per-user folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;
using Spring.Context;
using System.Text;
using Spring.Context.Support;
using System.Data.SqlClient;
using System.Security.Cryptography;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.IO;
using System.Web;
using System.Xml.Schema;



using VelleLio.CFD;


using VelleLio.Base.Excepciones;
using VelleLio.CFDI.Core;
using VelleLio.Base.View;





using Ionic.Zip;



using System.Data;
using NHibernate;
using NHibernate.Dialect.Function;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP, IGenericServices<MovimientoCXP, int>
    {
        #region IServiciosMovimientoCXP Members

        /// <summary>
        /// Straight pass-through to the DAO; no filtering or conversion happens here.
        /// </summary>
        public IList<SuperADMINISTRADOR.Core.MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion()
        {
            return _DAO.ObtenerMovimientosCXCParaRefacturacion();
        }
        public MovimientoCXP ObtenerMovimientoCXPDiario(long idCompra, int idConcepto)
        {
            // When the DAO list is empty, a freshly constructed `MovimientoCXP` is returned
            // instead of null. Callers must inspect its fields to tell "not found" apart from a
            // real movement.
            IList<MovimientoCXP> movs = _DAO.ObtenerMovimientoCXPDiario(idCompra, idConcepto);
            if (movs.Count > 0)
            {
                return movs[0];
            }
            else
                 return new MovimientoCXP();
       }


       public IList<MovimientoCXP> ObtenerMovimientosCXPPagosFactProv(string FacturaProveedor, int idConcepto, int idProveedor, long idCompra, int idEmpresa, int idSucursal)
        {
            // Returns the DAO list when it has rows, otherwise a new empty `List`, so callers can
            // iterate without a null check.
            IList<MovimientoCXP> movs = _DAO.ObtenerMovimientosCXPPagosFactProv(FacturaProveedor, idConcepto, idProveedor, idCompra,idEmpresa,idSucursal);
            if (movs.Count > 0)
            {
                return movs;
            }
            else
                return new List<MovimientoCXP>();
        }

        public IList<MovimientoCXP> ObtenerMovimientosCXPPagosAnticipo(int NumPagAntRel, int idConcepto, int idProveedor, long idCompra, int idEmpresa, int idSucursal)
        {
            // Same shape as the invoice variant: the DAO list when non-empty, else a new empty
            // list.
            IList<MovimientoCXP> movs = _DAO.ObtenerMovimientosCXPPagosAnticipo(NumPagAntRel, idConcepto, idProveedor, idCompra, idEmpresa, idSucursal);
            if (movs.Count > 0)
            {
                return movs;
            }
            else
                return new List<MovimientoCXP>();
        }
        /// <summary>
        /// Delegates unchanged to the SQL implementation below.
        /// </summary>
        public IList<RptVerificadorCXPEnt> ObtenerMovimientosCxpVerificador(string fInicio, string fFin, string where, string orderBy,bool MostrarEnMonedaNacional)
        {

            return ObtenerMovimientosCxpVerificadorSql(fInicio, fFin, where, orderBy , MostrarEnMonedaNacional);
        }
        /// <summary>
        /// Builds a SQL statement from fixed joins, the caller's filter, a date-range condition and
        /// the caller's ordering. Each result row becomes one `RptVerificadorCXPEnt`, optionally
        /// with foreign-currency amounts converted to national currency.
        /// </summary>
        public IList<RptVerificadorCXPEnt> ObtenerMovimientosCxpVerificadorSql(string fInicio, string fFin, string where, string orderBy, bool MostrarEnMonedaNacional)
        {
            //Crear HQL
            IList<RptVerificadorCXPEnt> detalles = new List<RptVerificadorCXPEnt>();
            IApplicationContext contexto = ContextRegistry.GetContext();
            var servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            DataTable dt;
            // Running on the current transaction of the session's database keeps this read inside
            // the same unit of work as other NHibernate operations.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());




            // An empty filter starts a new WHERE clause. A non-empty filter must already begin
            // with "where", because the date condition is only appended with "and". For example,
            // "where m.idEmpresa = 1" becomes "where m.idEmpresa = 1 and ...".
            if (where == "")
            {
                where = where + " where ";
            }
            else
            {
                where = where + " and ";
            }

            // Style 112 turns `m.fecha` into a yyyyMMdd string, so text comparison orders
            // chronologically. With no end date only the lower bound applies; otherwise BETWEEN
            // includes both ends. `Convert.ToDateTime` parses `fInicio`/`fFin` with the current
            // culture.
            if (fFin == "")
            {
                where = where + " convert(varchar,m.fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where = where + " ((( convert(varchar,m.fecha,112) between " +
                    string.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd")) +
                     string.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));

                DateTime fechaAlIni = Convert.ToDateTime(fInicio).AddDays(-1);

                fInicio = "01/" + fInicio.Split('/')[1].ToString() + "/" + fInicio.Split('/')[0].ToString();
            }   

            // Despite the variable name this is plain SQL against tables, executed through
            // `ObtenerDataTable`. The select list order is the contract for the positional reads
            // below (indexes 0–30), so adding or reordering columns means updating every index.
            // Inner joins drop details without company, branch or policy type.
            string hql = "select e.Clave, e.Nombre,s.Clave, s.Nombre,tp.Clave,tp.Nombre,m.fecha,ccxp.Clave,ccxp.Nombre," +
                                "cca.Clave,cca.Nombre, p.Clave, p.Nombre, fp.Clave, fp.Nombre,md.ImporteCargo, md.ImporteAbono, " +
                                "md.DocuAfectaNumero,md.FechaVencimiento, md.numeroPagos, md.DocuSerie, md.DocuNumero, md.DocuAfectaSerie," +
                                "m.Clave, md.CargoAbono, md.FacturaProveedor,md.FormaPago,md.TipoCambio,tm.clave,tm.nombre,md.impMonedaExtranjera  " +
                "from tblMovimientosCXPDetalle as md " +
                "inner join tblMovimientosCXP as m on m.id  = md.idMovimientoCXP " +
                "inner join  tblEmpresas as e on e.id = m.idEmpresa " +
                "inner join tblSucursales as s on s.id  = m.idSucursal " +
                "inner join tblTiposPolizas as tp on tp.id  = m.idTipoPoliza " +
                "left join  tblCuentasDeCuentasPorPagar as ccxp on ccxp.id  = md.idcxp " +
                "left join tblConceptosCargosAbonosCuentasPorPagar as cca on cca.id  = md.idConceptoCargoAbonoCXP " +
                "left join tblProveedores as p on p.id  = md.idProveedor " +
                "left join tblFormasPago as fp on fp.id = p.idFormaPago " +
                "left join tblMonedas as mon on mon.id = md.idMoneda " +
                "left join tblTiposMonedas as tm on tm.id  = mon.tipoMoneda ";
            // `orderBy` is appended verbatim, so it must carry its own "order by" keyword, or be
            // empty.
            hql = hql + where + orderBy;


            dt = servicioBD.ObtenerDataTable(transaccion, hql);

            if (dt.Rows.Count > 0)
            {
                foreach (var row in dt.Rows)
                {
                    var deta = new RptVerificadorCXPEnt();

                    // A `DBNull` cell's `ToString` yields an empty string. That is why only
                    // columns 15, 16, 18, 19, 27 and 30 are checked before parsing; every other
                    // numeric or date column is parsed unconditionally and throws a
                    // `FormatException` if empty.
                    deta.EmpresaClave = int.Parse((((DataRow)row)[0]).ToString());
                    deta.EmpresaNombre = (((DataRow)row)[1]).ToString();
                    deta.SucursalClave = int.Parse((((DataRow)row)[2]).ToString());
                    deta.SucursalNombre = (((DataRow)row)[3]).ToString();
                    deta.TipoPolizaClave = (((DataRow)row)[4]).ToString();
                    deta.TipoPolizaNombre = (((DataRow)row)[5]).ToString();
                    deta.Fecha = DateTime.Parse((((DataRow)row)[6]).ToString());
                    deta.CuentaClave = int.Parse((((DataRow)row)[7]).ToString());
                    deta.CuentaNombre = (((DataRow)row)[8]).ToString();
                    deta.ConcClave = int.Parse((((DataRow)row)[9]).ToString());
                    deta.ConcNombre = (((DataRow)row)[10]).ToString();
                    deta.ProveedorClave = int.Parse((((DataRow)row)[11]).ToString());
                    deta.ProveedorNombre = (((DataRow)row)[12]).ToString();
                    deta.ProveedorFormaPagoClave = int.Parse((((DataRow)row)[13]).ToString());
                    deta.ProveedorFormaPagoNombre = (((DataRow)row)[14]).ToString();
                    // When the charge or credit column is null, the property keeps the entity's
                    // default value.
                    if (!String.IsNullOrEmpty((((DataRow)row)[15]).ToString()))
                        deta.ImporteCargo = decimal.Parse((((DataRow)row)[15]).ToString());
                    if (!String.IsNullOrEmpty((((DataRow)row)[16]).ToString()))
                        deta.ImporteAbono = decimal.Parse((((DataRow)row)[16]).ToString());
                    deta.DocuAfectaNumero = int.Parse((((DataRow)row)[17]).ToString());
                    if (!String.IsNullOrEmpty((((DataRow)row)[18]).ToString()))
                    {
                        deta.FechaVencimiento = DateTime.Parse((((DataRow)row)[18]).ToString());
                    }
                    if (!String.IsNullOrEmpty((((DataRow)row)[19]).ToString()))
                    {
                        deta.NumPagos = int.Parse((((DataRow)row)[19]).ToString());
                    }
                    deta.DocuSerie = (((DataRow)row)[20]).ToString();
                    deta.DocuNumero = int.Parse((((DataRow)row)[21]).ToString());
                    deta.DocuAfectaSerie = (((DataRow)row)[22]).ToString();
                    deta.MpClave = int.Parse((((DataRow)row)[23]).ToString());
                    deta.CargoAbono = (((DataRow)row)[24]).ToString();
                    deta.FacturaProveedor = (((DataRow)row)[25]).ToString();
                    deta.FormaPago = (((DataRow)row)[26]).ToString();
                    if (!String.IsNullOrEmpty((((DataRow)row)[27]).ToString()))
                        deta.TipoCambio = decimal.Parse((((DataRow)row)[27]).ToString());
                    deta.TipoMonedaClave = (((DataRow)row)[28]).ToString();
                    deta.TipoMonedaNombre = (((DataRow)row)[29]).ToString();
                    // A missing or zero exchange rate from column 27 falls back to column 30
                    // (`md.impMonedaExtranjera`) as the rate.
                    if (deta.TipoCambio == 0)
                    {
                        if (!String.IsNullOrEmpty((((DataRow)row)[30]).ToString()))
                            deta.TipoCambio = decimal.Parse((((DataRow)row)[30]).ToString());
                    }

                    // Conversion applies only when the currency-type key is "E" and the rate is
                    // positive. For example, charge 100 at rate 17.5 becomes 1750; other rows keep
                    // their original amounts.
                    if (MostrarEnMonedaNacional)
                    {
                        if (deta.TipoMonedaClave == "E")
                        {
                            if (deta.TipoCambio >0){
                                deta.ImporteCargo = deta.ImporteCargo * deta.TipoCambio;
                                deta.ImporteAbono = deta.ImporteAbono * deta.TipoCambio;
                            }

                            //Convertir a precio Nacional
                        }
                    }
                    




                    detalles.Add(deta);
                }
            }
            // An empty list, never null, is returned when the query finds no rows.
            return detalles;
        }


        /// <summary>
        /// Lists credit ("A") details of concept class 150 whose prompt-payment date is on or after
        /// `fechaAl` and whose invoice balance is still positive. The balance is credits minus
        /// charges for the same company, provider and invoice.
        /// </summary>
        public IList<rptProntoPagos> ObtenerMovimientosVencidosPorVencer( string where, string orderBy, string fechaAl)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            var servicioSucursal = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
            IList<rptProntoPagos> proveedores = new List<rptProntoPagos>();
            var servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;

            // `fechaAl` is compared against a yyyyMMdd string, so it must use that format; its
            // single quotes are doubled before being embedded. The balance subquery appears twice:
            // once as selected column 15 and once in the positive-balance filter.
            string hqlAux = " select e.Clave, e.Nombre, s.Clave, s.Nombre , p.Clave, p.Nombre, d.FacturaProveedor , d.FechaVencimiento, d.PorcProntoPago, d.ImportePagar , cl.Clave ,d.CargoAbono,d.DocuSerie,d.DocuNumero, d.Id, " +
                        " (select  sum(md2.importeAbono) -sum(md2.importeCargo) from tblMovimientosCXPDetalle as md2 inner join tblMovimientosCXP as m2 on m2.id  = md2.idMovimientoCXP where m2.idEmpresa = m.idEmpresa and md2.idProveedor = d.idProveedor and md2.facturaProveedor = d.facturaProveedor), d.fechaProntoPago " +
                        " from tblMovimientosCXPDetalle as d " +
                        " inner join tblMovimientosCXP as m on m.id = d.idMovimientoCXP " +
                        " inner join tblEmpresas as e on e.id  = m.idEmpresa " +
                        " inner join tblSucursales as s on s.id = m.idSucursal " +
                        " inner join tblProveedores as p on p.id = d.idProveedor " +
                        " inner join tblConceptosCargosAbonosCuentasPorPagar as com on com.id  = d.idConceptoCargoAbonoCXP " +
                        " inner join tblClasesConceptosCargosAbonosCuentasPorPagar as cl on cl.id= com.idClase " + 
                        " where convert(varchar,d.fechaProntoPago,112) >='" + (fechaAl ?? "").Replace("'", "''") + "' and cl.Clave = 150 and d.CargoAbono = 'A' " +
                        "and (select  sum(md2.importeAbono) -sum(md2.importeCargo) from tblMovimientosCXPDetalle as md2 inner join tblMovimientosCXP as m2 on m2.id  = md2.idMovimientoCXP where m2.idEmpresa = m.idEmpresa and md2.idProveedor = d.idProveedor and md2.facturaProveedor = d.facturaProveedor)>0";


            where = where.Replace("where", "and");


            // The line above rewrites the caller's "where" as "and", because the base statement
            // already has its own WHERE clause. `orderBy` is then appended as-is.
            hqlAux = hqlAux + where + orderBy;

            dt = servicioBD.ObtenerDataTable(transaccion, hqlAux);
            if (dt.Rows.Count > 0)
            {
                foreach (var row in dt.Rows)
                {
                    var pago = new rptProntoPagos();

                    // Columns are read by position; 10 and 11 are selected but not mapped, so the
                    // indexes skip from 9 to 12.
                    pago.EmpresaClave = int.Parse((((DataRow)row)[0]).ToString());
                    pago.EmpresaNombre = (((DataRow)row)[1]).ToString();
                    pago.SucursalClave = int.Parse((((DataRow)row)[2]).ToString());
                    pago.SucursalNombre = (((DataRow)row)[3]).ToString();
                    pago.ProveedorClave = int.Parse((((DataRow)row)[4]).ToString());
                    pago.proveedorNombre = (((DataRow)row)[5]).ToString();
                    pago.FacturaProveedor = (((DataRow)row)[6]).ToString();
                    pago.FechaVencimiento = DateTime.Parse((((DataRow)row)[7]).ToString());
                    pago.PorcProntoPago = decimal.Parse((((DataRow)row)[8]).ToString());
                    pago.Total = decimal.Parse((((DataRow)row)[9]).ToString());
                    // Discount is the payable amount times the percentage. For example, total 1000
                    // with 2 percent gives 20.
                    pago.Descuento = pago.Total * (pago.PorcProntoPago / 100);
                    pago.Serie = (((DataRow)row)[12]).ToString();
                    pago.Folio = int.Parse((((DataRow)row)[13]).ToString());
                    pago.IdMov = int.Parse((((DataRow)row)[14]).ToString());
                    // Saldo comes from the subquery column, which the filter guarantees is greater
                    // than zero.
                    pago.Saldo = decimal.Parse((((DataRow)row)[15]).ToString());
                    if (!String.IsNullOrEmpty((((DataRow)row)[16]).ToString()))
                    {
                        pago.FechaProntoPago = DateTime.Parse((((DataRow)row)[16]).ToString());
                    }
                   

                    proveedores.Add(pago);
                }
            }

            return proveedores;
        }


        /// <summary>
        /// Reads positional parameters: 0 title, 1 start date, 2 end date, 3 flag, 4 extra filter,
        /// 8 range text, 10 hide-headers flag. The array therefore needs at least 11 elements, or
        /// `GetValue` throws. The filter at index 4 is only used when there are more than 6
        /// elements.
        /// </summary>
        public void ObtenerControlGlobal(Array parametros)
        {
            IList<object> imp = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();


            string fini = parametros.GetValue(1).ToString();
            string ffin = parametros.GetValue(2).ToString();

            StringBuilder where = new StringBuilder();
            StringBuilder select = new StringBuilder();
            if (parametros.Length > 6)
            {
                where.Append(parametros.GetValue(4).ToString());
            }
           

            parametrosReporte.Titulo = parametros.GetValue(0).ToString();
            parametrosReporte.OcultarEncabezados = Boolean.Parse(parametros.GetValue(10).ToString());
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "rptControlGlobalCXC";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = parametros.GetValue(3).ToString();
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.Rango = parametros.GetValue(8).ToString();
            var mostrarCanceladas = "false|";
            // Index 3 drives both `IsTotalesDetalles` and the selection string: "1" yields
            // "true|", any other value "false|".
            if (parametros.GetValue(3).ToString() == "1")
            {
                mostrarCanceladas = "true|";
            }
            select.Append(mostrarCanceladas + "");


              parametrosReporte.Seleccion =select.ToString();




            // The DAO result and the parameters are stored in the session under fixed keys.
            // `Session.Add` replaces any earlier value, so only the last report requested in the
            // session is kept.
            imp = _DAO.ObtenerControlGlobal(fini, ffin, where.ToString());


            System.Web.HttpContext.Current.Session.Add("ImpresionListObject", imp);
            System.Web.HttpContext.Current.Session.Add("ImpresionParametros", parametrosReporte);

        }

        /// <summary>
        /// Pass-through to the DAO.
        /// </summary>
        public int ObtenerTipoClasePoliza(int idTipoPoliza)
        {

            return _DAO.ObtenerTipoClasePoliza(idTipoPoliza);
        }

        /// <summary>
        /// Fills report parameters positionally: index 1 is the title and the last element the
        /// hide-headers flag. The "Al" range text uses index 0 only when the array has more than 10
        /// elements.
        /// </summary>
        public void ObtenerResumenVencimientoReporte(Array parametros)
        {

            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder where = new StringBuilder();
            StringBuilder join = new StringBuilder();
            StringBuilder select = new StringBuilder();

            parametrosReporte.Titulo = parametros.GetValue(1).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "ResumenVencimiento";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = bool.Parse(parametros.GetValue(parametros.Length-1).ToString());
            if (parametros.Length > 10)
            {
                parametrosReporte.Rango = "Al " + parametros.GetValue(0).ToString();
            }
        }
        #endregion

        #region DIOT
        /// <summary>
        /// Builds the DIOT export for one month. It queries charge details, divides each amount by
        /// 1.16, merges them per RFC, truncates to whole units, writes one line per RFC and zips
        /// the file. It then copies the text file when the user's configuration asks for it.
        /// </summary>
        public void ObtenerDiot(int mes, int anio)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            
            var servicioProveedorDiot = (IServiciosProveedorDiot)contexto.GetObject("ServiciosProveedorDiot");
            var servicioConfiguracionDiot = (IServiciosConfiguracionDiot)contexto.GetObject("ServiciosConfiguracionDiot");



            string hql = "";
            // HQL over the detail entity. It keeps charges ("C") whose movement falls in the given
            // month and year, and that are either not cancelled or cancelled within that same
            // month. `mes` and `anio` are ints, so they are concatenated as plain numbers.
            hql = "select det.Proveedor, det.ImporteCargo from MovimientoCXPDetalle det where det.CargoAbono = 'C' and (" +
                   "det.FechaCancelacion is null or(month(det.FechaCancelacion) = " + mes + " and year(det.FechaCancelacion) = " + anio + " ) )" +
                   " and month(det.MovimientoCXP.Fecha) = " + mes + " and year(det.MovimientoCXP.Fecha) = " + anio;

            //Obtener las facturas que tiene el proveedor dentro del periodo mensual
            ArrayList movs = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            IList<Diot> diots = new List<Diot>();
            for (int i = 0; i < movs.Count; i++)//Llenar la lista de las diot
            {
                Diot diot = new Diot();

                // Each result row is an object array `{Proveedor, ImporteCargo}`, in the order of
                // the select.
                ProveedorDTO prov = (ProveedorDTO)((Object[])movs[i])[0];
                DiotOperacion oper = new DiotOperacion();
                diot.ProveedorClave = prov.Clave;
                diot.ProveedorNombre = prov.Nombre;
                diot.ProveedorRFC = prov.Rfc;


                diot.SubTotal = decimal.Parse(((Object[])movs[i])[1].ToString());
                // For example, a charge of 116.00 becomes a subtotal of 100.00.
                diot.SubTotal = diot.SubTotal / decimal.Parse("1.16");
                if ((prov.TiposOpTerceros != null))
                    diot.TiposOpTerceros = prov.TiposOpTerceros;
                if (prov.Operacion != null)
                    diot.Operacion = prov.Operacion;
                diots.Add(diot);

            }
            // Sorting by RFC puts equal RFCs next to each other, which the grouping loop below
            // depends on.
            diots = (from p in diots orderby p.ProveedorRFC select p).Cast<Diot>().ToList(); ;




            // With no movements nothing is written, zipped or copied, and the method returns
            // silently.
            if (movs.Count > 0)
            {
                ListaDiot listadiot = new ListaDiot();
                string rfcanterior = "";
                // Keeps the first `Diot` of each RFC run. The list is seeded with the first
                // element, and the loop adds an entry only when its RFC differs from the last one
                // kept. For example, RFCs A, A, B yield A, B. Operation types come from that first
                // entry.
                string rfcactual = diots[0].ProveedorRFC;
                listadiot.Add(diots[0]);

                foreach (Diot d in diots)
                {
                    rfcanterior = d.ProveedorRFC;
                    if (rfcanterior != rfcactual)
                    {
                        listadiot.Add(d);
                        rfcactual = rfcanterior;
                    }
                }



                ////Generar el archivo .txt
                for (int i = 0; i < listadiot.Count; i++)
                {
                    // Replaces each kept entry's subtotal with the sum over all entries sharing
                    // its RFC, then truncates toward zero via the `long` cast. For example, 250.40
                    // + 100.50 = 350.90 becomes 350.
                    listadiot[i].SubTotal = diots.Where(p => p.ProveedorRFC == listadiot[i].ProveedorRFC).Sum(p => p.SubTotal);
                    listadiot[i].SubTotal = (long)listadiot[i].SubTotal;
                }


                // `File.CreateText` overwrites any existing file. The `Diot` folder under the
                // application base directory must already exist, or this throws.
                StreamWriter textoaescribir = File.CreateText(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Diot\DEC_A29.txt");
                for (int i = 0; i < listadiot.Count; i++)
                {
                    string tptercero = "";
                    if (listadiot[i].TiposOpTerceros != null)
                    {
                        // Keys are zero-padded to two digits (5 becomes "05"); a missing type
                        // leaves the field empty.
                        tptercero = listadiot[i].TiposOpTerceros.Clave.ToString("00");
                    }
                    string operacion = "";
                    if (listadiot[i].Operacion != null)
                    {
                        operacion = listadiot[i].Operacion.Clave.ToString("00");
                    }
                    // `Convert.ToInt32` throws an `OverflowException` for totals outside the int
                    // range.
                    string subtotal = Convert.ToInt32(listadiot[i].SubTotal).ToString();
                    // Only the third-party type, operation type, RFC and `ValorActos15o16` carry
                    // data; every other field is written as an empty string into the line produced
                    // by `LineaDIOT`.
                    VerificadorDIOT dv = new VerificadorDIOT()
                  {
                      TipoTercero = tptercero,
                      TipoOperacion = operacion,
                      RFC = listadiot[i].ProveedorRFC,
                      IDFiscal = "",
                      NombreExtranjero = "",
                      Pais = "",
                      Nacionalidad = "",
                      ValorActos15o16 = subtotal,
                      ValorActos15 = "",
                      MontoIVANoAcreImportacion15o16 = "",
                      ValorActos10o11 = "",
                      ValorActos10 = "",
                      ValorActosEstimuloFrontera = "",
                      MontoIVANoAcreImportacion10o11 = "",
                      IVAPagadoNoAcreEstimuloFrontera = "",
                      ValorActosImportacion15o16 = "",
                      IVAPagadoNoAcre15o16 = "",
                      ValorActosImportacion10o11 = "",
                      IVAPagadoNoAcre10o11 = "",
                      ValorActosImportacionExcentos = "",
                      ValorActosTasaCero = "",
                      ValorActosExentos = "",
                      IVARetenido = "",
                      IVADevoluciones = ""



                  };

                    textoaescribir.WriteLine(dv.LineaDIOT());


                }
                // Closing flushes the writer before zipping, so the archive contains the complete
                // text.
                textoaescribir.Close();

                //Hacer zip
                ZipFile zip = new ZipFile();
                // An empty directory name places the text file at the root of the archive.
                zip.AddFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Diot\DEC_A29.txt", "");
                zip.Save(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Diot\DEC_A29.zip");

                //Guardar el txt en el lugar en automático que debe guardarse y con el nombre que debe guardarse.
                string rutaTxt = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Diot\DEC_A29.txt";
                // The current user's id selects which DIOT configuration controls the copy.
                int idusuario = int.Parse(sm.idUsuario.ToString());

                var ConfiguracionDiot = servicioConfiguracionDiot.ObtenerConfiguracion(idusuario);

                // The copy happens only when a configuration exists, `Grabar` is true and the
                // target folder exists; otherwise only the files in the application folder remain.
                if (ConfiguracionDiot != null)
                {
                    if (ConfiguracionDiot.Grabar == true)
                    {
                        if (System.IO.Directory.Exists(ConfiguracionDiot.Ruta))
                        {
                            try
                            {
                                // The configured name gets ".txt" appended; with no name the
                                // default `DEC_A29.txt` is used. Existing files are overwritten.
                                if (!string.IsNullOrEmpty(ConfiguracionDiot.NombreArchivo))
                                {
                                    System.IO.File.Copy(rutaTxt, ConfiguracionDiot.Ruta + @"\" + ConfiguracionDiot.NombreArchivo + ".txt", true);
                                }
                                else
                                {
                                    System.IO.File.Copy(rutaTxt, ConfiguracionDiot.Ruta + @"\" + "DEC_A29.txt", true);
                                }

                            }
                            catch (Exception ex) { throw new VelleLioException(ex.Message, 0, ""); }

                        }
                    }
                }

            }
        }
        #endregion
        /// <summary>
        /// Maps HQL result rows (object arrays) to `RelacionAnaliticaProveedor`. Indexes 0–2 are
        /// provider, 3–5 company, 6–8 branch, 22/15/16 account id/key/name, 21 month, 9/10 amounts
        /// and 26 a multiplier.
        /// </summary>
        private IList<RelacionAnaliticaProveedor> ConvertirRelaciones(ArrayList movs) {
            IList<RelacionAnaliticaProveedor> rels = new List<RelacionAnaliticaProveedor>();
            for (int i = 0; i < movs.Count; i++)
            {
                RelacionAnaliticaProveedor rel = new RelacionAnaliticaProveedor();
                rel.Proveedor = new ProveedorDTO
                {
                    Id = int.Parse(((Object[])movs[i])[0].ToString()),
                    Clave = int.Parse(((Object[])movs[i])[1].ToString()),
                    Nombre = ((Object[])movs[i])[2].ToString(),
                };

                rel.Empresa = new EmpresaDTO
                {
                    Id = int.Parse(((Object[])movs[i])[3].ToString()),
                    Clave = int.Parse(((Object[])movs[i])[4].ToString()),
                    Nombre = ((Object[])movs[i])[5].ToString()
                };

                rel.Sucursal = new SucursalDTO
                {
                    Id = int.Parse(((Object[])movs[i])[6].ToString()),
                    Clave = int.Parse(((Object[])movs[i])[7].ToString()),
                    Nombre = ((Object[])movs[i])[8].ToString()
                };

                rel.Cuenta = new CuentaDeCuentaPorPagar
                {
                    Id = int.Parse(((Object[])movs[i])[22].ToString()),
                    Clave = int.Parse(((Object[])movs[i])[15].ToString()),
                    Nombre = ((Object[])movs[i])[16].ToString()
                };


                rel.Mes = int.Parse(((Object[])movs[i])[21].ToString());

                rel.CargoAbono = ((Object[])movs[i])[25].ToString();
                // Null amounts become 0; the document serials at 11 and 13 become empty strings.
                rel.ImporteCargo = ((((Object[])movs[i])[9]) == null ? 0 : decimal.Parse(((Object[])movs[i])[9].ToString()));
                rel.ImporteAbono = ((((Object[])movs[i])[10]) == null ? 0 : decimal.Parse(((Object[])movs[i])[10].ToString()));
                rel.DocuSerie = ((((Object[])movs[i])[11]) == null ? "" : ((Object[])movs[i])[11].ToString());
                rel.DocuNumero = long.Parse(((Object[])movs[i])[12].ToString());
                rel.DocuAfectaSerie = ((((Object[])movs[i])[13]) == null ? "" : ((Object[])movs[i])[13].ToString());
                rel.DocuAfectaNumero = long.Parse(((Object[])movs[i])[14].ToString());
                // Element 17 is cast directly to `Int32`, so it must hold a boxed int. The text is
                // key, two spaces, name, plus a space and element 19 when present. For example, 5,
                // "Pago" and null give "5  Pago".
                rel.FormaPago = ((Int32)((Object[])movs[i])[17]).ToString() + "  " + ((Object[])movs[i])[18].ToString() + (((Object[])movs[i])[19] != null ? " " + ((Object[])movs[i])[19].ToString() : "");

                rel.Concepto = new ConceptoCargoAbonoCuentaPorPagar
                {
                    Clave = int.Parse(((Object[])movs[i])[17].ToString()),
                    Nombre = ((Object[])movs[i])[18].ToString()
                };

                // A direct cast: a null emission date here throws.
                rel.FechaEmision = (DateTime)((Object[])movs[i])[20];

                if (((Object[])movs[i])[23] != null)
                    rel.FacturaProveedor = ((Object[])movs[i])[23].ToString();
                // The account key is kept both as text here and as the int inside `Cuenta`.
                rel.CuentaClave = ((Object[])movs[i])[15].ToString();
                if (((Object[])movs[i])[24] != null)
                {
                    rel.FechaCancelacion = (DateTime)((Object[])movs[i])[24];
                }


                // A positive value at index 26 multiplies both amounts, so 10 with factor 20
                // becomes 200. Null, zero or negative values leave them unchanged.
                if (((Object[])movs[i])[26] != null)
                {
                    if (decimal.Parse(((Object[])movs[i])[26].ToString()) > 0)
                    {
                        decimal composicion = decimal.Parse(((Object[])movs[i])[26].ToString());
                        rel.ImporteCargo = rel.ImporteCargo * composicion;
                        rel.ImporteAbono = rel.ImporteAbono * composicion;
                    }
                }
               


                
                rels.Add(rel);
            }
            // One relation is returned per input row, in input order; an empty input gives an
            // empty list.
            return rels;
        }
    }
}
