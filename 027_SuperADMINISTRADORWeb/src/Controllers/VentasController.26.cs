/*
 * Builds three report queries from a pipe-delimited parameter string: applied advance payments,
 * parcel shipments and vehicle delivery documents. Each action gets its service from the Spring
 * context and sends it a query built as text. It stores the returned rows and a filled
 * ParametrosReporteDTO in session under "ImpresionParametros" and "ImpresionListObject", then
 * returns a JSON success flag. All three actions write the same two session keys. Only the first
 * action catches errors; it rolls back and answers success:false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core;
using Bytescout.XLS;
using VelleLio.CFD;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController:SuperAdminController
    {
        #region Auditorias

        /// <summary>
        /// Audit of advances applied to invoices. Segments 0 and 2 form the title, 1 is an extra
        /// filter, 3 and 4 are the date bounds and 5 is the ordering option. A short string or a
        /// non-numeric option throws inside the try and ends in success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosAuditoriaAnticipos(string parametros)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                var servicios = (IServiciosAnticipoUtilizadoFactura)ctx.GetObject("ServiciosAnticipoUtilizadoFactura");
                string[] prm = parametros.Split('|');
                string empNomprbe = prm[0];
                string wherePrm = prm[1];
                string none = prm[2];
                string fInicio = prm[3];
                string fFin = prm[4];
                int opt = int.Parse(prm[5]);
                string groupBy = "";

                StringBuilder consultaRuta = new StringBuilder();
                ParametrosReporteDTO pp = new ParametrosReporteDTO();

                // Every option sorts by company and branch first. Option 1 then sorts by client, 2
                // by currency, 3 by the preparing user and 4 by sales account, while 5 adds
                // nothing more. Any other number leaves the clause empty, so rows come back in no
                // set order.
                switch (opt)
                {
                    case 1:
                        groupBy = " order by s.Empresa.Clave, s.Sucursal.Clave, s.Cliente.Clave ";
                        break;
                    case 2:
                        groupBy = " order by s.Empresa.Clave, s.Sucursal.Clave, s.Moneda.Clave ";
                        break;
                    case 3:
                        groupBy = " order by s.Empresa.Clave, s.Sucursal.Clave, s.UsuarioElabora.Clave ";
                        break;
                    case 4:
                        groupBy = " order by s.Empresa.Clave, s.Sucursal.Clave, s.CuentaVenta.Clave ";
                        break;
                    case 5:
                        groupBy = " order by s.Empresa.Clave, s.Sucursal.Clave ";
                        break;
                }

                consultaRuta.Append("select s.Empresa.Clave,");
                consultaRuta.Append("s.Sucursal.Clave,");
                consultaRuta.Append("s.Empresa.Nombre,");
                consultaRuta.Append("s.Sucursal.Nombre, ");
                consultaRuta.Append("s.Moneda.Clave,");
                consultaRuta.Append("s.Moneda.Nombre, ");
                consultaRuta.Append("s.UsuarioElabora.Clave, ");
                consultaRuta.Append("s.UsuarioElabora.Nombre, ");
                consultaRuta.Append("s.CuentaVenta.Clave, ");
                consultaRuta.Append("s.CuentaVenta.Nombre, ");
                consultaRuta.Append("s.TipoCambio, ");
                consultaRuta.Append("s.Tipo, ");
                consultaRuta.Append("s.FechaAplicacion, ");
                consultaRuta.Append("s.Serie, ");
                consultaRuta.Append("s.Folio, ");
                consultaRuta.Append("s.ImporteAplicado, ");
                consultaRuta.Append("s.SaldoAnterior, ");
                consultaRuta.Append("s.SaldoActual, ");
                consultaRuta.Append("s.Cliente.Clave, ");
                consultaRuta.Append("s.Cliente.Nombre ");
                // Style 112 turns the application date into yyyymmdd text, so both bounds must be
                // eight-digit strings in that form to compare correctly as text. Both bounds are
                // inclusive. Doubling single quotes keeps each value inside its quoted literal.
                consultaRuta.Append(string.Format(" from AnticipoUtilizadoFactura s where convert(varchar,s.FechaAplicacion,112) between '{0}' and '{1}' ", fInicio.Replace("'", "''"), fFin.Replace("'", "''")));

                // The filter is written against alias s. Every lowercase "where" is removed, so a
                // clause sent with its own keyword joins as another "and" condition. A blank or
                // whitespace-only filter adds nothing.
                if (!string.IsNullOrEmpty(wherePrm.Trim()))
                {
                    consultaRuta.Append(" and " + wherePrm.Replace("where",""));
                }
                // The ordering is appended after all conditions, since the query text must end
                // with it.
                consultaRuta.Append(groupBy);
                IList<object> _lista = servicios.ObtenerAuditoriaAnticipos(consultaRuta.ToString());
                Session.Add("ImpresionParametros", pp);
                Session.Add("ImpresionListObject", _lista);
                // The title is segment 0 and segment 2 joined by a space.
                pp.Titulo = empNomprbe + " " + none;
                pp.TipoReporte = "true";
                pp.Entidad = "AuditoriaAnticiposFactura";
                pp.Reporte = "AuditoriaAnticiposFactura";
                pp.Hql = "";
                pp.IsTotalesDetalles = "";
                pp.NombrePantalla = "";
                // The chosen ordering option goes along with the report settings, so the layout
                // can match the sort.
                pp.ExtraParams = opt.ToString();
                pp.NumeroCeros = "";
                pp.Seleccion = "";
                pp.OcultarEncabezados = false;

                return new JsonDataResult("{success:true}");
            }
            catch (Exception)
            {
                // Any failure, including a parsing error, rolls back the transaction on the
                // current database before reporting failure.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
        }
        #endregion





        #region Envios por paqueteria

        /// <summary>
        /// Shipments by parcel carrier, using the same layout as the audit but without the ordering
        /// segment. There is no try/catch here, so a short string or a failing query throws out of
        /// the action.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosEnviosPaqueterias(string parametros)
        {            
            IApplicationContext ctx = ContextRegistry.GetContext();
            var servicios = (IServiciosGuia)ctx.GetObject("ServiciosGuia");
            string[] prm = parametros.Split('|');
            string empNomprbe = prm[0];
            string wherePrm = prm[1];
            string none = prm[2];
            string fInicio = prm[3];
            string fFin = prm[4];
            StringBuilder consultaRuta = new StringBuilder();
            ParametrosReporteDTO pp = new ParametrosReporteDTO();
            
            consultaRuta.Append("select s.Empresa.Clave,");
            consultaRuta.Append("s.Sucursal.Clave,");
            consultaRuta.Append("s.Empresa.Nombre,");
            consultaRuta.Append("s.Sucursal.Nombre, ");
            consultaRuta.Append("s.Folio,");
            consultaRuta.Append("s.Fecha, ");
            consultaRuta.Append("s.Paqueteria.Clave, ");
            consultaRuta.Append("s.Paqueteria.Nombre, ");
            consultaRuta.Append("s.NumeroGuia, ");
            consultaRuta.Append("s.Direccion.Calle, ");
            consultaRuta.Append("s.Direccion.Ciudad, ");
            consultaRuta.Append("s.Direccion.EstadoNombre, ");
            consultaRuta.Append("s.Direccion.NumeroInterior, ");
            consultaRuta.Append("s.Direccion.NumeroExterior, ");
            consultaRuta.Append("det.VentaDetalle.Serie,");
            consultaRuta.Append("det.VentaDetalle.Folio,");
            consultaRuta.Append("det.VentaDetalle.HoraEmision,");
            consultaRuta.Append("det.VentaDetalle.Cliente.Clave,");
            consultaRuta.Append("det.VentaDetalle.Cliente.Nombre,");
            // The inner join on s.Detalle leaves out guides that have no detail rows. A missing
            // voucher total is reported as 0.
            consultaRuta.Append("coalesce(det.TotalComprobante,0) ");
            // This uses the same inclusive yyyymmdd text comparison, here on the guide date
            // s.Fecha.
            consultaRuta.Append(string.Format(" from Guia s inner join s.Detalle det where convert(varchar,s.Fecha,112) between '{0}' and '{1}' ", fInicio.Replace("'", "''"), fFin.Replace("'", "''")));

            if (!string.IsNullOrEmpty(wherePrm.Trim()))
            {
                // The extra filter may refer to alias s or to the detail alias det.
                consultaRuta.Append(" and " +wherePrm.Replace("where", ""));
            }
                       
            pp.Titulo = empNomprbe + " " + none;
            pp.TipoReporte = "true";
            pp.Entidad = "VerificadorEnviosPaqueteria";
            pp.Reporte = "VerificadorEnviosPaqueteria";
            pp.Hql = "";
            pp.IsTotalesDetalles = "";
            pp.NombrePantalla = "";
            pp.ExtraParams = "";
            pp.NumeroCeros = "";
            pp.Seleccion = "";
            pp.OcultarEncabezados = false;

            // The query has no order by, so sorting happens in memory on dynamic rows. Each row
            // must expose every property named here, or the runtime binder throws while ToList
            // runs the sort. Rows are ordered by company, branch, carrier name, guide folio,
            // invoice serie, invoice folio and client.
            IList<dynamic> _lista = servicios.ObtenerSalidasPorPaqueteria(consultaRuta.ToString());
            _lista = _lista.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ThenBy(P => P.PaqueteriaNombre).ThenBy(P => P.Folio).ThenBy(P => P.SerieFactura).ThenBy(P => P.FolioFactura).ThenBy(P => P.ClienteClave).ToList();

            Session.Add("ImpresionParametros", pp);
            Session.Add("ImpresionListObject", _lista);

            return new JsonDataResult("{success:true}");
           
        }

        #endregion


        #region Verificador de documentos de salidas y entradas

        /// <summary>
        /// Verifies delivery documents against vehicle departures and returns. This query is plain
        /// SQL over tables, not an entity query, and it takes the same first five segments.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosDocumentosSalidasyEntradas(string parametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var servicios = (IServiciosSalidaVehiculo)ctx.GetObject("ServiciosSalidaVehiculo");
            string[] prm = parametros.Split('|');
            string empNomprbe = prm[0];
            string wherePrm = prm[1];
            string none = prm[2];
            string fInicio = prm[3];
            string fFin = prm[4];
            StringBuilder consultaRuta = new StringBuilder();
            ParametrosReporteDTO pp = new ParametrosReporteDTO();

            consultaRuta.Append(" select emp.clave, emp.nombre, suc.clave, suc.nombre, cli.clave, cli.nombre, ");
            consultaRuta.Append(" isnull(vtap.serie,''), vtap.folio, vtap.horaEmision, ");
            consultaRuta.Append(" vtaf.serie, vtaf.folio, vtaf.horaEmision,cho.clave, cho.nombre, veh.clave, veh.nombre,sve.fechayHora, ");
            consultaRuta.Append(" svd.horaEntrada, isnull(sve.comentarios ,'')   ");
            // The query starts from emitted sales documents and left-joins departure detail and
            // header. Documents not yet placed on a vehicle still appear, with null driver,
            // vehicle, departure time and entry time.
            consultaRuta.Append("  from  tblDocumentosVentasEmitidos vtaf ");
            consultaRuta.Append(" left join tblSalidasVehiculosDetalle svd on vtaf.id = svd.idVenta    ");
            consultaRuta.Append(" left join  tblSalidasVehiculos sve  on  svd.idSalidaVehiculo = sve.id  ");
            consultaRuta.Append(" inner join tblEmpresas emp on emp.id = vtaf.idEmpresa  ");
            consultaRuta.Append(" inner join tblSucursales  suc on suc.id = vtaf.idSucursal ");
            consultaRuta.Append(" left join tblChoferes cho on cho.id = sve.idChofer  ");
            consultaRuta.Append(" left join tblVehiculos  veh on veh.id = sve.idVehiculo  ");      
            consultaRuta.Append(" inner join tblClientes  cli on cli.id = vtaf.idCliente ");
            // A second join on the same table finds the document this one was copied from, matched
            // by type, serie and folio. The isnull above shows its serie as empty text when no
            // source exists.
            consultaRuta.Append(" left join tblDocumentosVentasEmitidos vtap on vtap.idDocumentoVenta = vtaf.idTipoComprobanteCopia and vtap.serie = vtaf.serieDocumentoCopia and vtap.folio = vtaf.folioDocumentoCopia  ");
            // Only documents flagged entregarPorNuestraCuenta = 1 are kept, and only those emitted
            // between the inclusive yyyymmdd bounds.
            consultaRuta.Append(string.Format(" where  vtaf.entregarPorNuestraCuenta = 1 and convert(varchar,  vtaf.horaEmision, 112) between '{0}' and '{1}' ", fInicio.Replace("'", "''"), fFin.Replace("'", "''")));

            if (!string.IsNullOrEmpty(wherePrm.Trim()))
            {
                // Here the extra filter must use the SQL aliases such as vtaf, sve, emp, suc or
                // cli, not the entity alias used by the other two actions.
                consultaRuta.Append(" and " + wherePrm.Replace("where", ""));
            }
            // Rows are sorted by company, branch and emission time, then by departure time, so a
            // document on several departures lists them in order.
            consultaRuta.Append(" order by emp.clave, suc.clave, vtaf.horaEmision, sve.fechayhora");


            pp.Titulo = empNomprbe + " " + none;
            pp.TipoReporte = "true";
            pp.Entidad = "VerificadorDocumentosSalidasyEntradas";
            pp.Reporte = "VerificadorDocumentosSalidasyEntradas";
            pp.Hql = "";
            pp.IsTotalesDetalles = "";
            pp.NombrePantalla = "";
            pp.ExtraParams = "";
            pp.NumeroCeros = "";
            pp.Seleccion = "";
            pp.OcultarEncabezados = false;



            // Rows come back typed and in the order the SQL gave, with no further in-memory
            // sorting.
            IList<DocumentosSalidasyEntradasdeVehiculos> _lista = servicios.GuardarParametrosDocumentosSalidasyEntradas(consultaRuta.ToString());


            Session.Add("ImpresionParametros", pp);
            Session.Add("ImpresionListObject", _lista);

            return new JsonDataResult("{success:true}");

        }
        #endregion



    }
}
