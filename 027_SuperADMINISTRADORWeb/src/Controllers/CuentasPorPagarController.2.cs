/*
 * Exposes the accounts-payable advance (anticipo) actions as MVC endpoints. They apply pending
 * supplier invoice balances, save and read the advance configuration, edit tax amounts on a
 * movement detail, list a supplier's available advances, look up suppliers and report an invoice
 * balance. Each action resolves its services by name from the Spring application context on every
 * call. It then either builds T-SQL text and runs it through IServiciosBaseDatos or delegates to a
 * business service, and answers with a JsonDataResult. The shared session object sm supplies the
 * current database, connection string and user data. Writes run in the NHibernate transaction for
 * sm.currentDataBase, and several actions roll that transaction back in their catch before
 * answering success:false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {
        /// <summary>
        /// Creates one charge movement for each qualifying abono detail that has no charge yet,
        /// using a single T-SQL batch, and then records the action in the audit log (bitacora). The
        /// where argument is spliced verbatim right after cargoAbono = 'A'. It must therefore be
        /// empty or start with AND, for example "and mov.idEmpresa = 3".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarAnticipos(string where)
        {
            /*Instanciar servicios*/
            IApplicationContext ContextSpring = ContextRegistry.GetContext();
            // The cast throws InvalidCastException if the named Spring object does not implement
            // the interface, and that happens before the try block.
            IServiciosBitacora _serviciosBitacora = (IServiciosBitacora)ContextSpring.GetObject("ServiciosBitacora");
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ContextSpring.GetObject("ServiciosBaseDatos");

            // Loads non-cancelled abono details into @tabla. pagadoFactura is the sum of
            // importeCargo over every detail row with the same supplier and supplier invoice, or 0
            // when none match. A NULL facturaProveedor never matches in the subquery, so it yields
            // 0. The two deletes keep only rows with a positive balance and nothing paid, so saldo
            // equals importeFactura. For example, 1000 with 0 paid is kept as 1000, while 1000
            // with 400 paid is dropped. The loop walks ids from min to max, and the IF skips ids
            // removed by the deletes. On an empty table both bounds are NULL and the loop never
            // runs.
            string scriptAplicarAnticipo = string.Format(@"
                      DECLARE @tabla TABLE
                          (
                            id int identity, 
                            serie varchar(50),
                            folio int,
                            idEmpresa int,
                            idSucursal int,
                            idproveedor int,
                            nombre varchar(1000),
                            factura varchar(100),
                            importeFactura decimal(18,6),
                            pagadoFactura decimal(18,6),
                            saldo decimal(18,6)
                          )

                              insert into @tabla
                              select
                              det.docuSerie,
                              det.docuNumero,
                              mov.idEmpresa,
                              mov.idSucursal,
                              prov.id,
                              prov.nombre, 
                              isnull(det.facturaProveedor,''), 
                              det.importeAbono,
                              isnull((    
	                              select isnull(sum(det2.importeCargo),0) from tblMovimientosCXPDetalle det2 where det2.idProveedor = det.idProveedor and det2.facturaProveedor = det.facturaProveedor

                              ),0),0
                               from tblMovimientosCXPDetalle det 
                              inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP
                              inner join tblEmpresas emp on emp.id = mov.idEmpresa
                              inner join tblProveedores prov on prov.id = det.idProveedor
                              where mov.fechaCancelacion is null and det.cargoAbono = 'A' {0}
                              order by prov.nombre, det.facturaProveedor

                              update @tabla set saldo = importeFactura - pagadoFactura
                              delete @tabla where saldo <= 0
                              delete @tabla where pagadoFactura != 0

                              declare @count as int;
                              declare @pos as int;
                              declare @idEmp as int;
                              declare @idSuc as int;
                              declare @idMov as int;
                              declare @idProv as int;
                              declare @importe as decimal(18,6);
                              declare @factura as varchar(500)
                              declare @serie as varchar(500)
                              declare @folio as int;

                              set @pos = (select min(id) from @tabla) 
                              set @count = (select max(id) from @tabla) 

                              WHILE @pos <= @count BEGIN

                              set @idEmp = (select idempresa from @tabla where id = @pos);
                              set @idSuc = (select idSucursal from @tabla where id = @pos);
                              set @idProv= (select idproveedor from @tabla where id = @pos);
                              set @importe = (select saldo from @tabla where id = @pos);
                              set @factura= (select factura from @tabla where id = @pos);
                              set @folio = (select folio from @tabla where id = @pos);
                              set @serie = (select serie from @tabla where id = @pos);

                              IF @idEmp is not null BEGIN
                                  INSERT INTO tblMovimientosCXP(idEmpresa, idSucursal, anio, mes, idTipoPoliza, clave, fecha, consecutivo2)
                                  VALUES(@idEmp,@idSuc, 2016,11,1,(select MAX(clave) + 1 from tblMovimientosCXP where idSucursal = @idSuc),GETDATE(),999999);
                                  set @idMov = @@IDENTITY;


                                  INSERT INTO tblMovimientosCXPDetalle(idMovimientoCXP,idcxp, idProveedor, idConceptoCargoAbonoCXP, cargoAbono, importeCargo, fechaVencimiento, importePagar, facturaProveedor, orden, docuNumero, docuAfectaNumero, importeAbono, docuSerie, docuAfectaSerie)
                                  VALUES(@idMov,2,@idProv,3,'C',@importe, GETDATE(), @importe, @factura,1,@folio,@folio,0,@serie,@serie)
                              END
                              set @pos = @pos + 1;
                              END", where);

            // The script and the audit entry share this try, so a failure in either one rolls back
            // the inserts made by the script.
            try
            {
                // Runs inside the request's current transaction for sm.currentDataBase, so the
                // inserted headers and details commit or roll back with the rest of the request.
                // Each new header takes MAX(clave) + 1 within its branch, and @@IDENTITY links the
                // detail to that header.
                _serviciosBaseDatos.ExecuteNonQuery(scriptAplicarAnticipo, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                /*Bitacora*/
                int idEmp = int.Parse(sm.idEmpresa.ToString());
                // Session values are turned to text and parsed. A missing or non-numeric value
                // throws here and lands in the catch, which undoes the script that already ran.
                int idSuc = int.Parse(sm.idSucursal.ToString());
                int idUsu = int.Parse(sm.idUsuario.ToString());
                string nomEmp = sm.nombreEmpresa.ToString();
                string nomSuc = sm.nombreSucursal.ToString();
                string nomUsu = sm.nombreUsuario.ToString();

                // The audit description is the raw filter text, so the log shows which rows the
                // batch targeted.
                Bitacora oBitacora = new Bitacora(idEmp, nomEmp, idSuc, nomSuc, idUsu, nomUsu, "Aplicación de anticipos", EnumTipoMovimiento.Alta, @"Aplicó esto: " + where);
                // The entry is written through the session's connection string rather than through
                // the transaction used by the script.
                _serviciosBitacora.GrabarBitacora(oBitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception)
            {
                // The exception detail is discarded; the caller only receives success:false.
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                return new JsonDataResult("{success:false}");
            }
            
            // Returned as literal text in the same unquoted-key style as the error branch.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Saves the advance configuration sent as JSON. Id 0 inserts a new record. Any other Id
        /// copies the five concept, account and policy-type fields onto the first stored record and
        /// updates that record, whatever Id was sent. This action has no try block, so exceptions
        /// propagate. For example, when no record exists FirstOrDefault returns null and the first
        /// assignment throws NullReferenceException.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionAnticipos(string json)
        {
            /*Instanciar contexto y servicio*/
            IApplicationContext _context = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionAplicacionAnticipoCXP _serviciosConfiguracionAnticipos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionAplicacionAnticipoCXP)_context.GetObject("ServiciosConfiguracionAplicacionAnticipoCXP");
            // The deserialized object is cast to the configuration type; a JSON body of another
            // shape still produces this type with whatever fields matched.
            SuperADMINISTRADOR.Core.ConfiguracionAplicacionAnticipoCXP Configuracion = (SuperADMINISTRADOR.Core.ConfiguracionAplicacionAnticipoCXP)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.ConfiguracionAplicacionAnticipoCXP), json);


            if (Configuracion.Id == 0)
            {
                _serviciosConfiguracionAnticipos.Save(Configuracion);
            }
            else
            {
                // Only the first record returned by FindAll is edited, so the table is treated as
                // holding a single configuration row.
                var date = _serviciosConfiguracionAnticipos.FindAll().FirstOrDefault();
                date.IdConceptoCargoFactura = Configuracion.IdConceptoCargoFactura;
                date.IdConceptoAbonoAnticipo = Configuracion.IdConceptoAbonoAnticipo;
                date.IdCuentaAnticipo = Configuracion.IdCuentaAnticipo;
                date.IdCuentaFactura = Configuracion.IdCuentaFactura;
                date.IdTipoPoliza = Configuracion.IdTipoPoliza;
                Configuracion = null;
                _serviciosConfiguracionAnticipos.Update(date);

            }

            // Both branches answer with an empty JSON result, so the caller gets no saved Id back.
            return new JsonDataResult("");
        }
        /*Fin*/


        [TransaccionSinBloqueos]
        public ActionResult EditarInformacionDiotMovDetalle(string informacion, int idDetalle)
        {
            /*Instanciar servicios*/
            IApplicationContext ContextSpring = ContextRegistry.GetContext();
            // Overwrites the six tax amounts of one CXP movement detail. informacion must hold at
            // least six pipe-separated fields in the order
            // subtotalGrabado|ivaGrabado|isrRetenido|ivaRetenido|subtotalTasa0|subtotalExento.
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ContextSpring.GetObject("ServiciosBaseDatos");

            // With fewer than six fields the indexing below throws IndexOutOfRangeException before
            // the try, so no rollback happens. For example, "100|16|0" fails on cadena[3].
            string[] cadena = informacion.ToString().Split('|');

            // An empty field becomes 0, so "1000|160|||0|" gives 1000, 160, 0, 0, 0, 0. Non-empty
            // fields go through decimal.Parse with the current culture, and non-numeric text
            // throws FormatException outside the try.
            decimal subtotalGrabado = cadena[0].ToString() == "" ? 0 : decimal.Parse(cadena[0].ToString());
            decimal ivaGrabado = cadena[1].ToString() == "" ? 0 : decimal.Parse(cadena[1].ToString());
            decimal isrRetenido = cadena[2].ToString() == "" ? 0 : decimal.Parse(cadena[2].ToString());
            decimal ivaRetenido = cadena[3].ToString() == "" ? 0 : decimal.Parse(cadena[3].ToString());
            decimal subtotalTasa0 = cadena[4].ToString() == "" ? 0 : decimal.Parse(cadena[4].ToString());
            decimal subtotalExento = cadena[5].ToString() == "" ? 0 : decimal.Parse(cadena[5].ToString());

            /*Script*/
            string script = string.Format(@" update tblMovimientosCXPDetalle set subtotalGrabado = {1},
                                                                               ivaGrabado = {2}, 
                                                                               isrRetenido = {3}, 
                                                                               ivaRetenido = {4}, 
                                                                               subtotalTasa0 = {5}, 
                                                                               subtotalExento  = {6} 
                                                                               where id = {0};", idDetalle, subtotalGrabado, ivaGrabado, isrRetenido, ivaRetenido, subtotalTasa0, subtotalExento);
            // Only the execution of the update is guarded; the parsing above is not.
            try
            {
                // The update joins the transaction for sm.currentDataBase, and idDetalle selects
                // the single row to change.
                _serviciosBaseDatos.ExecuteNonQuery(script, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase));

                return new JsonDataResult(@"{success:true, message:'true'}");
            }
            catch (Exception e)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The exception message is inserted inside single quotes as the message value of
                // the response.
                return new JsonDataResult(@"{success:false, message:'" + e.Message + "'}");
            }
        }
        /*Fin*/

        [SessionPerRequestFilter]
        public ActionResult ObtenerAnticiposDisponibles(int idProveedor, int idEmpresa)
        {
            // Lists the supplier's advances with their remaining amount for one company. The
            // script reads idCuentaAnticipo from tblConfiguracionAplicacionAnticiposCXP; with no
            // configuration row @idcxp is NULL and no rows match. It selects non-cancelled charge
            // ('C') details in that account. The inner join keeps only details that carry a
            // cheque. anticipoUsado sums importeAbono of details whose docuAfectaSerie and
            // docuAfectaNumero point at the advance. For example, an original of 5000 with 1200
            // and 800 applied leaves 3000 available.
            IApplicationContext ContextSpring = ContextRegistry.GetContext();

            // The service is fetched from the same Spring context that the other actions use.
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ContextSpring.GetObject("ServiciosBaseDatos");


            /*Creación del script*/
            string ScriptAnticipos = string.Format(@"
                                    Declare @tabla as TABLE(
                                    id int identity,
                                    claveEmpresa int null,
                                    serie varchar(10) null,
                                    folio bigint null,
                                    anticipoOriginal decimal(18,6) null,
                                    anticipoUsado decimal(18,6) null,
                                    anticipoDisponible decimal(18,6) null,
                                    folioCheque bigint null,
                                    numeroPoliza int null
                                    );
                                    declare @idcxp as int;
                                    set @idcxp = (select idCuentaAnticipo from tblConfiguracionAplicacionAnticiposCXP);
                                    insert @tabla
                                    select 
                                    emp.clave,
                                    det.docuSerie, 
                                    det.docuNumero, 
                                    det.importeCargo,
                                    isnull((select sum(importeAbono) from tblMovimientosCXPDetalle det2 where det2.idProveedor = det.idProveedor and det2.docuAfectaSerie = det.docuSerie and det2.docuAfectaNumero = det.docuNumero),0),
                                    0,
                                    cheque.folio,
                                    cheque.numeroPoliza
                                    from
                                    tblMovimientosCXPDetalle det inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP
                                    inner join tblEmpresas emp on emp.id  = mov.idEmpresa
                                    inner join tblCheques cheque on cheque.id = det.idCheque
                                    where idcxp = @idcxp and cargoAbono = 'C' and det.idProveedor = {0} and emp.id = {1} and det.fechaCancelacion is null

                                    update @tabla
                                    set anticipoDisponible = anticipoOriginal - anticipoUsado
                                    select * from @tabla", idProveedor, idEmpresa);

            /*Ejecución del script*/
            DataTable DataTableAnticipos = _serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, ScriptAnticipos);
            // The list stays empty when the query returns no table, and it is then serialized as
            // an empty JSON array.
            IList<SuperADMINISTRADOR.Core.AnticipoDisponibleProveedor> ListaAnticipos = new List<SuperADMINISTRADOR.Core.AnticipoDisponibleProveedor>();

            /*Añadiendo datos en la lista*/
            if (DataTableAnticipos != null)
            {
                // Id is renumbered from 1 in row order; the table's own identity column, row[0],
                // is not used.
                int Id = 1;
                foreach (DataRow row in DataTableAnticipos.Rows)
                {
                    // Columns are read by position, following the @tabla layout. The decimal casts
                    // and long.Parse expect non-null values. Cheque carries the cheque folio and
                    // Egreso carries the policy number, both as text.
                    ListaAnticipos.Add(new SuperADMINISTRADOR.Core.AnticipoDisponibleProveedor {
                        Id = Id,
                        Seleccionado = false,
                        ClaveEmpresa = row[1].ToString(),
                        Serie = row[2].ToString(),
                        Folio = long.Parse(row[3].ToString()),
                        AnticipoOriginal = (decimal)row[4],
                        AnticipoUsado = (decimal)row[5],
                        AnticipoDisponible = (decimal)row[6],
                        Cheque = row[7].ToString(),
                        Egreso = row[8].ToString()
                    });
                    // Incremented after each add so ids stay consecutive for the grid rows.
                    Id++;
                }


            }
            /*Fin*/
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ListaAnticipos));
        }

        /// <summary>
        /// Delegates the application of an advance amount to a supplier invoice entirely to
        /// IServiciosMovimientoCXP, and translates its outcome into success:true or success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarAnticipoFacturaProveedor(int idEmpresa, int idSucursal, int idProveedor, string folioFactura, string serieAnticipo, long folioAnticipo, decimal importeAplicar)
        {
            /*Instanciar contexto*/
            IApplicationContext _context = Spring.Context.Support.ContextRegistry.GetContext();
            /*Instanciar servicios*/
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP _serviciosMovimientosCXP = _context.GetObject("ServiciosMovimientoCXP") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP;

            try
            {
                // Any exception raised by the service, including one from a failed lookup, is
                // handled by the catch below.
                _serviciosMovimientosCXP.AplicarAnticipoFacturaProveedor(idEmpresa, idSucursal, idProveedor, folioFactura, serieAnticipo, folioAnticipo, importeAplicar);
            }
            catch (Exception ex)
            {
                /*Error*/
                log4net.ILog _log = log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                // The logger is named after the request URL, so log entries group by the endpoint
                // that failed.
                _log.Error(ex);
                // The rollback undoes whatever the service already wrote in the request's
                // transaction before the failure.
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(@"{success:false}");
            }
            
             return new JsonDataResult(@"{success:true}");
        }
        /*Fin*/

        [TransaccionSinBloqueos]
        public ActionResult ObtenerProveedoresCompras(int idEmpresa, int idSucursal)
        {
            /*Contexto y servicio*/
            IApplicationContext ContextSpring = ContextRegistry.GetContext();
            // The branch service is needed to map the requested company and branch onto the
            // catalogs they share.
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal _serviciosSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)ContextSpring.GetObject("ServiciosSucursal");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos _serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ContextSpring.GetObject("ServiciosBaseDatos");

            /*Obteniendo configuración de empresa y sucursal*/
            Sucursal oSucursalCatalogos = _serviciosSucursal.ObtenerSucursalCatalogos(idSucursal);
            /*Corrigiendo datos de sucursal y empreesa*/
            if (oSucursalCatalogos.CodigoCatalogoEmpresa != null && oSucursalCatalogos.CodigoCatalogoSucursal != null)
            {
                // Both catalog codes must be present to replace the ids. In that case suppliers
                // come from the configured catalog company and branch instead of the requested
                // ones.
                idEmpresa = oSucursalCatalogos.CodigoCatalogoEmpresa.Id;
                idSucursal = oSucursalCatalogos.CodigoCatalogoSucursal.Id;
            }

            /*Creando script*/
            string Script = @"select id, clave, isnull(nombre,'') from tblProveedores where isnull(nombre,'') != '' and idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " order by nombre";
            // Each supplier row becomes an Id, Clave and ClaveNombre entry for a selector.
            IList<SuperADMINISTRADOR.Core.ConsultaGenericaBasica> ListaClientes = new List<SuperADMINISTRADOR.Core.ConsultaGenericaBasica>();
            // Rows with an empty or NULL name are already excluded by the query, and the results
            // are ordered by name.
            DataTable dt = _serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, Script);

            /*Asignando datos*/
            foreach (DataRow row in dt.Rows)
            {
                // ClaveNombre pads the key to nine digits before the name. For example, key 42
                // with name "Proveedor A" gives "000000042 Proveedor A". The key text must parse
                // as int, and column 0 must be an int to pass the cast.
                ListaClientes.Add(new SuperADMINISTRADOR.Core.ConsultaGenericaBasica
                {
                    Id = (int)row[0],
                    Clave = row[1].ToString(),
                    ClaveNombre = string.Format("{0} {1}", int.Parse(row[1].ToString()).ToString("000000000"), row[2].ToString())
                });
            }
            /*Fin*/
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ListaClientes));
        }

        /// <summary>
        /// Finds one supplier by key within a company and branch, after applying the same catalog
        /// remapping as ObtenerProveedoresCompras. When nothing matches, a new Proveedor with
        /// default values is serialized instead.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInfoProveedor(int idEmpresa, int idSucursal, int clave)
        {
            SuperADMINISTRADOR.Core.Proveedor Proveedor = new SuperADMINISTRADOR.Core.Proveedor();
            IApplicationContext ContextSpring = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal _serviciosSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)ContextSpring.GetObject("ServiciosSucursal");
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ContextSpring.GetObject("ServiciosBaseDatos");

            /*Obteniendo la configuración de catálogos*/
            Sucursal oSucursalCatalogos = _serviciosSucursal.ObtenerSucursalCatalogos(idSucursal);

            /*Corrigiento el tipo de empresa y sucursal a enviar de acuerdo a la configuración de catálogos*/
            if (oSucursalCatalogos.CodigoCatalogoEmpresa != null && oSucursalCatalogos.CodigoCatalogoSucursal != null)
            {
                // Both catalog references must be present for the remap; otherwise the requested
                // ids are used as given.
                idEmpresa = oSucursalCatalogos.CodigoCatalogoEmpresa.Id;
                idSucursal = oSucursalCatalogos.CodigoCatalogoSucursal.Id;
            }

            /*Buscar el cliente*/
            string Script = string.Format(@"select top 1 id, clave, nombre from tblProveedores with(nolock) where idEmpresa = {0} and idsucursal = {1} and clave = {2}", idEmpresa, idSucursal, clave);
            // top 1 means that duplicate keys in one branch return only one arbitrary match.
            DataTable DataTableProveedor = _serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, Script);

            if (DataTableProveedor != null)
            {
                if (DataTableProveedor.Rows.Count > 0)
                {
                    // The direct casts require int id and key columns. A NULL name becomes an
                    // empty string, because DBNull.ToString returns "".
                    Proveedor.Id = (int)DataTableProveedor.Rows[0][0];
                    Proveedor.Clave = (int)DataTableProveedor.Rows[0][1];
                    Proveedor.Nombre = DataTableProveedor.Rows[0][2].ToString();
                }
            }


            /*Retornar la data en formato Json*/
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Proveedor));
        }
        /*Fin*/

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionAnticipos()
        {
            // Reads the single advance configuration that GuardarConfiguracionAnticipos writes.
            IApplicationContext ContextSpring = ContextRegistry.GetContext();

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionAplicacionAnticipoCXP _serviciosConfiguracionAnticipos = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionAplicacionAnticipoCXP)ContextSpring.GetObject("ServiciosConfiguracionAplicacionAnticipoCXP");
            // As in the save action, only the first record from FindAll is considered.
            SuperADMINISTRADOR.Core.ConfiguracionAplicacionAnticipoCXP ConfiguracionAnticipos = _serviciosConfiguracionAnticipos.FindAll().FirstOrDefault();

            // An empty string signals the client that no configuration has been saved yet.
            if (ConfiguracionAnticipos == null)
            {
                return new JsonDataResult("");
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(ConfiguracionAnticipos));    
            }
            
        }

        /// <summary>
        /// Reports an invoice balance together with its supplier as one pipe-delimited message:
        /// saldo|abono|claveProveedor|nombre|id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoFactura(int empresa, int sucursal, int idProveedor, string folio)
        {
            try
            {
                /*Instanciar contexto y servicios*/
                IApplicationContext ContextSpring = ContextRegistry.GetContext();
                // The as cast yields null for an object of another type; the null reference then
                // surfaces as an exception in the catch below.
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP _serviciosMovimientoCXP = ContextSpring.GetObject("ServiciosMovimientoCXP") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP;
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProveedor _serviciosProveedor = ContextSpring.GetObject("ServiciosProveedor") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProveedor;

                decimal cargo = _serviciosMovimientoCXP.ObtenerCargoPorComprobante(empresa, sucursal, folio, idProveedor);
                decimal abono = _serviciosMovimientoCXP.ObtenerAbonoPorComprobante(empresa, sucursal, folio, idProveedor);
                // Balance is abono minus cargo, so abono 1000 with cargo 300 gives 700, and a
                // negative value means more charges than credits.
                decimal saldo = abono - cargo;
                // The supplier key is looked up from the receipt folio alone, without idProveedor.
                int claveProveedor = _serviciosProveedor.ObtenerClaveProveedorPorComprobante(empresa, sucursal, folio);

                // When no supplier matches the key, the last two message fields are left empty.
                SuperADMINISTRADOR.Core.ProveedorDTO oProvedor = _serviciosProveedor.ObtenerProveedorDTOPorClaveEmpresaSucursal(claveProveedor, empresa, sucursal);


                // Numbers use decimal.ToString under the current culture. A pipe inside the
                // supplier name would shift the fields the client splits on.
                return new JsonDataResult(@"{success:true, message:'" + saldo.ToString() + "|" + abono.ToString() + "|" + claveProveedor.ToString() + "|" + (oProvedor == null ? "": oProvedor.Nombre) + "|" + (oProvedor == null ? "" : oProvedor.Id.ToString()) + "'}");
            }
            catch (Exception ex)
            {
                /*Error*/
                log4net.ILog _log = log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                _log.Error(ex);
                // This read-only action also rolls back the request's transaction on error, the
                // same way the write actions do.
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(@"{success:false, message:'" + ex.Message + "'}");
            }
        }
        /*Fin*/

    }
}
