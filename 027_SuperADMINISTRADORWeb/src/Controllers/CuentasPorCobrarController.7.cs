/*
 * Serves the receivables screens with JSON endpoints for deposits to send, customer lookups and
 * defaults, contact mailboxes, balances and addenda. Each action gets its service objects by name
 * from the Spring.NET application context. It then queries through them, or through raw SQL on the
 * session connection string held in sm, and answers with a JsonDataResult. The two print actions
 * return an empty body and leave a sorted list and a ParametrosReporteDTO in the session under
 * ImpresionListObject and ImpresionParametros, so whatever renders the report must run after one
 * of them. Several customer lookups derive SaldoDisponible as the credit limit times 1000 minus
 * the outstanding balance.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        #region DEPOSITOS A ENVIAR

        /// <summary>
        /// Builds the deposits-to-send report for a date range by flattening each deposit detail
        /// line into one DepositoEnviarEnt row. The range is compared against
        /// convert(varchar,fecha,112), which yields yyyymmdd text, so fechaInicio and fechafin must
        /// arrive in that same form. The comparison is textual and inclusive at both ends, and in
        /// this format text order matches date order.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirDepositosEnviarRango(string fechaInicio, string fechafin, string titulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDepositoEnviar servicios = (IServiciosDepositoEnviar)ctx.GetObject("ServiciosDepositoEnviar");
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Report settings. The blank strings and TipoReporte "true" pass through as text to
            // whatever reads ImpresionParametros.
            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();
            parametrosReporteDTO.Titulo = String.Format("DEPÓSITOS ENVIADOS {0}", titulo);
            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Entidad = "DepositoEnviarRango";
            parametrosReporteDTO.Reporte = "DepositoEnviarRango";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.ExtraParams = "";
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.Seleccion = "";
            parametrosReporteDTO.OcultarEncabezados = false;

            // A null argument becomes an empty string, and each single quote is doubled so the
            // value stays within the quoted SQL literal it is concatenated into.
            string fechaInicioSegura = (fechaInicio ?? String.Empty).Replace("'", "''");
            string fechaFinSegura = (fechafin ?? String.Empty).Replace("'", "''");

            // The inner join on tblDepositosEnviarDetalle yields one row per detail line, so a
            // deposit with three lines gives three rows that repeat its company, branch and header
            // columns. The cobrador and the bank come from left joins.
            string sQuery = @" select  e.clave,
							        e.nombre,
							        s.clave,
							        s.nombre,
							        c.clave,
							        c.nombre,
							        de.clave,
							        de.estado,
							        de.comentarios,
							        de.nombre,
							        de.fecha,
							        b.clave,
							        b.nombre,
							        ded.concepto,
							        ded.importe,
                                    ded.tipo
                            from tblDepositosEnviar as de with(nolock) 
                            inner join tblEmpresas as e with(nolock) on e.id = de.idEmpresa
                            inner join tblSucursales as s with(nolock) on s.id = de.idSucursal
                            inner join tblDepositosEnviarDetalle as ded with(nolock) on ded.idDepositoEnviar = de.id
                            left join tblUsuarios as c with(nolock) on c.id = de.idCobrador
                            left join tblBancos as b with(nolock) on b.id = ded.idBanco
                            where convert(varchar,fecha,112) between '" + fechaInicioSegura + "' and '" + fechaFinSegura + "' ";

            DataTable registros = servicioBD.ObtenerDataTable(this.sm.cadenaConexion, sQuery);
            List<DepositoEnviarEnt> lst = new List<DepositoEnviarEnt>();

            DepositoEnviarEnt reg;
            // Values are read by column position, so the order here must match the select list
            // exactly. Each numeric column goes through ToString and Parse, which requires it to
            // hold numeric text.
            foreach (DataRow row in registros.Rows)
            {
                reg = new DepositoEnviarEnt();
                reg.EmpresaClave = Int32.Parse(row[0].ToString());
                reg.EmpresaNombre = row[1].ToString();
                reg.SucursalClave = Int32.Parse(row[2].ToString());
                reg.SucursalNombre = row[3].ToString();
                reg.CobradorClave = Int32.Parse(row[4].ToString());
                reg.CobradorNombre = row[5].ToString();
                reg.Clave = Int32.Parse(row[6].ToString());
                reg.Estado = Int32.Parse(row[7].ToString());
                reg.Comentarios = row[8].ToString();
                reg.Nombre = row[9].ToString();
                // Fecha is kept as dd/MM/yyyy text, and the sort below compares that text.
                reg.Fecha = DateTime.Parse(row[10].ToString()).ToString("dd/MM/yyyy");

                reg.BancoClave = Int32.Parse(row[11].ToString());
                reg.BancoNombre = row[12].ToString();
                reg.Concepto = row[13].ToString();
                reg.Importe = decimal.Parse(row[14].ToString());
                reg.Tipo = int.Parse(row[15].ToString());

                lst.Add(reg);
            }

            // Orders rows by company key, branch key, the Fecha text, detail type, bank name and
            // concept, which groups the report output by company and branch.
            lst = lst.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Fecha).ThenBy(p => p.Tipo).ThenBy(p => p.BancoNombre).ThenBy(p => p.Concepto).ToList();

            // Session.Add replaces any earlier value under the same key, so each print request
            // overwrites the previous list and parameters.
            Session.Add("ImpresionListObject", lst);
            Session.Add("ImpresionParametros", parametrosReporteDTO);

            // The empty JSON only signals completion; the report data travel through the session.
            ActionResult result = new JsonDataResult(String.Empty);
            return result;
        }

        /// <summary>
        /// Prints a single deposit to send, loaded by id. It lists the deposit's detail lines
        /// rather than flattened rows and shares the session keys with the range report.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirDepositosEnviar(int id, string titulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDepositoEnviar servicios = (IServiciosDepositoEnviar)ctx.GetObject("ServiciosDepositoEnviar");
            DepositoEnviar depositoEnviar = servicios.FindById(id);

            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();
            parametrosReporteDTO.Titulo = String.Format("DEPÓSITOS ENVIADOS {0}", titulo);
            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Entidad = "DepositoEnviar";
            parametrosReporteDTO.Reporte = "DepositoEnviar";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.ExtraParams = "";
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.Seleccion = "";
            parametrosReporteDTO.OcultarEncabezados = false;

            // The sorted list is assigned back onto the entity before it goes into the session,
            // ordering lines by type, then bank name, then concept.
            depositoEnviar.Detalle = depositoEnviar.Detalle.OrderBy(P => P.Tipo).ThenBy(P => P.BancoNombre).ThenBy(P => P.Concepto).ToList();

            Session.Add("ImpresionListObject", depositoEnviar.Detalle);
            Session.Add("ImpresionParametros", parametrosReporteDTO);

            return new JsonDataResult(String.Empty);
        }

        /// <summary>
        /// Finds the deposit to send for a company, branch and date text. It returns an empty
        /// string when the service finds none, and otherwise the entity as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarDepositosEnviar(int idEmpresa, int idSucursal, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDepositoEnviar servicios = (IServiciosDepositoEnviar)ctx.GetObject("ServiciosDepositoEnviar");

            DepositoEnviar registro = servicios.BuscarDepositoEnviar(idEmpresa, idSucursal, fecha);
            return new JsonDataResult(registro == null ? "" : JsonManager.ConvertObjectToJSON(registro));
        }
        #endregion

        #region CLIENTES
        /// <summary>
        /// Lists customers for the current user by parsing the user id stored as text in the
        /// session manager. esVendedor and buscar pass to the service unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClientes(bool esVendedor, String buscar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            IList<ClienteDTO> lstClientes = servicios.ObtenerClientes(this.sm.cadenaConexion, Int32.Parse(this.sm.idUsuario), esVendedor, buscar);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstClientes));
        }
        
        /// <summary>
        /// Creates or updates the default values kept for customers of a company and branch. A
        /// positive id loads the existing record and updates it; zero or a negative id builds a new
        /// one and saves it. LimiteCredito is 0 when the request omits it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionesPredefinidoCliente(int id, int idEmpresa, int idSucursal, int IdClase, int IdTipo, int IdRegion, int IdGrupo, int IdLista1, int IdLista2, int IdTotalesReportes, int IdMoneda, int IdCondicionPago, int IdMetodoPago, int IdTipoEntrega, int IdConducto, int IdVendedor1, int IdVendedor2, string CuentaContable, int IdUsoCFDI, string Descuento, int LimiteCredito = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPredefinidoCliente servicios = (IServiciosPredefinidoCliente)ctx.GetObject("ServiciosPredefinidoCliente");
            PredefinidoCliente predefinidoCliente = null;

            if (id > 0)
            {
                predefinidoCliente = servicios.FindById(id);
            }
            else
            {
                predefinidoCliente = new PredefinidoCliente();
            }
            
            // Id is written even for a new record, so the incoming non-positive id goes into Save.
            predefinidoCliente.Id = id;
            predefinidoCliente.IdEmpresa = idEmpresa;
            predefinidoCliente.IdSucursal = idSucursal;
            predefinidoCliente.IdClase = IdClase;
            predefinidoCliente.IdTipo = IdTipo;
            predefinidoCliente.IdRegion = IdRegion;
            predefinidoCliente.IdGrupo = IdGrupo;
            predefinidoCliente.IdLista1 = IdLista1;
            predefinidoCliente.IdLista2 = IdLista2;
            predefinidoCliente.IdTotalesReportes = IdTotalesReportes;
            predefinidoCliente.IdMoneda = IdMoneda;
            predefinidoCliente.IdCondicionPago = IdCondicionPago;
            predefinidoCliente.IdMetodoPago = IdMetodoPago;
            predefinidoCliente.IdTipoEntrega = IdTipoEntrega;
            predefinidoCliente.IdConducto = IdConducto;
            predefinidoCliente.IdVendedor1 = IdVendedor1;
            predefinidoCliente.IdVendedor2 = IdVendedor2;
            predefinidoCliente.CuentaContable = CuentaContable;
            predefinidoCliente.IdUsoCFDI = IdUsoCFDI;
            predefinidoCliente.Descuento = Descuento;
            predefinidoCliente.LimiteCredito = LimiteCredito;

            // Repeats the id test from above to pick Update or Save, so the choice matches how the
            // object was obtained.
            if (id > 0)
            {
                servicios.Update(predefinidoCliente);
            }
            else
            {
                servicios.Save(predefinidoCliente);
            }
            
            return new JsonDataResult(String.Empty);
        }
        
        /// <summary>
        /// Returns the stored defaults for a company and branch, or an empty string when none
        /// exist.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesPredefinidoCliente(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPredefinidoCliente servicios = (IServiciosPredefinidoCliente)ctx.GetObject("ServiciosPredefinidoCliente");

            PredefinidoCliente registro = servicios.ObtenerPredefinidos(idEmpresa, idSucursal);
            return new JsonDataResult(registro == null ? "" : JsonManager.ConvertObjectToJSON(registro));
        }

        /// <summary>
        /// Replies with a JSON-like literal whose message is the service's mailbox text wrapped in
        /// single quotes. The second argument is always false here, and esRep is forwarded as
        /// given.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasCorreoContactosClienteSL(int idCliente, bool esRep = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            return new JsonDataResult("{ success: true, message: '" + @servicios.ObtenerCuentasCorreoContactosCliente(idCliente, false, esRep) + "'}");
        }

        /// <summary>
        /// Same reply shape, with the mailboxes looked up by RFC and name.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasCorreoContactosClientePorRFCNombre(string rfc, string nombre)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            return new JsonDataResult("{ success: true, message: '" + @servicios.ObtenerCuentasCorreoContactosClientePorRFCNombre(rfc, nombre) + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasCorreoContactosClientePorRFC(string rfc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            return new JsonDataResult("{ success: true, message: '" + @servicios.ObtenerCuentasCorreoContactosClientePorRFC(rfc) + "'}");
        }

        /// <summary>
        /// Replies with the first three balances from the service joined by vertical bars, for
        /// example 100|20|0. The array must hold at least three elements.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoVencidoSL(int empresa, int sucursal, int cliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            decimal[] saldos = servicios.ObtenerSaldos(empresa, sucursal, cliente);
            return new JsonDataResult("{success:true, message:'" + saldos.GetValue(0).ToString() + "|" + saldos.GetValue(1).ToString() + "|" + saldos.GetValue(2).ToString() + "'}");
        }
        
        /// <summary>
        /// Looks up a party by its key within a company and branch. tipo 1 searches customers and
        /// any other value searches suppliers. A found object is serialized as is, and a miss
        /// returns an empty string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClienteProveedorPorClaveEmpresaSucursalSL(int clave, int empresa, int sucursal, int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosProveedor servicios2 = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");

            Object cliente = null;
            if (tipo == 1)
            {
                cliente = servicios.ObtenerClientePorClaveEmpresaSucursal(clave, empresa, sucursal);
            }
            else
            {
                cliente = servicios2.ObtenerProveedorPorClaveEmpresaSucursal(clave, empresa, sucursal);
            }

            if (cliente != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(cliente));
            }
            else
            {
                return new JsonDataResult(String.Empty);
            }
        }
        
        /// <summary>
        /// Returns a customer by key, company and branch, optionally with SaldoDisponible filled
        /// in. Any exception is logged under the request URL, the current database transaction is
        /// rolled back, and an empty string is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClientePorClaveEmpresaSucursalSL(int claveCliente, int empresa, int sucursal, bool obtenerSaldos = true)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
                IServiciosMovimientoCXC servicioMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

                Cliente cliente = servicios.ObtenerClientePorClaveEmpresaSucursal(claveCliente, empresa, sucursal);

                if (cliente != null)
                {
                    if (obtenerSaldos)
                    {
                        SessionManager _session = new SessionManager();

                        // The three zero arguments go to the service as is, and the balance is
                        // taken for this customer id alone.
                        Decimal totalSaldoVentasPendientes = servicioMovimientoCXC.ObtenerSaldoGeneralCliente(0,0,0,cliente.Id, _session.cadenaConexion.ToString());
                        // A null limit counts as 0. Example: LimiteCredito 5 and a pending balance
                        // of 1200 give 5 * 1000 - 1200 = 3800. With a null limit the result is
                        // -1200.
                        cliente.SaldoDisponible = ((cliente.LimiteCredito == null) ? 0 : (decimal)cliente.LimiteCredito * 1000) - totalSaldoVentasPendientes;
                    }

                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(cliente));
                }
                else
                {
                    return new JsonDataResult(String.Empty);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);

                // The rollback runs after logging, so the error is already recorded even if the
                // rollback itself throws.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(String.Empty);
            }
        }
        
        /// <summary>
        /// Lists the customers that have a non-empty name for the sales screen, ordered by name.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerClientesVentas(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servSuc = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            Sucursal _sucursal = servSuc.ObtenerSucursalCatalogos(idSucursal);

            // When the branch has both catalog codes set, customers are read from that catalog's
            // company and branch instead of the requested ones. If either code is null, the
            // arguments are used unchanged.
            if (_sucursal.CodigoCatalogoEmpresa != null && _sucursal.CodigoCatalogoSucursal != null)
            {
                idEmpresa = _sucursal.CodigoCatalogoEmpresa.Id;
                idSucursal = _sucursal.CodigoCatalogoSucursal.Id;
            }

            // idEmpresa and idSucursal are ints, so the concatenation inserts only digits.
            string strSql = @"select id, clave, isnull(nombre,'') from tblClientes with(nolock) where isnull(nombre,'') != '' and idEmpresa = " + idEmpresa + @" and idSucursal = " + idSucursal + @"  order by nombre ";
            IList<ConsultaGenericaBasica> lstClientes = new List<ConsultaGenericaBasica>();

            DataTable registros = servicios.ObtenerDataTable(this.sm.cadenaConexion, strSql);
            ConsultaGenericaBasica reg;
            foreach (DataRow row in registros.Rows)
            {
                reg = new ConsultaGenericaBasica();
                // The direct cast requires the id column to come back as an int.
                reg.Id = (int)row[0];
                reg.Clave = row[1].ToString();
                // Pads the key to nine digits before the name, so key 42 named Norte becomes
                // "000000042 Norte". The key must parse as an integer.
                reg.ClaveNombre = String.Format("{0} {1}", Int32.Parse(row[1].ToString()).ToString("000000000"), row[2].ToString());

                lstClientes.Add(reg);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstClientes));
        }

        /// <summary>
        /// Sales lookup of a customer with SaldoDisponible. With creditoPorClienteCabecera, the
        /// balance covers a group: the header customer plus every customer whose idClienteCabecera
        /// points to it. The header's limit and suspension flag then replace the customer's own.
        /// Any exception yields an empty string, with no logging or rollback.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerClientePorClaveEmpresaSucursalVentas(int claveCliente, int empresa, int sucursal, bool creditoPorClienteCabecera = false)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
                IServiciosMovimientoCXC servicioMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

                decimal saldoTotal = 0;
                Cliente cliente = servicios.ObtenerClientePorClaveEmpresaSucursalVenta(claveCliente, empresa, sucursal);

                if (cliente != null)
                {
                    SessionManager _session = new SessionManager();
                    if (creditoPorClienteCabecera)
                    {
                        int idCliente = 0;
                        // Starts a comma-separated id list; it is replaced by the header id when a
                        // header exists.
                        string clientes = cliente.Id + ",";
                        if (cliente.ClienteCabecera != null)
                        {
                            // isnull turns a missing value into 0, so the cast to decimal (and to
                            // bool on the next line) gets a value as long as the header row
                            // exists.
                            cliente.LimiteCredito = (decimal)servicioBD.ExecuteScalar(_session.cadenaConexion, "select isnull(limiteCredito,0) from tblClientes with(nolock) where id = " + cliente.ClienteCabecera.Id);
                            cliente.SuspenderCredito = (bool)servicioBD.ExecuteScalar(_session.cadenaConexion, "select isnull(suspenderCredito,0) from tblClientes with(nolock) where id = " + cliente.ClienteCabecera.Id);

                            clientes = cliente.ClienteCabecera.Id.ToString() + ",";
                            idCliente = cliente.ClienteCabecera.Id;
                        }
                        else
                        {
                            // With no header, the customer itself acts as the header, so its own
                            // dependents are added to the group.
                            idCliente = cliente.Id;
                        }

                        // idCliente is an int, so the query receives only digits.
                        DataTable registros = servicioBD.ObtenerDataTable(_session.cadenaConexion, "select id from tblClientes with(nolock) where idClienteCabecera = " + idCliente);
                        foreach (DataRow row in registros.Rows)
                        {
                            clientes += String.Format("{0},", row[0].ToString());
                        }

                        // Drops the trailing comma. Example: header 10 with dependents 11 and 12
                        // builds "10,11,12," and sends "10,11,12".
                        clientes = clientes.Substring(0, clientes.Length - 1);
                        saldoTotal = servicioMovimientoCXC.ObtenerSaldoGeneralClienteCabecera(0, 0, 0, clientes, _session.cadenaConexion.ToString());
                    }
                    else
                    {
                        // Without grouping, only this customer's own balance is taken.
                        saldoTotal = servicioMovimientoCXC.ObtenerSaldoGeneralCliente(0, 0, 0, cliente.Id, _session.cadenaConexion.ToString());
                    }

                    // Same rule as in ObtenerClientePorClaveEmpresaSucursalSL: the limit times
                    // 1000, with null counting as 0, minus the balance from whichever branch ran
                    // above.
                    cliente.SaldoDisponible = ((cliente.LimiteCredito == null) ? 0 : (decimal)cliente.LimiteCredito * 1000) - saldoTotal;

                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(cliente));
                }
                else
                {
                    return new JsonDataResult(String.Empty);
                }
            }
            catch (Exception)
            {
                return new JsonDataResult(String.Empty);
            }
        }
        #endregion

        #region ADDENDAS
        /// <summary>
        /// Lists addenda names for a selector, serialized as a JSON list inside the message of a
        /// success literal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAddendasSL()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD servicios = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            
            IList<ConsultaGenerica> lstAddendas = new List<ConsultaGenerica>();
            int i = 0;
            foreach (Addenda _addenda in servicios.ObtenerAddendas())
            {
                ConsultaGenerica _consulta = new ConsultaGenerica();
                // Id is the position in the service's list, starting at 0, not a stored
                // identifier, so it stays stable only while that order does.
                _consulta.Id = i;
                _consulta.Nombre = _addenda.Nombre;
                lstAddendas.Add(_consulta);
                i++;
            }

            return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(lstAddendas) + "'}");
        }
        #endregion
        #region PARAMETROS DE CLIENTES
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosClientesDatosImportantes()
        {
            return new JsonDataResult("{success:true}");
        }
        #endregion
    }
}
