/*
 * Serves accounting endpoints to an MVC front end by resolving service objects by name from the
 * Spring application context, running a query or service call, and answering with a
 * JsonDataResult. Most actions also take the SqlTransaction that NHibernateHelper holds for
 * sm.currentDataBase and pass it to every raw SQL call. Several actions build SQL text directly,
 * either inline or from .sql templates under Scripts\Contabilidad, doubling single quotes before
 * substituting text values. Replies take three shapes: a hand-built {success, message} object
 * whose message sometimes holds Base64-encoded JSON, a {success, registros} wrapper, or a bare
 * serialized object. No action here opens, commits or rolls back a transaction itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using Ionic.Zip;
using ClosedXML.Excel;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using HtmlAgilityPack;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
      
        /// <summary>
        /// Returns every policy user as JSON, Base64-encoded into the message field, so the client
        /// must decode message before parsing it; Base64 text never contains a single quote, which
        /// keeps the hand-built wrapper well formed.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTodosUsuariosPoliza()
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosUsuarioPoliza = (IServiciosUsuarioPoliza)ctx.GetObject("ServiciosUsuarioPoliza");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            //RELAZARA EL LLAMADO A LA BASE DE DATOS Y OBTENDRA TODOS LOS USUARIOS
            var usuarios = serviciosUsuarioPoliza.ObtenerTodosUsuarios();
            //UNA VEEZ OBTENIDOS LOS CONVIERTE A JSON
            var datosResultadoJson = JsonManager.ConvertObjectToJSON(usuarios);
            datosResultadoJson = EncryptionHelper.Base64Encode(datosResultadoJson);
            //RETORNA EL RESULTADO
            return new JsonDataResult("{success:true, message:'" + datosResultadoJson + "'}");
        }

      
        /// <summary>
        /// Loads the whole user list and picks one by Clave in memory rather than querying for it,
        /// then returns it in the same Base64-in-message shape as ObtenerTodosUsuariosPoliza.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuarioPolizaClave(int clave)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosUsuarioPoliza = (IServiciosUsuarioPoliza)ctx.GetObject("ServiciosUsuarioPoliza");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            //RELAZARA EL LLAMADO A LA BASE DE DATOS Y OBTENDRA TODOS LOS USUARIOS
            var usuarios = serviciosUsuarioPoliza.ObtenerTodosUsuarios();

            // ToList()[0] throws ArgumentOutOfRangeException when no user has this clave, and
            // takes the first in list order when several do.
            var usuarioPoliza = usuarios.Where(x => x.Clave == clave).ToList()[0];
            //UNA VEEZ OBTENIDOS LOS CONVIERTE A JSON
            var datosResultadoJson = JsonManager.ConvertObjectToJSON(usuarioPoliza);
            datosResultadoJson = EncryptionHelper.Base64Encode(datosResultadoJson);
            //RETORNA EL RESULTADO
            return new JsonDataResult("{success:true, message:'" + datosResultadoJson + "'}");
        }

        /// <summary>
        /// Counts detail lines posted to one account and returns the count as text in message, e.g.
        /// message:'3'; because idCuentaContable is an int, the concatenated SQL can only receive
        /// digits and a sign.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegistrosEnPolizaCuenta(int idCuentaContable)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // count never yields NULL, so isnull's 0 only matters if the subquery returns no row
            // at all; Convert.ToInt32 turns the scalar into an int.
            var numRegistros = Convert.ToInt32( serviciosBaseDatos.ExecuteScalar(tran,"select isnull((select count(id) from tblCapturasPolizaDetalle where idCuentaContable = "+idCuentaContable + "),0);"));
            return new JsonDataResult("{success:true,message:'" + numRegistros + "'}");
        }

        /// <summary>
        /// Compares the supplier invoices on one policy with invoices already on policies whose
        /// estado is 1, and builds a readable list of at most five matches; an empty message means
        /// none were found, and success is true either way.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarPolizaDiaActualizar(int idPoliza) 
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            String resultado = "";

            // Only detail lines with a supplier (idProveedor>0) are checked; isnull turns a
            // missing invoice into an empty string, so the later Trim and Replace never see
            // DBNull.
            System.Data.DataTable dt = serviciosBaseDatos.ObtenerDataTable(tran, " select cpd.orden,isnull(cpd.idProveedor,0) 'idProveedor',isnull(cpd.factura ,'') 'factura'  " +
                " from tblCapturasPolizaDetalle cpd " +
                "  inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza " +
                " where cp.id = " + idPoliza.ToString() + " and cpd.idProveedor>0"); 
            // cont is the number of the next match to report, so starting at 1 and stopping once
            // it exceeds 5 allows five lines in total across all invoices.
            int cont = 1;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // Once five matches have been reported, the remaining invoice lines are not
                // queried at all.
                if (cont > 5)
                    break;

                // Looks for the same supplier and invoice number on any posted detail line; the
                // invoice is trimmed and its single quotes are doubled before it goes inside the
                // SQL literal.
                String consulta =" select " +
                                    " emp.clave,suc.clave,tp.clave,cp.clave,cp.fecha,cpd.orden,p.clave,p.nombre " +
                                " from tblCapturasPolizaDetalle cpd " +
                                " inner join tblCapturasPoliza cp on cp.id=cpd.idCapturaPoliza " +
                                " inner join tblTiposPolizas tp on tp.id=cp.idTipoPoliza " +
                                " inner join tblEmpresas emp on emp.id = cp.idEmpresa " +
                                " inner join tblSucursales suc on suc.id=cp.idSucursal " +
                                " inner join tblProveedores p on p.id=cpd.idProveedor " +
                                " where cp.estado=1 " +
                                " and cpd.idProveedor=" + Convert.ToInt32(dr[1]).ToString() + " and cpd.factura = '" + dr[2].ToString().Trim().Replace("'", "''") +"'; ";
                
                
                System.Data.DataTable dtPolizas = serviciosBaseDatos.ObtenerDataTable(tran, consulta);
                foreach (System.Data.DataRow drPoliza in dtPolizas.Rows)
                {
                    // Trace with seven matches: matches 1 to 5 are appended and cont reaches 6,
                    // the sixth match appends "..." and breaks, and the outer loop then stops on
                    // its own cont check.
                    if (cont > 5) {
                        resultado += "...\r\n";
                        break;
                    }

                    // The header is written only before the first match, so resultado stays empty
                    // when there are no duplicates.
                    if (String.IsNullOrEmpty(resultado))
                    {
                        resultado = "Las siguientes facturas, ya existen en una póliza del ejercicio: \r\n";
                    }

                    // {3}{4} joins the policy type clave and the policy clave with no separator;
                    // for example, type D and policy 15 print as D15.
                    resultado += String.Format("La Factura: {0}, del Proveedor: {1} {2}, se encuentrá registrada en la póliza: {3}{4} de la Empresa:{5}, Sucursal{6}.\r\n",
                          dr[2].ToString().Trim(),
                          drPoliza[6].ToString(),
                          drPoliza[7].ToString(),
                          drPoliza[2].ToString(),
                          drPoliza[3].ToString(),
                          drPoliza[0].ToString(),
                          drPoliza[1].ToString());

                    cont++;
                }
            }

            return new JsonDataResult("{success:true,message:'" + resultado + "'}");
        }


        /// <summary>
        /// Lists the fuel statement concepts for one uuid, each matched to a supplier by RFC
        /// through a second SQL template.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaConceptoEstadoCuentaCombustible(string uuid) {
            var ctx = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ListaConceptoEstadoCuentaCombustible lista = new ListaConceptoEstadoCuentaCombustible();
            // A null uuid becomes an empty string, and single quotes are doubled because the value
            // is pasted into the SQL text in place of @@UUID.
            String uuidSeguro = (uuid ?? String.Empty).Replace("'", "''");

            // The template is read from disk under the application base directory at every
            // request, so editing the .sql file changes the query without a rebuild.
            String ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\ObtenerListaConceptoEstadoCuentaCombustible.sql";
            string consulta = Tools.LeerArchivo(ruta);
            consulta= consulta
                .Replace("@@UUID", uuidSeguro);

            System.Data.DataTable dt = serviciosBaseDatos.ObtenerDataTable(tran, consulta);
            foreach (System.Data.DataRow dr in dt.Rows)
            {

                // Column 0 is the RFC and columns 1 and 2 are numeric; Convert.ToDecimal throws on
                // DBNull.
                Decimal cantidad, importe, iva, total;
                cantidad = Convert.ToDecimal(dr[1]);
                importe = Convert.ToDecimal(dr[2]);
                // Worked example: cantidad 2 and importe 100 give SubTotal 50, IVA 100 and Total
                // 150; a cantidad of 0 throws DivideByZeroException.
                iva = importe / cantidad;
                total = iva + importe;

                ConceptoEstadoCuentaCombustible concepto = new ConceptoEstadoCuentaCombustible();
                // These defaults remain in the result when the supplier query returns no row for
                // the RFC.
                concepto.ProveedorId=0;
                concepto.ProveedorClave = 0;
                concepto.ProveedorNombre = "SinProveedor";
                concepto.ProveedorRFC = dr[0].ToString();
                concepto.SubTotal = iva;
                concepto.IVA = importe;
                concepto.Total = total;
                //CONSULTA DE LOS PROVEEDORES
                ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\ObtenerListaConceptoEstadoCuentaCombustibleProveedor.sql";
                // The supplier template is read again for every concept row, with @@UUID and a
                // quote-doubled @@RFC substituted.
                consulta = Tools.LeerArchivo(ruta);
                consulta = consulta
                    .Replace("@@UUID", uuidSeguro)
                    .Replace("@@RFC", concepto.ProveedorRFC.Replace("'", "''"));

                System.Data.DataTable dtProveedores = serviciosBaseDatos.ObtenerDataTable(tran, consulta);
                // When several suppliers match the RFC, each row overwrites the previous one, so
                // the last row returned wins.
                foreach (System.Data.DataRow drProveedor in dtProveedores.Rows) {
                    concepto.ProveedorId = Convert.ToInt32(drProveedor[0]);
                    concepto.ProveedorClave = Convert.ToInt32(drProveedor[1]);
                    concepto.ProveedorNombre = drProveedor[2].ToString();
                }

                lista.Add(concepto);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }


        /// <summary>
        /// Returns the single policy-entry configuration the service holds for a company,
        /// serialized as a bare JSON object.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCapturaPolizaConfiguracion(int idEmpresa) {
            var ctx = ContextRegistry.GetContext();
            var serviciosCapturaPolizaConfiguracion = (IServiciosCapturaPolizaConfiguracion)ctx.GetObject("ServiciosCapturaPolizaConfiguracion");
            CapturaPolizaConfiguracion configuracion = serviciosCapturaPolizaConfiguracion.ObtenerCapturaPolizaConfiguracion(idEmpresa);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracion));
        }

        /// <summary>
        /// strObj must be Base64-encoded JSON; an Id of 0 means insert and any other value means
        /// update, and the object the service returns is echoed back so a new record's Id reaches
        /// the client.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCapturaPolizaConfiguracion(String strObj)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosCapturaPolizaConfiguracion = (IServiciosCapturaPolizaConfiguracion)ctx.GetObject("ServiciosCapturaPolizaConfiguracion");
            CapturaPolizaConfiguracion objeto = (CapturaPolizaConfiguracion)
                JsonManager.ConvertJsonToObject(typeof(CapturaPolizaConfiguracion), EncryptionHelper.Base64Decode(strObj));

            if (objeto.Id == 0)
            {
                objeto = serviciosCapturaPolizaConfiguracion.Save(objeto);
            }
            else
            {
                objeto = serviciosCapturaPolizaConfiguracion.Update(objeto);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objeto));
        }

        /// <summary>
        /// Offers the years that have policies as selector entries, using the year itself as Id,
        /// Clave, ClaveNumero and name.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAniosContabilidad()
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IList<SuperADMINISTRADOR.Core.ConsultaGenerica> entities = new List<SuperADMINISTRADOR.Core.ConsultaGenerica>();
            // distinct plus order by gives ascending years with no repeats.
            System.Data.DataTable dt = serviciosBaseDatos.ObtenerDataTable(tran, "select distinct YEAR(fecha) from tblCapturasPoliza order by YEAR(fecha);");
            if (dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    int anio = Convert.ToInt32(dr[0]);
                    entities.Add(new SuperADMINISTRADOR.Core.ConsultaGenerica
                    {
                        Id = anio,
                        Clave = anio.ToString(),
                        ClaveNumero = anio,
                        ClaveNombre = anio.ToString(),
                        Nombre = anio.ToString()
                    });
                }
            }
            else
            {
                // With no policies yet, the current year is offered as the only option, so the
                // list is never empty.
                int anio = DateTime.Now.Year;
                entities.Add(new SuperADMINISTRADOR.Core.ConsultaGenerica
                {
                    Id = anio,
                    Clave = anio.ToString(),
                    ClaveNumero = anio,
                    ClaveNombre = anio.ToString(),
                    Nombre = anio.ToString()
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(entities));
        }

        /// <summary>
        /// Maps every policy type to a selector entry whose ClaveNombre joins clave and name with a
        /// space, e.g. "D Diario".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TipoPolizaLetra()
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");

            IList<TipoPoliza> tipospolizas;
          
            IList<SuperADMINISTRADOR.Core.ConsultaGenerica> entities = new List<SuperADMINISTRADOR.Core.ConsultaGenerica>();

            tipospolizas = serviciosTipoPoliza.FindAll();
          
            for (int i = 0; i < tipospolizas.Count; i++)
            {
                SuperADMINISTRADOR.Core.ConsultaGenerica entity = new SuperADMINISTRADOR.Core.ConsultaGenerica();
                entity.Clave = tipospolizas[i].Clave;
                entity.Nombre = tipospolizas[i].Nombre;
                entity.ClaveNombre = tipospolizas[i].Clave + " " + tipospolizas[i].Nombre;

                entity.Id = tipospolizas[i].Id;
                entities.Add(entity);
            }
         
            // Wraps the array in {success:true,registros:[...]}, whereas TipoPolizaLetraSL returns
            // the same array bare.
            return new JsonDataResult("{success:true,registros:" + JsonManager.ConvertObjectToJSON(entities, string.Empty) + "}");
        }

        /// <summary>
        /// Same mapping as TipoPolizaLetra, but the reply is the bare serialized list, for callers
        /// that read the array directly.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TipoPolizaLetraSL()
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");

            IList<TipoPoliza> tipospolizas;

            IList<SuperADMINISTRADOR.Core.ConsultaGenerica> entities = new List<SuperADMINISTRADOR.Core.ConsultaGenerica>();

            tipospolizas = serviciosTipoPoliza.FindAll();

            for (int i = 0; i < tipospolizas.Count; i++)
            {
                SuperADMINISTRADOR.Core.ConsultaGenerica entity = new SuperADMINISTRADOR.Core.ConsultaGenerica();
                entity.Clave = tipospolizas[i].Clave;
                entity.Nombre = tipospolizas[i].Nombre;
                entity.ClaveNombre = tipospolizas[i].Clave + " " + tipospolizas[i].Nombre;

                entity.Id = tipospolizas[i].Id;
                entities.Add(entity);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(entities, string.Empty));
        }

        /// <summary>
        /// Builds a policy type from the raw form values through the service, then inserts it when
        /// its Id is 0 and updates it otherwise.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarTipoPoliza(int Id, string Clave, string Nombre, int IniciaNumeracion, string fecha_alta, string fecha_baja, string fecha_cambio, string comentarios)
        {
            try
            {
                var ctx = ContextRegistry.GetContext();
                var serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
           
                TipoPoliza entity = serviciosTipoPoliza.ObtenerTipoPoliza(Id, Clave, Nombre, IniciaNumeracion, fecha_alta, fecha_baja, fecha_cambio,comentarios);
              
                if (entity.Id.Equals(0))
                {
                    serviciosTipoPoliza.Save(entity);
                }
                else
                {
                    serviciosTipoPoliza.Update(entity);
                }
                return new JsonDataResult("{success:false,message:''}");

            }
            catch(VelleLioException ex)
            {
                // Only VelleLioException is caught and its message returned. Other exceptions
                // propagate to the MVC pipeline. The message is placed raw inside single quotes.
                return new JsonDataResult("{success:false,message:'"+ex.Message+"'}");
                
            }

        }

        /// <summary>
        /// Asks a service for the next folio of a policy type: tipoMov 1 uses the accounts
        /// receivable service, and any other value uses the inventory movement service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNuevoFolioPoliza(int idTipoPoliza,int tipoMov,int idEmpresa,int idSucursal,string fecha)
        {
            var ctx = ContextRegistry.GetContext();
            int resultado = 0;

            if (tipoMov == 1)
            {
                var serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
                // Formatting as dd/MM/yy and parsing back drops the time of day; the parse uses
                // the current culture, so the round trip depends on that culture reading
                // day-first, two-digit-year text.
                DateTime date1 = Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yy"));
                resultado = serviciosMovimientoCXC.ObtenerNuevoFolioTipoPoliza(idTipoPoliza, tipoMov, idEmpresa, idSucursal, date1);
            }
            else
            {
                var serviciosMovimientoAlmacen = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
                DateTime date1 = Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yy"));
                resultado = serviciosMovimientoAlmacen.ObtenerNuevoFolioTipoPoliza(idTipoPoliza, tipoMov, idEmpresa, idSucursal, date1);
            }
            // The folio is written as a bare JSON number, e.g. {success:true,folio:42}.
            return new JsonDataResult("{success:true,folio:"+resultado+"}");
        }
    }
}
