using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Xml.Serialization;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.ServiceModel;
using System.Net.Mail;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;
using VelleLio.Base.Sockets;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service over Cliente entities built on the generic ServiciosBarraBotones base with int keys;
    /// it keeps its own DAO references and resolves every other service from the Spring context
    /// inside each method rather than through the constructor.
    /// </summary>
    public class ServiciosCliente :
        ServiciosBarraBotones<Cliente, int>,
        IServiciosCliente
    {
        #region Propiedades

        /// <summary>
        /// Main Cliente DAO, the same instance handed to the base class; HQL lookups, saves,
        /// updates and deletes all go through it.
        /// </summary>
        private IClienteDAO _DAO;
        /// <summary>
        /// Second Cliente DAO, used only by BusquedaGenericaSQL.
        /// </summary>
        private IClienteDAO _DAO_SQL;
        /// <summary>
        /// Address DAO; ObtenerClienteDireccion loads a customer's Direccion through it after the
        /// customer row has been read.
        /// </summary>
        private IDireccionDAO _DAODIRECCION;

        /// <summary>
        /// Session values read throughout: idUsuario (parsed as int for audit stamps and filters),
        /// cadenaConexion for direct SQL, currentDataBase to reach the open NHibernate transaction,
        /// and idBaseDatos for EsCALNORIA.
        /// </summary>
        private readonly SessionManager sm = new SessionManager();

        #endregion

        #region Constructor

        /// <summary>
        /// The main DAO also goes to the base class, so inherited helpers such as
        /// ExisteEntidadPorClave and BuscarClaveSiguiente run against the same DAO as the methods
        /// below.
        /// </summary>
        public ServiciosCliente(IClienteDAO dao, IDireccionDAO daoDireccion, IClienteDAO daoSQL)
            : base(dao)
        {
            _DAO = dao;
            _DAODIRECCION = daoDireccion;
            _DAO_SQL = daoSQL;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Builds and stores a customer from a prospect: it loads the prospect, applies the
        /// branch's predefined defaults, saves, adds a first contact, updates, marks the prospect
        /// as converted and raises the salesman's conversion counter, in that order.
        /// </summary>
        public Cliente ConvertirProspectoEnCliente(int idProspecto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosPredefinidoCliente serviciosPredefinidoCliente = (IServiciosPredefinidoCliente)ctx.GetObject("ServiciosPredefinidoCliente");
            IServiciosProspecto serviciosProspecto = (IServiciosProspecto)ctx.GetObject("ServiciosProspecto");

            // The prospect is used without a null check, so idProspecto must exist; its Empresa
            // and Sucursal are dereferenced right below.
            Prospecto prospecto = serviciosProspecto.FindById(idProspecto);

            // Defaults are configured per company and branch; without them no customer can be
            // built, hence the exception that follows.
            PredefinidoCliente predefinido = serviciosPredefinidoCliente.ObtenerPredefinidos
                                                (prospecto.Empresa.Id, prospecto.Sucursal.Id);
            if (predefinido == null)
            {
                throw new Exception("Primero debe de configurar los predefinidos para crear Clientes, vaya al catálogo de Clientes/Deudores para configurar.");
            }
            Cliente cliente = new Cliente();
            cliente.Empresa = prospecto.Empresa;
            // The key is MAX(clave)+1 for the prospect's company and branch; SaveSL may still swap
            // it for another if that key is taken by the time of saving.
            cliente.Clave = this.ObtenerClaveMayorCliente(prospecto.Empresa.Id, prospecto.Sucursal.Id);
            cliente.Sucursal = prospecto.Sucursal;
            cliente.Rfc = prospecto.Rfc;
            cliente.Nombre = prospecto.Nombre;
            // An empty prospect RFC is replaced by a fixed 13-character RFC value, so the length
            // test below always sees a string.
            if (string.IsNullOrEmpty(prospecto.Rfc))
            {
                cliente.Rfc = "XAXX010101000";
            }
            // The SAT person type follows the RFC length: 12 characters gives type 1, any other
            // length type 2; the fixed RFC above has 13 characters and so yields type 2.
            if (cliente.Rfc.Length == 12)
            {
                cliente.TiposPersonasSAT = new TipoPersonaSAT() { Id = 1 };
            }
            else
            {
                cliente.TiposPersonasSAT = new TipoPersonaSAT() { Id = 2 };
            }
            if (prospecto.Direccion != null)
            {
                // The address is deep-copied by a JSON round trip and its Id reset to 0, so the
                // customer gets its own address object instead of sharing the prospect's row.
                cliente.Direccion = (Direccion)JsonManager.ConvertJsonToObject(typeof(Direccion), JsonManager.ConvertObjectToJSON(prospecto.Direccion, ""));
                cliente.Direccion.Id = 0;
            }
            // Each default below is copied only when its id is positive; 0 means the default is
            // not configured and the property is left unset.
            cliente.CodigoContable = predefinido.CuentaContable;

            if (predefinido.IdClase > 0)
                cliente.Clase = new ClaseCliente() { Id = predefinido.IdClase };

            if (predefinido.IdMetodoPago > 0)
                cliente.MetodoPago = new MetodoPago() { Id = predefinido.IdMetodoPago };

            if (predefinido.IdConducto > 0)
                cliente.ConductoEntrega = new ConductoEntrega() { Id = predefinido.IdConducto };

            if (predefinido.IdGrupo > 0)
                cliente.Grupo = new Grupo() { Id = predefinido.IdGrupo };

            if (predefinido.IdLista1 > 0)
                cliente.ListaDePrecio = new ListaDePrecio() { Id = predefinido.IdLista1 };

            if (predefinido.IdLista2 > 0)
                cliente.ListaDePrecio2 = new ListaDePrecio() { Id = predefinido.IdLista2 };

            if (predefinido.IdCondicionPago > 0)
                cliente.FormaPago = new FormaPago() { Id = predefinido.IdCondicionPago };

            if (predefinido.IdMoneda > 0)
                cliente.MonedaNormalVenta = new Moneda() { Id = predefinido.IdMoneda };

            if (predefinido.IdRegion > 0)
                cliente.Region = new Region() { Id = predefinido.IdRegion };

            if (predefinido.IdTipo > 0)
                cliente.Tipo = new TipoCliente() { Id = predefinido.IdTipo };

            if (predefinido.IdTipoEntrega > 0)
                cliente.TipoEntrega = new TipoEntregaCliente() { Id = predefinido.IdTipoEntrega };

            if (predefinido.IdTotalesReportes > 0)
                cliente.TotalReporte = new TotalReporte() { Id = predefinido.IdTotalesReportes };

            if (predefinido.IdTrabajador > 0)
                cliente.TrabajadorServicio = new UsuarioDTO() { Id = predefinido.IdTrabajador };

            if (predefinido.IdVendedor1 > 0)
                cliente.VendedorAsignado = new UsuarioDTO() { Id = predefinido.IdVendedor1 };

            if (predefinido.IdVendedor2 > 0)
                cliente.VendedorAsignado2 = new UsuarioDTO() { Id = predefinido.IdVendedor2 };

            // A salesman on the prospect overrides the default first salesman set just above.
            if (prospecto.Vendedor != null)
                cliente.VendedorAsignado = new UsuarioDTO() { Id = prospecto.Vendedor.Id };

            // Quotation contacts are copied field by field with Prospecto cleared and Cliente
            // pointing to the new customer; an empty list leaves ContactosCotizacion unset.
            if (prospecto.ContactosCotizacion != null)
            {
                if (prospecto.ContactosCotizacion.Count > 0)
                {
                    cliente.ContactosCotizacion = new List<ContactoCotizacion>();

                    foreach (var contactoPro in prospecto.ContactosCotizacion)
                    {
                        cliente.ContactosCotizacion.Add(new ContactoCotizacion() { Comentario = contactoPro.Comentario, Correo = contactoPro.Correo, Nombre = contactoPro.Nombre, Prospecto = null, Cliente = cliente });
                    }
                }
            }

            // SaveSL overwrites Alta and CodigoPersona with its own values, so only the Comentario
            // set here survives the save.
            cliente.InformacionGenerica = new InformacionGenerica() { Alta = DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Cliente en base al Prospecto con Clave: " + prospecto.Clave.ToString() };

            // Saving first gives the customer its Id, which the contact created next needs for
            // IdEntidad.
            this.Save(cliente);


            cliente.Contactos = new List<Contacto>();
            cliente.Contactos.Add(new Contacto() { Celular = prospecto.Celular, Correo = prospecto.CorreoElectronico, EnviarCF = true, Fax = prospecto.Fax, IdCatalogo = enumCatalogo.Clientes, IdEntidad = cliente.Id });

            // UpdateSL dereferences MetodoPago.Id, so this path depends on the defaults having
            // supplied a payment method.
            this.Update(cliente);

            // Links the prospect to the new customer's id and key with the current time.
            serviciosProspecto.ActualizarProspectoCliente(cliente.Id, cliente.Clave, idProspecto, DateTime.Now);

            // The salesman's counter is raised inside the session transaction, with a NULL counter
            // counted as 0 before adding 1.
            if (prospecto.Vendedor != null)
            {
                serviciosBaseDatos.ExecuteNonQuery("update tblUsuarios set numeroProspectosClientes = isnull(numeroProspectosClientes,0) + 1 where id = " + prospecto.Vendedor.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            return cliente;
        }


        /// <summary>
        /// Creates or updates a customer from the mobile form: branch ids are first mapped to
        /// catalog ids, defaults and country/state are looked up by name, then the entity is filled
        /// and stored through SaveSL or UpdateSL.
        /// </summary>
        public void GrabarClienteMovil(int idEmpresa, int idSucursal, int id, int clave, string nombre, string nombreCorto, string rfc, string correo,
            string nombrePais, string cp, string calle, string noInterior, string noExterior, string colonia, string ciudad, string municipio, string estado, string referencia, string telefonos, string internet, int idClienteCXC = 0, int idVendedor = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosPredefinidoCliente serviciosPredefinidoCliente = (IServiciosPredefinidoCliente)ctx.GetObject("ServiciosPredefinidoCliente");
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");

            // When the branch has both a catalog company and a catalog branch, customers are
            // stored under those instead of the ids received.
            Sucursal sucursal = serviciosSucursal.ObtenerSucursalCatalogos(idSucursal);

            if (sucursal.CodigoCatalogoEmpresa != null && sucursal.CodigoCatalogoSucursal != null)
            {
                idEmpresa = sucursal.CodigoCatalogoEmpresa.Id;
                idSucursal = sucursal.CodigoCatalogoSucursal.Id;
            }

            // Defaults are read with the mapped ids; without them the method stops with an
            // exception before touching the database.
            PredefinidoCliente predefinido = serviciosPredefinidoCliente.ObtenerPredefinidos(idEmpresa, idSucursal);

            if (predefinido == null)
            {
                throw new Exception("Primero debe de configurar los predefinidos para crear Clientes, vaya al catálogo de Clientes/Deudores para configurar.");
            }

            // Country and state are matched by name and used without null checks, so both names
            // must exist in the postal catalogs.
            VelleLio.Infraestructure.Core.Pais pais = serviciosCodigoPostal.ObtenerPaisPorNombre(nombrePais);
            VelleLio.Infraestructure.Core.Estado estad = serviciosCodigoPostal.ObtenerEstadoPorNombre(estado, pais.Id);


            Cliente cliente = null;

            // Id 0 means a new customer; any other id loads the stored one, which must exist.
            if (id == 0)
            {
                cliente = new Cliente();
            }
            else
            {
                cliente = this.FindById(id);
            }

            cliente.Empresa = new EmpresaDTO() { Id = idEmpresa };

            // A new customer, or one sent with key 0, gets MAX(clave)+1 for the branch; an
            // existing customer with a non-zero key keeps its stored key and the clave parameter
            // is not applied.
            if (id == 0 || clave == 0)
            {
                cliente.Clave = this.ObtenerClaveMayorCliente(idEmpresa, idSucursal);
            }
            cliente.Sucursal = new SucursalDTO() { Id = idSucursal };
            cliente.Rfc = rfc;
            cliente.NombreCorto = nombreCorto;
            cliente.Nombre = nombre;
            // Same rule as for prospects: a 12-character RFC is person type 1, other lengths type
            // 2; rfc must not be null here.
            if (rfc.Length == 12)
            {
                cliente.TiposPersonasSAT = new TipoPersonaSAT() { Id = 1 };

            }
            else
            {
                cliente.TiposPersonasSAT = new TipoPersonaSAT() { Id = 2 };
            }

            // The address is built fresh on every call, so an existing customer's address object
            // is replaced with one holding only the fields sent.
            cliente.Direccion = new Direccion()
            {
                Estado = estad.Id,
                EstadoNombre = estad.Nombre,
                Pais = pais.Id,
                PaisNombre = pais.Nombre,
                Calle = calle,
                Ciudad = ciudad,
                CodigoPostal = cp,
                Colonia = colonia,
                Internet = internet,
                EntreCalle = referencia,
                Municipio = municipio,
                NumeroExterior = noExterior,
                NumeroInterior = noInterior,
                Telefono = telefonos
            };

            // Defaults are applied as in ConvertirProspectoEnCliente, except the salesmen, which
            // come from idVendedor below.
            cliente.CodigoContable = predefinido.CuentaContable;

            if (predefinido.IdClase > 0)
                cliente.Clase = new ClaseCliente() { Id = predefinido.IdClase };

            if (predefinido.IdMetodoPago > 0)
                cliente.MetodoPago = new MetodoPago() { Id = predefinido.IdMetodoPago };

            if (predefinido.IdConducto > 0)
                cliente.ConductoEntrega = new ConductoEntrega() { Id = predefinido.IdConducto };

            if (predefinido.IdGrupo > 0)
                cliente.Grupo = new Grupo() { Id = predefinido.IdGrupo };

            if (predefinido.IdLista1 > 0)
                cliente.ListaDePrecio = new ListaDePrecio() { Id = predefinido.IdLista1 };

            if (predefinido.IdLista2 > 0)
                cliente.ListaDePrecio2 = new ListaDePrecio() { Id = predefinido.IdLista2 };

            if (predefinido.IdCondicionPago > 0)
                cliente.FormaPago = new FormaPago() { Id = predefinido.IdCondicionPago };

            if (predefinido.IdMoneda > 0)
                cliente.MonedaNormalVenta = new Moneda() { Id = predefinido.IdMoneda };

            if (predefinido.IdRegion > 0)
                cliente.Region = new Region() { Id = predefinido.IdRegion };

            if (predefinido.IdTipo > 0)
                cliente.Tipo = new TipoCliente() { Id = predefinido.IdTipo };

            if (predefinido.IdTipoEntrega > 0)
                cliente.TipoEntrega = new TipoEntregaCliente() { Id = predefinido.IdTipoEntrega };

            if (predefinido.IdTotalesReportes > 0)
                cliente.TotalReporte = new TotalReporte() { Id = predefinido.IdTotalesReportes };

            if (predefinido.IdTrabajador > 0)
                cliente.TrabajadorServicio = new UsuarioDTO() { Id = predefinido.IdTrabajador };

            // Both salesman slots take the same idVendedor, unlike the prospect path which fills
            // them from the defaults.
            cliente.VendedorAsignado = new UsuarioDTO() { Id = idVendedor };

            cliente.VendedorAsignado2 = new UsuarioDTO() { Id = idVendedor };

            // The portfolio customer is linked only for a positive id; otherwise the loaded value
            // stays as it was.
            if (idClienteCXC > 0)
                cliente.ClienteParaCartera = new ClienteDTO() { Id = idClienteCXC };

            // A new customer is saved first so that its Id exists for the contact's IdEntidad,
            // then updated with the contact and the audit comment.
            if (id == 0)
            {
                this.SaveSL(cliente);
                cliente.InformacionGenerica = new InformacionGenerica() { Alta = DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Alta desde móvil" };
                cliente.Contactos = new List<Contacto>();
                cliente.Contactos.Add(new Contacto() { Correo = correo, EnviarCF = true, IdCatalogo = enumCatalogo.Clientes, IdEntidad = cliente.Id });
                this.UpdateSL(cliente);
            }
            else
            {
                // For an existing customer only the first contact's email is replaced; with no
                // contacts the email sent is not stored.
                if (cliente.Contactos != null)
                {
                    if (cliente.Contactos.Count > 0)
                    {
                        cliente.Contactos[0].Correo = correo;
                    }
                }
                this.UpdateSL(cliente);
            }
        }

        /// <summary>
        /// Lists customers that other customers point to as their portfolio customer
        /// (idClienteParaCartera), sorted by name, as id, key and name.
        /// </summary>
        public IList<ConsultaGenerica> ObtenerClientesParaCartera(bool esVendedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<ConsultaGenerica> entities = new List<ConsultaGenerica>();
            string query = "";

            // For a salesman only portfolio customers assigned to the session user are returned.
            if (esVendedor)
            {
                query = "select distinct id,clave, nombre from tblclientes where id in" +
                   "(select idClienteParaCartera from tblclientes) and idVendedorAsignado = " + sm.idUsuario + " order by nombre";
            }
            else
            {
                query = "select distinct id,clave, nombre from tblclientes where id in" +
                   "(select idClienteParaCartera from tblclientes) order by nombre";
            }

            DataTable tabla = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);
            if (tabla != null)
            {
                if (tabla.Rows.Count > 0)
                {
                    foreach (DataRow renglon in tabla.Rows)
                    {
                        // Column 0 is cast to int directly, so the id column must come back as an
                        // integer.
                        entities.Add(new ConsultaGenerica() { Id = (int)renglon[0], Clave = renglon[1].ToString(), Nombre = renglon[2].ToString() });
                    }
                }
            }

            return entities;
        }

        /// <summary>
        /// Pushes customers changed while offline to the central server through the synchronization
        /// SOAP service, reporting progress over the socket server.
        /// </summary>
        public void ActualizarClientesOffline(BasicHttpBinding bin)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionSistemaDeRespaldo serviciosConfigSistemaRespaldo = (IServiciosConfiguracionSistemaDeRespaldo)ctx.GetObject("ServiciosConfiguracionSistemaDeRespaldo");

            try
            {
                // The first stored backup configuration supplies the server URL and database name;
                // the code expects one to exist.
                ConfiguracionSistemaDeRespaldo configRest = serviciosConfigSistemaRespaldo.FindAll().FirstOrDefault();

                // The endpoint is the configured server URL followed by the service path, so
                // UrlServidor must end with a slash.
                WS_SINCRO.SincronizarServiceSoapClient ws = new WS_SINCRO.SincronizarServiceSoapClient(bin, new EndpointAddress(configRest.UrlServidor + "Api/SincronizarService.asmx"));

                // Progress messages are keyed by the current HTTP session id, so this must run
                // inside a web request with a session.
                CFSocketServer.EscribirSocket("Verificando clientes modificados...", HttpContext.Current.Session.SessionID);
                // With no modified customers nothing is sent.
                IList<Cliente> clientesModificados = this.ObtenerClientesModificadosOffline();

                if (clientesModificados.Count > 0)
                {
                    // The whole list goes in a single call as JSON, together with the configured
                    // database name.
                    var jsonClientesModificados = JsonManager.ConvertObjectToJSON((object)clientesModificados, "");
                    CFSocketServer.EscribirSocket("Actualizando mis cambios de clientes en el servidor...", HttpContext.Current.Session.SessionID);
                    ws.ActualizaCliente(jsonClientesModificados, configRest.CurrentDataBase);
                    // The offline flag is cleared on the loaded objects only; nothing in this
                    // method saves them explicitly.
                    foreach (var cliente in clientesModificados)
                    {
                        cliente.ModificadoOffline = false;
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every customer whose ModificadoOffline flag is set, through an HQL query on the
        /// main DAO.
        /// </summary>
        public IList<Cliente> ObtenerClientesModificadosOffline()
        {
            IList<Cliente> entities = new List<Cliente>();
            entities = _DAO.FindObjectsByQuery("from Cliente where ModificadoOffline = 1", 1).Cast<Cliente>().ToList();

            return entities;
        }

        /// <summary>
        /// Creates a consignee from the customer's name, address, RFC and SAT person type and
        /// returns its key; a customer can get only one such automatic consignee.
        /// </summary>
        public int CrearConsignadoDesdeCliente(int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConsignadoA servicios = (IServiciosConsignadoA)ctx.GetObject("ServiciosConsignadoA");

            //REVISAR QUE NO EXISTA UN CONSIGNADO CON LA MISMA DIRECCION PARA EL CLIENTES
            bool existeConsignado = (bool)_DAO.FindObjectByQuery("select AgregoConsignadoAutomatico from Cliente where Id = " + idCliente, new string[0], new object[0]);

            // AgregoConsignadoAutomatico is set by ActualizarAgregoConsignadoCliente once a
            // consignee has been generated, so a second call ends in the exception below.
            if (!existeConsignado)
            {
                //GRABAR CONSIGNADO
                object[] datos = (object[])_DAO.FindObjectByQuery("select c.Nombre, c.Direccion, c.Rfc, c.TiposPersonasSAT.Id from Cliente c where c.Id = " + idCliente, new string[0], new object[0]);
                // datos holds the projected values in query order: 0 name, 1 address, 2 RFC, 3 SAT
                // person type id.
                ConsignadoA consignado = new ConsignadoA();
                // The consignee key is the next free key among this customer's consignees.
                consignado.Clave = servicios.ObtenerClaveSiguiente(idCliente);
                // The customer's address object is assigned to the consignee directly.
                consignado.Direccion = (Direccion)datos[1];
                consignado.Nombre = datos[0].ToString();
                consignado.Persona = idCliente;
                consignado.Tipo = 1;
                consignado.RFC = datos[2].ToString();
                consignado.TipoSAT = new TipoPersonaSAT() { Id = (int)datos[3] };
                // The consignee is saved before the link is written, since the link needs its new
                // Id.
                servicios.Save(consignado);

                //REFERENCIAR CONSIGNADO A CLIENTE
                _DAO.ActualizarAgregoConsignadoCliente(idCliente, consignado.Id);

                // The key, not the id, is returned to the caller.
                return consignado.Clave;
            }
            else
            {
                throw new Exception("El Cliente ya cuenta con un Consignado con la misma dirección, verifique.");
            }
        }

        /// <summary>
        /// Runs the customer search of ServiciosBaseDatos and maps each row from columns 0 id, 1
        /// key and 2 name; a null table gives an empty list.
        /// </summary>
        public IList<ClienteDTO> ObtenerClientes(string cadenaConexion, int idVendedor, bool esVendedor, string buscar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            DataTable tabla = serviciosBaseDatos.ObtenerClientes(cadenaConexion, idVendedor, esVendedor, buscar);
            IList<ClienteDTO> entities = new List<ClienteDTO>();
            if (tabla != null)
            {
                foreach (DataRow renglon in tabla.Rows)
                {
                    entities.Add(new ClienteDTO() { Id = (int)renglon[0], Clave = (int)renglon[1], Nombre = renglon[2].ToString(), Rfc = renglon[2].ToString() });
                }
            }
            return entities;
        }

        /// <summary>
        /// Reads the fields needed for a foreign-trade complement: name, residence tax id, RFC,
        /// CURP and the SAT-coded address.
        /// </summary>
        public Cliente ObtenerDireccionComplementoComercioExterior(int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Every column is wrapped in isnull, so the left join with the SAT address still
            // yields empty strings when the customer has none.
            string query = @"select 
                        isnull(cli.nombre,''),
                        isnull(cli.registroFiscalPaisResidencia,''), 
                        isnull(cli.rfc,''), 
                        isnull(cli.curp,''),
                        isnull(dir.clavePais,''),
                        isnull(dir.codigoPostal,''),
                        isnull(dir.claveEstado,''),
                        isnull(dir.claveCiudad,''),
                        isnull(dir.claveMunicipio,''),
                        isnull(dir.claveColonia,''),
                        isnull(dir.calle,''),
                        isnull(dir.numeroExterior,''),
                        isnull(dir.numeroInterior,'')
                        from tblClientes cli with(nolock) 
                        left join tblDireccionesSAT dir on dir.id = cli.idDireccionSAT
                        where cli.id = " + idCliente;

            DataTable tabla = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);
            // The id must exist: with no row, Rows[0] throws.
            DataRow renglon = tabla.Rows[0];
            Cliente cli = new Cliente() { Nombre = renglon[0].ToString(), RegistroFiscalPaisResidencia = renglon[1].ToString(), Rfc = renglon[2].ToString(), Curp = renglon[3].ToString(), DireccionSAT = new DireccionSAT() { ClavePais = renglon[4].ToString(), CodigoPostal = renglon[5].ToString(), ClaveEstado = renglon[6].ToString(), ClaveCiudad = renglon[7].ToString(), ClaveMunicipio = renglon[8].ToString(), ClaveColonia = renglon[9].ToString(), Calle = renglon[10].ToString(), NumeroExterior = renglon[11].ToString(), NumeroInterior = renglon[12].ToString() } };

            return cli;
        }

        /// <summary>
        /// Exact match on name within company and branch; returns the first match or null.
        /// </summary>
        public Cliente BuscarClienteRepetido(string nombre, int idEmpresa, int idSucursal)
        {
            Cliente entidad = this._DAO.FindAllByProperties(new string[] { "Nombre", "Empresa.Id", "Sucursal.Id" }, new object[] { nombre, idEmpresa, idSucursal }).FirstOrDefault();

            return entidad;
        }

        /// <summary>
        /// Returns the name, or an empty string when it is NULL; the query runs in the session
        /// transaction, so it sees changes already made in that transaction.
        /// </summary>
        public string ObtenerNombreCliente(int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string query = "select isnull(nombre,'') from tblclientes where id = " + idCliente;

            return serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query).ToString();
        }

        /// <summary>
        /// Lists customers that have sales matching the filters but none since fechaInicio (or
        /// within fechaDel..fechaAl when porRango is true), with company, branch, phone and a
        /// one-line address.
        /// </summary>
        public List<Cliente> ObtenerListadoClienteDejaronDeComprar(string where, string fechaInicio, string vendedores, string fechaDel = "", string fechaAl = "", string tipoComprobante = "", bool porRango = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<Cliente> lstClientes = new List<Cliente>();

            string sqlVendedores = "";
            string sqlTipoComprobante = "";

            // vendedores is a comma-separated list of salesman keys placed inside an IN clause,
            // for example 3,7 gives uv.clave in (3,7).
            if (!string.IsNullOrEmpty(vendedores))
            {
                sqlVendedores = " and uv.clave in (" + vendedores + ")";
            }

            // Document type keys filter only the inner sales query, so they decide which recent
            // sales count as having bought.
            if (!string.IsNullOrEmpty(tipoComprobante))
            {
                sqlTipoComprobante = " and tc.clave in (" + tipoComprobante + ")";
            }


            where = where.Replace("where", "and");

            // The outer query lists customers with any issued sale; the subquery collects
            // customers with sales on or after the date (or inside the range), and NOT IN removes
            // them. Dates are compared as style-112 text, so the date strings must be in yyyyMMdd
            // form.
            string query = @" select distinct e.clave,e.nombre,s.clave,s.nombre, c.clave, c.nombre, geneTelefono, dir.geneEstadoNombre, geneMunicipio, geneCiudad,geneColonia,geneCalle,geneNumeroExterior from tblDocumentosVentasEmitidos as v with(nolock) 
                        inner join tblEmpresas as e with(nolock) on e.id = v.idEmpresa
                        inner join tblSucursales as s with(nolock) on s.id = v.idSucursal
                        inner join tblClientes as c with(nolock) on c.id = v.idCliente
                        left join tblusuarios uv on uv.id = c.idVendedorAsignado
                        left join tblDirecciones as dir with(nolock) on dir.id = c.idDireccion
                        where c.baja is null "
                        + where + sqlVendedores +
                        @" and c.id not in(
                        (select distinct idCliente from tblDocumentosVentasEmitidos as v 
                        with(nolock)
                        inner join tblTiposComprobantesVentas as tc with(nolock) on tc.id  = v.idDocumentoVenta
                        inner join tblClientes as c 
                        with(nolock)
                        on c.id = v.idCliente
                        inner join tblEmpresas as e with(nolock) on e.id = v.idEmpresa
                        inner join tblSucursales as s with(nolock) on s.id = v.idSucursal
                        where c.baja is null "
                        + (porRango ? " and convert(varchar,v.fechaEmision,112) >= '" + fechaDel + "' and convert(varchar,v.fechaEmision,112) <= '" + fechaAl + "'" : " and convert(varchar,v.fechaEmision,112) >= '" + fechaInicio + "' ") + where + sqlTipoComprobante +
                        @" ))";

            DataTable reader = null;


            // Runs in the session transaction rather than on a separate connection.
            reader = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);

            if (reader != null)
            {
                if (reader.Rows.Count > 0)
                {
                    foreach (DataRow item in reader.Rows)
                    {
                        // Rows with an empty company key are skipped.
                        if (!string.IsNullOrEmpty(item[0].ToString()))
                        {
                            var objetoCliente = new Cliente();

                            objetoCliente.Empresa = new EmpresaDTO() { Clave = (int)item[0], Nombre = item[1].ToString() };

                            objetoCliente.Sucursal = new SucursalDTO() { Clave = (int)item[2], Nombre = item[3].ToString() };

                            objetoCliente.Clave = (int)item[4];

                            objetoCliente.Nombre = item[5].ToString();

                            objetoCliente.Telefono = item[6].ToString();

                            // The address is joined with ", " in the order state, municipality,
                            // city, neighbourhood, street, outer number; NULL parts show as empty
                            // text between the commas.
                            objetoCliente.DireccionCadena = item[7] + ", " + item[8] + ", " + item[9] + ", " + item[10] + ", " + item[11] + ", " + item[12];

                            lstClientes.Add(objetoCliente);
                        }
                    }
                }
            }
            return lstClientes;
        }

        /// <summary>
        /// numListaPrecio 1 reads the first price list column; any other value reads the second, so
        /// 2 and 3 both give idListaDePrecio2. A NULL list yields 0.
        /// </summary>
        public int ObtenerListaDePrecioCliente(int idCliente, int numListaPrecio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string query = "select isnull(c.idListaDePrecio" + (numListaPrecio == 1 ? "" : "2") + ",0) from tblClientes c with(nolock) where c.id = " + idCliente;

            return (int)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
        }

        /// <summary>
        /// Returns the portfolio customer id, or 0 when none is linked.
        /// </summary>
        public int ObtenerIdClienteParaCXC(int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            return (int)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(c.idClienteParaCartera,0) from tblClientes c with(nolock) where c.Id = " + idCliente);

        }

        public List<Cliente> ObtenerClientesPorIdSucursal(int idSucursal)
        {
            // Delegates directly to the DAO.
            var clientes = _DAO.ObtenerClientesPorIdSucursal(idSucursal);

            return clientes;
        }

        public List<int> ObtenerIdClientesConSaldo(string hql = "", bool conSaldo = false, string fecha = "")
        {
            // Delegates to the DAO with the same filter, flag and date.
            List<int> idClientes = _DAO.ObtenerIdClientesConSaldo(hql, conSaldo, fecha);

            return idClientes;
        }

        /// <summary>
        /// Returns ids of customers whose receivables balance up to a date is not zero, using a
        /// correlated subquery per customer.
        /// </summary>
        public List<int> ObtenerIdClientesConSaldoNuevo(string hql = "", bool conSaldo = false, string fecha = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Balance is charges minus (payments plus differences); a charge (C) row is dated by
            // its movement, other rows by their cancellation date when present. Example: charges
            // 1000, payments 700, differences 50 gives 250, so the customer is listed.
            string sql = string.Format(
              @"select Id from tblclientes as c with(nolock) where (0!= (select Sum(isnull(det.ImporteCargo,0))-sum(isnull(det.ImporteAbono,0) + isnull(det.Diferencia,0))
                                            from tblmovimientoscxcdetalle det with(nolock)
                                            inner join tblMovimientoscxc mov with(nolock) on mov.id= det.idMovimientocxc
                                            left join tblDocumentosVentasEmitidos venta with(nolock) on venta.id = det.idVenta
                                            inner join tblClientes cli with(nolock) on cli.id = det.idCliente
                                            " + (hql == "" ? " where " : hql + " and ")
                                            + @" c.Id = cli.Id and convert(varchar, isnull(CASE det.CargoAbono WHEN 'C' THEN mov.Fecha ELSE det.FechaCancelacion END,mov.Fecha),112)<='" + fecha.Split('/')[2] + fecha.Split('/')[1] + fecha.Split('/')[0] + @"'))"
                                            );

            var reader = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);

            List<int> clientesEnMovimientos = new List<int>();

            // No null check on the table: ObtenerDataTable must return one here.
            foreach (System.Data.DataRow dr in reader.Rows)
            {
                clientesEnMovimientos.Add((int)dr[0]);
            }

            return clientesEnMovimientos;
        }

        /// <summary>
        /// Same balance rule as ObtenerIdClientesConSaldoNuevo, but computed once per customer into
        /// a table variable grouped by idCliente; only customers with detail rows appear, sorted by
        /// id.
        /// </summary>
        public List<int> ObtenerIdClientesConSaldoNuevoTabla(string hql = "", bool conSaldo = false, string fecha = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string sql = string.Format(
              @" DECLARE @ClienteSaldo TABLE (idCliente int,saldo decimal (18,6)) 
                insert into @ClienteSaldo 
                select det.idCliente ,(select Sum(isnull(det.ImporteCargo,0))-sum(isnull(det.ImporteAbono,0) + isnull(det.Diferencia,0))) 
                from tblmovimientoscxcdetalle det with(nolock) 
                inner join tblMovimientoscxc mov with(nolock) on mov.id= det.idMovimientocxc 
                left join tblDocumentosVentasEmitidos venta with(nolock) on venta.id = det.idVenta 
                inner join tblClientes cli with(nolock) on cli.id = det.idCliente "
                                            + (hql == "" ? " where " : hql + " and ")
                                            + @"  convert(varchar, isnull(CASE det.CargoAbono WHEN 'C' THEN mov.Fecha ELSE det.FechaCancelacion END,mov.Fecha),112)<='" + fecha.Split('/')[2] + fecha.Split('/')[1] + fecha.Split('/')[0] + @"'
                                             group by det.idCliente
                                             select s.idCliente from @ClienteSaldo as s where s.saldo <> 0
                                            order by s.idCliente ");

            // Ids are returned in the order of the final select, ascending.
            var reader = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);

            List<int> clientesEnMovimientos = new List<int>();

            foreach (System.Data.DataRow dr in reader.Rows)
            {
                clientesEnMovimientos.Add((int)dr[0]);
            }

            return clientesEnMovimientos;
        }

        /// <summary>
        /// Returns ids of customers with a non-zero balance up to fecha, computed from receivables
        /// movements joined to company, branch and receivable account, inside the session
        /// transaction.
        /// </summary>
        public List<int> ObtenerIdClientesConSaldoSQL(string sqlwhere = "", string fecha = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // fecha is compared as text with the style-112 movement date, so it must already be in
            // yyyyMMdd form; sqlwhere follows that condition directly and so must begin with and.
            string query = @"DECLARE @saldos TABLE
                             (
                                idcliente int,
                                cargos decimal(18,4),
                                abonos decimal(18,4),
                                saldo decimal(18,4)
                             )

                            DECLARE @saldos2 TABLE
                            (
                                idcliente int,
                                cargos decimal(18,4),
                                abonos decimal(18,4),
                                saldo decimal(18,4)
                            )

                            insert into @saldos
                            select 
                             distinct idCliente, sum(isnull(importeCargo,0)), sum(isnull(importeAbono,0) + isnull(diferencia,0)),0 

                            from tblMovimientosCXCDetalle md WITH(NOLOCK)
                            inner join tblMovimientosCXC  mov WITH(NOLOCK) on mov.id = md.idMovimientoCXC
                            inner join tblEmpresas emp on emp.id = mov.idEmpresa
                            inner join tblSucursales suc on suc.id = mov.idSucursal
                            inner join tblCuentasDeCuentasPorCobrar cxc on cxc.id = md.idcxc			
                            where 
                            convert(varchar, mov.fecha,112) <= convert(varchar,'" + fecha + @"',112) "
                                + (!string.IsNullOrEmpty(sqlwhere) ? sqlwhere : "")
                                + @" group by idCliente
                            update @saldos
                            set saldo = cargos - abonos

                            select idcliente from @saldos where saldo != 0
                            ";

            // A null or empty table gives an empty list.
            DataTable reader = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);

            List<int> clientesEnMovimientos = new List<int>();

            if (reader != null)
            {
                if (reader.Rows.Count > 0)
                {
                    foreach (DataRow dr in reader.Rows)
                    {
                        clientesEnMovimientos.Add((int)dr[0]);
                    }
                }
            }


            return clientesEnMovimientos;
        }

        public string ObtenerDescuentoCliente(int idCliente)
        {
            // A missing customer or NULL discount gives an empty string.
            var result = this._DAO.FindObjectByQuery("select Descuento from Cliente where Id = " + idCliente, new string[0], new object[0]);

            if (result == null)
                return "";

            return result.ToString();
        }

        public bool ObtenerNoImprimirObservaciones(int idCliente)
        {
            // No row or NULL gives false.
            object objResult = this._DAO.FindObjectByQuery("select NoImprimirObservacionesSerie from Cliente where Id = " + idCliente, new string[0], new object[0]);

            if (objResult == null)
            {
                return false;
            }

            return (bool)objResult;
        }

        public string ObtenerRFCCliente(int idCliente)
        {
            // Returns null when the customer is not found.
            string rfc = (string)this._DAO.FindObjectByQuery("select Rfc from Cliente where Id = " + idCliente, new string[0], new object[0]);

            return rfc;
        }

        public bool TieneCreditoSuspendido(int idCliente)
        {
            // The flag is cast directly, so the customer must exist and the column must not be
            // NULL.
            return (bool)this._DAO.FindObjectByQuery("select SuspenderCredito from Cliente where Id = " + idCliente, new string[0], new object[0]);
        }

        public bool ExisteCliente(int idCliente)
        {
            // True when the id matches a customer.
            var result = this._DAO.FindObjectByQuery("select Id from Cliente where Id = " + idCliente, new string[0], new object[0]);

            return (result != null ? true : false);
        }


        public decimal ObtenerTipoDeCambio(int idCliente)
        {
            // Non-positive ids return 0 without querying the DAO.
            if (idCliente > 0)
            {
                return this._DAO.ObtenerTipoDeCambio(idCliente);
            }
            else
            {
                return 0;
            }
        }

        public string ObtenerCodigoNomina(int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Returns the payroll code, with NULL read as an empty string.
            return serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(codigoNomina,'') from tblClientes c with(nolock) where c.Id = " + idCliente).ToString();
        }

        /// <summary>
        /// Reassigns customer keys in company 1, branch 1 from a fixed text listing: entries are
        /// read, matched to customers by RFC or else by name, keys are moved so each matched
        /// customer gets the listed key, and the unmatched entries are written to three report
        /// files.
        /// </summary>
        public string leerArchivo(string Ruta)
        {
            IList<Cliente> ContenidoExcel = new List<Cliente>();

            SuperADMINISTRADOR.Core.Cliente clien = new SuperADMINISTRADOR.Core.Cliente();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            string iText = "";
            string Linea = "";
            int cont = 1;

            System.IO.StreamReader file = new System.IO.StreamReader(@"C:\Clientes.txt");
            Linea = file.ReadLine();
            clien = new SuperADMINISTRADOR.Core.Cliente();
            while (Linea != null)
            {
                // Apostrophe-like characters are blanked before the fixed-position cuts below.
                Linea = Linea.Replace('\'', ' ').Replace('\x0027', ' ').Replace('ʼ', ' ').Replace('‘', ' ').Replace('’', ' ').Replace('´', ' ');

                if (cont == 1)
                {
                    if (Linea.Length > 0)
                    {
                        if (Linea.Length < 12)
                        {
                            clien.ClaveCliente = int.Parse(Linea.Substring(0, Linea.Length).Trim());
                        }
                        else
                        {
                            clien.ClaveCliente = int.Parse(Linea.Substring(7, 4).Trim());
                        }
                    }
                }
                // The name starts at position 15 and runs to the end of a line shorter than 59, or
                // is cut to 42 characters otherwise; lines of 16 or fewer leave the name unset.
                if (cont == 1)
                {
                    if (Linea.Length > 16)
                    {
                        if (Linea.Length < 59)
                        {
                            clien.Nombre = Linea.Substring(15, Linea.Length - 15).Trim();
                        }
                        else
                        {
                            clien.Nombre = Linea.Substring(15, 42).Trim();
                        }
                    }
                }
                if (cont == 3)
                {
                    if (Linea.Length > 14)
                    {
                        clien.Rfc = Linea.Substring(0, 14).Trim();
                    }
                }
                if (cont == 5)
                {
                    cont = 1;
                    var cli = new Cliente();
                    cli.Nombre = clien.Nombre;
                    cli.Rfc = clien.Rfc;
                    cli.ClaveCliente = clien.ClaveCliente;
                    ContenidoExcel.Add(cli);
                    clien = new SuperADMINISTRADOR.Core.Cliente();
                }
                else
                { cont++; }
                Linea = file.ReadLine();

            }
            // Buckets for the reports: entries without RFC, entries whose RFC matched no customer,
            // and RFC-less entries whose name matched none either.
            IList<Cliente> ClientesConRFC = new List<Cliente>();
            IList<Cliente> ClientesConRFCIncorrecto = new List<Cliente>();
            IList<Cliente> ClientesSinRFCNoEnc = new List<Cliente>();
            // floBan stays true until the first update: that first update uses the transaction
            // already open on the session database, and each later one opens its own before
            // committing.
            bool floBan = true;
            var cli1 = new Cliente();
            clien = new SuperADMINISTRADOR.Core.Cliente();
            // Entries are processed sorted by RFC.
            ContenidoExcel = ContenidoExcel.OrderBy(p => p.Rfc).ToList();
            for (int i = 0; i < ContenidoExcel.Count; i++)
            {
                if (i == 537)
                {
                    i++;
                }
                // Only an empty RFC skips this branch; an entry whose third line was too short
                // keeps a null RFC, which differs from "" and is handled here.
                if (ContenidoExcel[i].Rfc != "")//-----------SI existen datos 
                {
                    // If another customer already holds the listed key with a different RFC, it is
                    // moved to the next free key (highest plus 1) so the key can be handed over.
                    clien = servicios.ObtenerClientePorClaveEmpresaSucursal(ContenidoExcel[i].ClaveCliente, 1, 1);
                    if (clien != null)
                    {
                        if (ContenidoExcel[i].Rfc != clien.Rfc)
                        {
                            if (!floBan)
                                NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase.ToString());
                            int num = 0;
                            num = int.Parse(BuscarClaveSiguiente(new string[3] { "Cliente", "Empresa.Id=" + 1, "Sucursal.Id=" + 1 }, "Clave")) + 1;
                            clien.Clave = num;
                            floBan = false;
                            this.Update(clien);
                            NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase.ToString());
                        }
                    }
                    // The customer found by RFC (first match in any company) receives the listed
                    // key when its key differs.
                    cli1 = servicios.ObtenerClientePorRFC(ContenidoExcel[i].Rfc);
                    if (cli1 != null)
                    {
                        if (cli1.Clave != ContenidoExcel[i].ClaveCliente)
                        {
                            cli1.Clave = ContenidoExcel[i].ClaveCliente;
                            if (!floBan)
                                NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase.ToString());
                            floBan = false;
                            this.Update(cli1);
                            NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase.ToString());
                        }
                    }
                    else
                    {
                        // No customer with that RFC: the entry goes to the incorrect-RFC report.
                        ClientesConRFCIncorrecto.Add(ContenidoExcel[i]);
                    }
                }
                else
                {
                    // Entries with an empty RFC are kept in ClientesConRFC for the name pass
                    // below.
                    ClientesConRFC.Add(ContenidoExcel[i]);
                }
                
            }
            string numCadena = "";
            SuperADMINISTRADOR.Core.Cliente cliente1 = new SuperADMINISTRADOR.Core.Cliente();

            // Second pass for entries without RFC: match by name in company 1, branch 1, freeing
            // the listed key first when someone else holds it.
            for (int i = 0; i < ClientesConRFC.Count; i++)
            {
                // Slashes in the listed name are blanked before the lookup.
                numCadena = ClientesConRFC[i].Nombre.Replace('/', ' ');
                cliente1 = servicios.ObtenerClientePorNombreEmpresaSucursal(numCadena, 1, 1);
                if (cliente1 != null)
                {
                    clien = servicios.ObtenerClientePorClaveEmpresaSucursal(ClientesConRFC[i].ClaveCliente, 1, 1);
                    if (clien != null)
                    {
                        if (ContenidoExcel[i].Rfc != clien.Rfc)
                        {
                            if (!floBan)
                                NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase.ToString());                            
                            int num = 0;
                            num = int.Parse(BuscarClaveSiguiente(new string[3] { "Cliente", "Empresa.Id=" + 1, "Sucursal.Id=" + 1 }, "Clave")) + 1;
                            clien.Clave = num;
                            floBan = false;
                            this.Update(clien);
                            NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase.ToString());
                        }
                    }
                    // The name-matched customer always takes the listed key and is updated, even
                    // when the key is unchanged.
                    cliente1.Clave = ClientesConRFC[i].ClaveCliente;
                    if (!floBan)
                        NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase.ToString());
                    floBan = false;
                    this.Update(cliente1);
                    NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase.ToString());
                }
                else
                {
                    // No name match either: reported in the third file.
                    ClientesSinRFCNoEnc.Add(ClientesConRFC[i]);
                }
            }
            // Reports are written sorted by listed key.
            ClientesConRFC = ClientesConRFC.OrderBy(p => p.ClaveCliente).ToList();
            ClientesConRFCIncorrecto = ClientesConRFCIncorrecto.OrderBy(p => p.ClaveCliente).ToList();
            ClientesSinRFCNoEnc = ClientesSinRFCNoEnc.OrderBy(p => p.ClaveCliente).ToList();

            // Each report line is key, name and RFC separated by spaces; the writer is disposed in
            // finally even if writing fails.
            StreamWriter FILE = new StreamWriter(@"C:\ClienteSinRFC.txt");
            try
            {
                for (var j = 0; j < ClientesConRFC.Count; j++)
                {
                    FILE.WriteLine(ClientesConRFC[j].ClaveCliente + " " + ClientesConRFC[j].Nombre + " " + ClientesConRFC[j].Rfc);
                }
            }
            finally
            {
                if (FILE != null)
                    ((IDisposable)FILE).Dispose();
            }

            FILE = new StreamWriter(@"C:\ClienteRFCInconrrecto.txt");
            try
            {
                for (var j = 0; j < ClientesConRFCIncorrecto.Count; j++)
                {
                    FILE.WriteLine(ClientesConRFCIncorrecto[j].ClaveCliente + " " + ClientesConRFCIncorrecto[j].Nombre + " " + ClientesConRFCIncorrecto[j].Rfc);
                }
            }
            finally
            {
                if (FILE != null)
                    ((IDisposable)FILE).Dispose();
            }

            FILE = new StreamWriter(@"C:\ClienteSinRFCSinNombre.txt");
            try
            {
                for (var j = 0; j < ClientesSinRFCNoEnc.Count; j++)
                {
                    FILE.WriteLine(ClientesSinRFCNoEnc[j].ClaveCliente + " " + ClientesSinRFCNoEnc[j].Nombre + " " + ClientesSinRFCNoEnc[j].Rfc);
                }
            }
            finally
            {
                if (FILE != null)
                    ((IDisposable)FILE).Dispose();
            }
            // iText is never changed above, so the method returns an empty string.
            String Texto = iText;
            return Texto;
        }

        public int ObtenerMoneda(int idCliente)
        {
            // Non-positive ids return 0 without querying the DAO.
            if (idCliente > 0)
            {
                return this._DAO.ObtenerMoneda(idCliente);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns a bare Cliente carrying only the ids of its payment condition and payment
        /// method; with no row both stay unset.
        /// </summary>
        public Cliente ObtenerFormasPago(int idCliente)
        {
            Cliente result = new Cliente();

            var resultado = this._DAO.FindObjectByQuery("select c.FormaPago.Id, c.MetodoPago.Id from Cliente c " +
                                        " where c.Id =" + idCliente, new string[0], new object[0]);

            if (resultado != null)
            {
                result.FormaPago = new FormaPago() { Id = (int)((Object[])resultado)[0] };
                result.MetodoPago = new MetodoPago() { Id = (int)((Object[])resultado)[1] };
            }

            return result;
        }

        /// <summary>
        /// Next free key for a company and branch: MAX(clave)+1, read inside the session
        /// transaction, e.g. keys 1 to 57 give 58.
        /// </summary>
        public int ObtenerClaveMayorCliente(int idEmpresa, int idSucursal)
        {
            int result = 0;

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable reader;
            string sql = string.Empty;

            sql = string.Format("select MAX(clave) from tblClientes where idEmpresa  = " + idEmpresa + " and idSucursal = " + idSucursal + "");

            reader = serviciosBaseDatos.ObtenerDataTable(transaccion, sql);

            if (reader.Rows.Count > 0)
            {
                foreach (DataRow dr in reader.Rows)
                {
                    // MAX over a branch with no customers yet is NULL: the first one gets key 1.
                    result = dr[0] == DBNull.Value ? 0 : int.Parse(dr[0].ToString());
                }
            }

            return result + 1;
        }

        /// <summary>
        /// Lists a customer's contacts with a non-empty email that are flagged for invoices by
        /// default, for balance notices when correoSaldo is set, or for payment receipts when esRep
        /// is set; esRep takes precedence over correoSaldo.
        /// </summary>
        public List<Contacto> ObtenerContactosCliente(int idCliente, bool correoSaldo = false, bool esRep = false)
        {
            string sql = correoSaldo ? "con.Saldo = 1 " : "con.EnviarCF = 1";

            if (esRep)
            {
                sql = " con.EsParaREP = 1 ";
            }

            // Each row holds email, invoice flag and receipt flag, with NULLs replaced by empty
            // text or false.
            var resultado = this._DAO.FindObjectsByQuery("select coalesce(con.Correo,''), coalesce(con.EnviarCF,0), coalesce(con.EsParaREP,0) from Cliente c inner join c.Contactos con where " + sql +
                                                         " and (con.Correo != '' and con.Correo is not null ) and c.Id =" + idCliente, 1);

            List<Contacto> lstContactos = new List<Contacto>();

            if (resultado != null)
            {
                for (int i = 0; i < resultado.Count; i++)
                {
                    // An email already in the list, compared against the trimmed incoming value,
                    // is not added again.
                    if (lstContactos.Where(P => P.Correo.ToString() == ((object[])resultado[i])[0].ToString().Trim()).Count() == 0)
                    {
                        lstContactos.Add(new Contacto() { Correo = ((object[])resultado[i])[0].ToString(), EnviarCF = (bool)((object[])resultado[i])[1], EsParaREP = (bool)((object[])resultado[i])[2] });
                    }
                }
            }

            return lstContactos;
        }

        /// <summary>
        /// Reports customers that have a header customer, with company, branch and the header's key
        /// and name, grouped under their header.
        /// </summary>
        public List<ClienteCabecera> ObtenerClientesCabeceras(string where, string orderBy)
        {
            List<ClienteCabecera> result = new List<ClienteCabecera>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            where = where.Replace("Empresa.Clave = ", "e.clave = ");
            where = where.Replace("Sucursal.Clave = ", "s.clave = ");
            where = where.Replace(" Clave = ", "c.clave = "); ;
            where = where.Replace(" Nombre = ", "c.nombre = ");
            where = where.Replace(" where ", " and ");

            // The inner join with the users table drops customers without an assigned salesman.
            string sql = @" select e.clave,e.nombre,s.clave,s.nombre,c.clave,c.nombre,(select clave from  tblClientes as c2 where id = c.idClienteCabecera),(select Nombre from  tblClientes as c2 where id = c.idClienteCabecera) from  tblClientes as c
                            inner join tblEmpresas as e on e.id = c.idEmpresa
                            inner join tblSucursales as s on s.id = c.idSucursal
                            inner join tblUsuarios v1 on v1.id = c.idVendedorAsignado
                            where idClienteCabecera is not null " + where + @" order by e.clave asc ,s.clave,c."
                                + (orderBy == "Numérico" ? "clave" : "nombre");
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);

            // Every column is parsed with int.Parse, so company, branch, customer and header keys
            // must all be present.
            foreach (DataRow item in dt.Rows)
            {
                var x = new ClienteCabecera();
                x.EmpresaClave = int.Parse(item[0].ToString());
                x.EmpresaNombre = item[1].ToString();
                x.SucursalClave = int.Parse(item[2].ToString());
                x.SucursalNombre = item[3].ToString();
                x.Clave = int.Parse(item[4].ToString());
                x.Nombre = item[5].ToString();
                x.ClaveCabecera = int.Parse(item[6].ToString());
                x.NombreCabecera = item[7].ToString();
                result.Add(x);
            }

            // The SQL order is replaced in memory: by header key then customer key for "Numérico",
            // otherwise by header name then customer name, always inside company and branch.
            if (orderBy == "Numérico")
            {
                result = result.OrderBy(p => p.EmpresaClave).
                    ThenBy(p => p.SucursalClave).
                    ThenBy(p => p.ClaveCabecera).
                    ThenBy(p => p.Clave).ToList();
            }
            else
            {
                result = result.OrderBy(p => p.EmpresaClave).
                        ThenBy(p => p.SucursalClave).
                        ThenBy(p => p.NombreCabecera).
                        ThenBy(p => p.Nombre).ToList();
            }


            return result;
        }

        /// <summary>
        ///     Obtiene el reporte de clientes vendedor.
        ///     IN : where, orderBy.
        ///     Return: Cliente Vendedor
        /// </summary>
        public List<rptClienteVendedor> ObtenerClientesVendedor(string where, string orderBy)
        {
            // Reports each customer with its assigned salesman and the branch that salesman
            // belongs to, sorted by salesman within company and branch.
            List<rptClienteVendedor> lstResult = new List<rptClienteVendedor>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            where = where.Replace("Empresa.Clave = ", "e.clave = ");
            where = where.Replace("Sucursal.Clave = ", "s.clave = ");
            where = where.Replace(" Clave = ", "c.clave = "); ;
            where = where.Replace(" Nombre = ", "c.nombre = ");

            // Left joins keep customers without a salesman; isnull turns the missing salesman and
            // branch into key 0 and an empty name.
            string sql = @" select e.clave,e.nombre,s.clave,s.nombre,c.clave,c.nombre,isnull(v1.clave,0),isnull(v1.nombre,''),isnull(sa.clave,0),ISNULL(sa.nombre,'') from  tblClientes as c
                            inner join tblEmpresas as e on e.id = c.idEmpresa
                            inner join tblSucursales as s on s.id = c.idSucursal
                            left join tblUsuarios as v1 on v1.id = c.idVendedorAsignado
                            left join tblSucursales as sa on sa.id = v1.idSucursalPertenece " + where + @" order by e.clave asc ,s.clave,c."
                                        + (orderBy == "Numérico" ? "clave" : "nombre");

            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (DataRow item in dt.Rows)
            {
                var x = new rptClienteVendedor();
                x.EmpresaClave = int.Parse(item[0].ToString());
                x.EmpresaNombre = item[1].ToString();
                x.SucursalClave = int.Parse(item[2].ToString());
                x.SucursalNombre = item[3].ToString();
                x.Clave = int.Parse(item[4].ToString());
                x.Nombre = item[5].ToString();
                x.ClaveVendedor = int.Parse(item[6].ToString());
                x.NombreVendedor = item[7].ToString();
                x.SucursalClaveVendedor = int.Parse(item[8].ToString());
                x.SucursalNombreVendedor = item[9].ToString();
                lstResult.Add(x);
            }

            // In memory the list is sorted by salesman key then customer key for "Numérico", or by
            // salesman name then customer name otherwise.
            if (orderBy == "Numérico")
            {
                lstResult = lstResult.OrderBy(p => p.EmpresaClave).
                    ThenBy(p => p.SucursalClave).
                    ThenBy(p => p.ClaveVendedor).
                    ThenBy(p => p.Clave).ToList();
            }
            else
            {
                lstResult = lstResult.OrderBy(p => p.EmpresaClave).
                        ThenBy(p => p.SucursalClave).
                        ThenBy(p => p.NombreVendedor).
                        ThenBy(p => p.Nombre).ToList();
            }


            return lstResult;
        }

        /// <summary>
        /// Collection report: customers with a positive receivables balance, their first-contact
        /// phones, collection days and salesman, grouped by the first collection day checked.
        /// </summary>
        public List<ClienteCobranza> ObtenerClientesCobranza(string where, string orderBy)
        {
            List<ClienteCobranza> result = new List<ClienteCobranza>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<Contacto> lstContactos = new List<Contacto>();

            where = where.Replace("Empresa.Clave = ", "e.clave = ");
            where = where.Replace("Sucursal.Clave = ", "s.clave = ");
            where = where.Replace("VendedorAsignado.Clave = ", "uv.clave = ");
            where = where.Replace("VendedorAsignado2.Clave = ", "uv2.clave = ");
            where = where.Replace(" Clave = ", "c.clave = "); ;
            where = where.Replace(" Nombre = ", "c.nombre = ");
            where = where.Replace("FormaPago.Tipo", "tcps.clave");

            // The balance sums every movement of the customer with no date limit; phones come from
            // the contact with orden 1; the inner join with tblDirecciones drops customers without
            // an address.
            string sql = @" select e.clave,e.nombre,s.clave,s.nombre,c.clave,c.nombre, 
                            (select sum(importeCargo)-sum(importeAbono) 
                            from tblMovimientosCXCDetalle as md with(nolock) where md.idCliente = c.id) as saldo,
                            (select top 1 cont.telCasa + ' ' + cont.telTrabajo + ' ' + cont.celular 
                            from tblContactos as cont inner join tblContactosClientes cc on cc.idContacto = cont.id where cc.idCliente = c.id and orden = 1) as telefonos,
                            c.lunesC,c.martesC,miercolesC,juevesC,viernesC,sabadoC,uv.clave,uv.nombre
                            from tblClientes as c with(nolock)
                            inner join tblEmpresas as e with(nolock) on e.id =  c.idEmpresa
                            inner join tblSucursales as s with(nolock) on s.id  = c.idSucursal
                            inner join tblDirecciones as dir with(nolock) on dir.id = c.idDireccion
                            left join tblFormasPago as fp on fp.id  = c.idFormaPago
                            left join tblTiposCondicionesPago as tcps on tcps.id = fp.tipo
                            left join tblUsuarios as uv on uv.id = c.idVendedorAsignado
                            left join tblUsuarios v1 on v1.id = c.idVendedorAsignado
                            left join tblUsuarios as uv2 on uv2.id = c.idVendedorAsignado2
                            " + where + @" order by e.clave asc ,s.clave,c." + (orderBy == "Numérico" ? "clave" : "nombre");
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (DataRow item in dt.Rows)
            {
                var x = new ClienteCobranza();
                x.EmpresaClave = int.Parse(item[0].ToString());
                x.EmpresaNombre = item[1].ToString();
                x.SucursalClave = int.Parse(item[2].ToString());
                x.SucursalNombre = item[3].ToString();
                x.Clave = int.Parse(item[4].ToString());
                x.Nombre = item[5].ToString();
                // DataRow fields hold DBNull rather than null, so these null tests always pass and
                // the empty-string test is what skips missing values.
                if (item[14] != null)
                {
                    if (!string.IsNullOrEmpty(item[14].ToString()))
                    {
                        x.VendedorClave = int.Parse(item[14].ToString());
                    }
                }
                if (item[15] != null)
                {
                    if (!string.IsNullOrEmpty(item[15].ToString()))
                    {
                        x.VendedorNombre = item[15].ToString();
                    }
                }
                if (item[6] != null)
                {
                    if (!string.IsNullOrEmpty(item[6].ToString()))
                    {
                        // A customer without movements reads an empty balance, keeps the default
                        // Saldo and is left out by the final Saldo > 0 test.
                        x.Saldo = decimal.Parse(item[6].ToString());
                    }
                }
                if (item[7] != null)
                {
                    if (!string.IsNullOrEmpty(item[7].ToString()))
                    {
                        x.Telefono = item[7].ToString();
                    }
                }

                // The group day is the first collection day checked from Monday to Saturday; e.g.
                // Tuesday and Thursday give "Martes" with order "2".
                x.DiaAgrupador = "";
                x.LunesC = false;
                if (item[8] != null)
                {
                    if (!string.IsNullOrEmpty(item[8].ToString()))
                    {
                        x.LunesC = bool.Parse(item[8].ToString());
                        if (x.LunesC)
                        {
                            x.DiaAgrupador = "Lunes";
                            x.OrdenAgrupador = "1";
                        }

                    }
                }
                x.MartesC = false;
                if (item[9] != null)
                {
                    if (!string.IsNullOrEmpty(item[9].ToString()))
                    {
                        x.MartesC = bool.Parse(item[9].ToString());
                        if (x.MartesC)
                        {
                            if (x.DiaAgrupador == "")
                            {
                                x.DiaAgrupador = "Martes";
                                x.OrdenAgrupador = "2";
                            }
                        }

                    }
                }
                x.MiercolesC = false;
                if (item[10] != null)
                {
                    if (!string.IsNullOrEmpty(item[10].ToString()))
                    {
                        x.MiercolesC = bool.Parse(item[10].ToString());
                        if (x.MiercolesC)
                        {
                            if (x.DiaAgrupador == "")
                            {
                                x.DiaAgrupador = "Miercoles";
                                x.OrdenAgrupador = "3";
                            }
                        }
                    }
                }
                x.JuevesC = false;
                if (item[11] != null)
                {
                    if (!string.IsNullOrEmpty(item[11].ToString()))
                    {
                        x.JuevesC = bool.Parse(item[11].ToString());
                        if (x.JuevesC)
                        {
                            if (x.DiaAgrupador == "")
                            {
                                x.DiaAgrupador = "Jueves";
                                x.OrdenAgrupador = "4";
                            }
                        }
                    }
                }
                x.ViernesC = false;
                if (item[12] != null)
                {
                    if (!string.IsNullOrEmpty(item[12].ToString()))
                    {
                        x.ViernesC = bool.Parse(item[12].ToString());
                        if (x.ViernesC)
                        {
                            if (x.DiaAgrupador == "")
                            {
                                x.DiaAgrupador = "Viernes";
                                x.OrdenAgrupador = "5";
                            }
                        }
                    }
                }
                x.SabadoC = false;
                if (item[13] != null)
                {
                    if (!string.IsNullOrEmpty(item[13].ToString()))
                    {
                        x.SabadoC = bool.Parse(item[13].ToString());
                        if (x.SabadoC)
                        {
                            if (x.DiaAgrupador == "")
                            {
                                x.DiaAgrupador = "Sabado";
                                x.OrdenAgrupador = "6";
                            }
                        }
                    }
                }
                // No day checked puts the customer in "Sin Día" with order "7", after every
                // weekday.
                if (x.DiaAgrupador == "")
                {
                    x.DiaAgrupador = "Sin Día";
                    x.OrdenAgrupador = "7";
                }
                // Only customers with a positive balance reach the report.
                if (x.Saldo > 0)
                {
                    result.Add(x);
                }
            }




            // OrdenAgrupador is text, but its values are single digits 1 to 7, so sorting it as
            // text follows the weekday order.
            if (orderBy == "Numérico")
            {
                result = result.OrderBy(p => p.EmpresaClave).
                    ThenBy(p => p.SucursalClave).
                    ThenBy(p => p.OrdenAgrupador).
                    ThenBy(p => p.Clave).ToList();
            }
            else
            {
                result = result.OrderBy(p => p.EmpresaClave).
                        ThenBy(p => p.SucursalClave).
                        ThenBy(p => p.OrdenAgrupador).
                        ThenBy(p => p.Nombre).ToList();
            }


            return result;
        }

        /// <summary>
        /// Direct SQL variant of ObtenerContactosCliente: distinct email and invoice flag for
        /// contacts flagged for balance notices or for invoices; empty emails are not filtered out.
        /// </summary>
        public List<Contacto> ObtenerContactosClienteSQL(int idCliente, bool correoSaldo = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<Contacto> lstContactos = new List<Contacto>();

            string query = string.Format(@"select distinct isnull(con.correo,''),isnull(con.enviarCF,0) from tblContactos con with(nolock) inner join tblContactosClientes cc with(nolock) on cc.idContacto = con.id inner join tblClientes c with(nolock) on c.id = cc.idCliente where c.id = {0} and " + (correoSaldo ? "con.saldo = 1" : "con.enviarCF = 1") + " ", idCliente);

            DataTable tabla = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

            foreach (DataRow dr in tabla.Rows)
            {
                lstContactos.Add(new Contacto() { Correo = dr[0].ToString(), EnviarCF = Convert.ToBoolean(dr[1]) });
            }

            return lstContactos;
        }

        /// <summary>
        /// Joins the contact emails with commas and drops the trailing one, e.g. a@x and b@y give
        /// "a@x,b@y"; no contacts give "".
        /// </summary>
        public string ObtenerCuentasCorreoContactosCliente(int idCliente, bool correoSaldo = false, bool esRep = false)
        {
            string correos = string.Empty;

            IList<Contacto> contactos = ObtenerContactosCliente(idCliente, correoSaldo, esRep);
            foreach (Contacto contacto in contactos)
            {
                correos = correos + contacto.Correo + ",";
            }
            if (correos.Length > 0)
                correos = correos.Substring(0, correos.Length - 1);

            return correos;
        }

        /// <summary>
        /// Same joining as ObtenerCuentasCorreoContactosCliente, over the direct SQL contact list.
        /// </summary>
        public string ObtenerCuentasCorreoContactosClienteSQL(int idCliente, bool correoSaldo = false)
        {
            string correos = string.Empty;

            IList<Contacto> contactos = ObtenerContactosClienteSQL(idCliente, correoSaldo);
            foreach (Contacto contacto in contactos)
            {
                correos = correos + contacto.Correo + ",";
            }
            if (correos.Length > 0)
                correos = correos.Substring(0, correos.Length - 1);

            return correos;
        }

        /// <summary>
        /// Collects invoice-flagged emails of customers matching both RFC and name; quotes are
        /// doubled before being placed in the query, and any exception yields "".
        /// </summary>
        public string ObtenerCuentasCorreoContactosClientePorRFCNombre(string rfc, string nombre)
        {
            try
            {
                string correos = string.Empty;
                var lstContactos = this._DAO.FindObjectsByQuery("select Contactos from Cliente c where c.Rfc = '" + (rfc ?? "").Replace("'", "''") + "' and c.Nombre = '" + (nombre ?? "").Replace("'", "''") + "'", 1);



                foreach (Contacto contacto in lstContactos)
                {
                    if (contacto.EnviarCF)
                    {
                        // The duplicate test is a substring search in the joined text, so an
                        // address contained in one already listed is also skipped.
                        if (!correos.Contains(contacto.Correo))
                            correos = correos + contacto.Correo + ",";
                    }

                }
                if (correos.Length > 0)
                    correos = correos.Substring(0, correos.Length - 1);

                return correos;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same as the RFC-and-name variant but matching RFC only and without removing duplicates;
        /// errors yield "".
        /// </summary>
        public string ObtenerCuentasCorreoContactosClientePorRFC(string rfc)
        {
            try
            {
                string correos = string.Empty;
                var lstContactos = this._DAO.FindObjectsByQuery("select Contactos from Cliente where rfc = '" + (rfc ?? "").Replace("'", "''") + "'", 1);

                foreach (Contacto contacto in lstContactos)
                {
                    if (contacto.EnviarCF)
                        correos = correos + contacto.Correo + ",";
                }
                if (correos.Length > 0)
                    correos = correos.Substring(0, correos.Length - 1);

                return correos;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns id, key and name of an active customer by key, after the catalog branch mapping
        /// and a check that the session user is assigned to the branch; null when the check fails
        /// or nothing matches.
        /// </summary>
        public ClienteDTO ObtenerClienteDTOPorClaveEmpresaSucursal(int claveCliente, int empresa, int sucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            Sucursal sucursalCatalogos = serviciosSucursal.ObtenerSucursalCatalogos(sucursal);

            if (sucursalCatalogos.CodigoCatalogoEmpresa != null && sucursalCatalogos.CodigoCatalogoSucursal != null)
            {
                empresa = sucursalCatalogos.CodigoCatalogoEmpresa.Id;
                sucursal = sucursalCatalogos.CodigoCatalogoSucursal.Id;
            }

            // A null list of assigned branches skips the check; a non-null list must contain the
            // mapped branch id or null is returned.
            IList<SucursalDTO> sucursalesAsignadas = serviciosUsuario.ObtenerSucursalesAsignadas(int.Parse(sm.idUsuario.ToString()));

            if (sucursalesAsignadas != null)
            {
                bool res = false;

                foreach (SucursalDTO suc in sucursalesAsignadas)
                {
                    if (suc.Id == sucursal)
                    {
                        res = true;
                        break;
                    }
                }

                if (!res)
                {

                    return null;
                }
            }

            ClienteDTO cDTO = null;

            // Customers with a Baja date are excluded.
            string query = @" select c.Id, c.Clave, c.Nombre from tblClientes c 
                            where c.Baja is null and c.idEmpresa = " + empresa + @" and c.idSucursal = " + sucursal + @" and c.Clave =  " + claveCliente;

            DataTable reader = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion.ToString(), query);

            if (reader != null)
            {
                if (reader.Rows.Count > 0)
                {
                    cDTO = new ClienteDTO() { Id = (int)reader.Rows[0][0], Clave = (int)reader.Rows[0][1], Nombre = reader.Rows[0][2].ToString() };
                }
            }

            return cDTO;
        }

        /// <summary>
        /// Loads the full customer entity by key, company and branch after the same catalog mapping
        /// and branch assignment check; this lookup does not exclude customers with a Baja date.
        /// </summary>
        public Cliente ObtenerClientePorClaveEmpresaSucursal(int claveCliente, int empresa, int sucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            Sucursal sucursalCatalogos = serviciosSucursal.ObtenerSucursalCatalogos(sucursal);

            if (sucursalCatalogos.CodigoCatalogoEmpresa != null && sucursalCatalogos.CodigoCatalogoSucursal != null)
            {
                empresa = sucursalCatalogos.CodigoCatalogoEmpresa.Id;
                sucursal = sucursalCatalogos.CodigoCatalogoSucursal.Id;
            }

            IList<SucursalDTO> sucursalesAsignadas = serviciosUsuario.ObtenerSucursalesAsignadas(int.Parse(sm.idUsuario.ToString()));

            if (sucursalesAsignadas != null)
            {
                bool res = false;

                foreach (SucursalDTO suc in sucursalesAsignadas)
                {
                    if (suc.Id == sucursal)
                    {
                        res = true;
                        break;
                    }
                }

                if (!res)
                {

                    return null;
                }
            }

            return this._DAO.FindByProperties(new string[] { "Clave", "Empresa.Id", "Sucursal.Id" }, new object[] { claveCliente, empresa, sucursal });
        }

        /// <summary>
        /// Este metodo es igual a ObtenerClientePorClaveEmpresaSucursal, pero se hizo para poder agregar los filtros necesarios en la venta.
        /// </summary>
        /// <param name="iIdEmpresa"></param>
        /// <param name="iIdSucursal"></param>
        /// <param name="clave"></param>
        /// <returns></returns>
        public Cliente ObtenerClienteSoloIDs(int iIdEmpresa, int iIdSucursal, int clave)
        {
            // Loads the customer for sales screens by key from a SQL script, mapping its fixed
            // column positions onto a Cliente; returns null when the user lacks the branch or no
            // row matches.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            Sucursal sucursalCatalogos = serviciosSucursal.ObtenerSucursalCatalogos(iIdSucursal);

            if (sucursalCatalogos.CodigoCatalogoEmpresa != null && sucursalCatalogos.CodigoCatalogoSucursal != null)
            {
                iIdEmpresa = sucursalCatalogos.CodigoCatalogoEmpresa.Id;
                iIdSucursal = sucursalCatalogos.CodigoCatalogoSucursal.Id;
            }

            // Assigned branches without catalog codes are compared by id; those with catalog codes
            // must match both the catalog company and catalog branch.
            IList<SucursalDTO> sucursalesAsignadas = serviciosUsuario.ObtenerSucursalesAsignadas(int.Parse(sm.idUsuario.ToString()));

            if (sucursalesAsignadas != null)
            {
                bool res = false;

                foreach (SucursalDTO suc in sucursalesAsignadas)
                {
                    if ((suc.CodigoCatalogoEmpresa == null && suc.CodigoCatalogoSucursal == null) )
                    {
                        if(suc.Id == iIdSucursal)
                        {
                            res = true;
                            break;
                        }
                    }
                    else if (suc.CodigoCatalogoEmpresa.Id == iIdEmpresa && suc.CodigoCatalogoSucursal.Id == iIdSucursal)
                    {
                        res = true;
                        break;
                    }
                }

                if (!res)
                {

                    return null;
                }
            }

            // The script is read from the application directory on every call and its @@IdEmpresa,
            // @@IdSucursal and @@Clave tokens are replaced by the numbers; column positions below
            // must stay in step with that script.
            string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\CuentasPorCobrar\ObtenerClienteSoloIDs.sql";
            string query = Tools.LeerArchivo(rutaArchivo);
            query = query.Replace("@@IdEmpresa", iIdEmpresa.ToString()).Replace("@@IdSucursal", iIdSucursal.ToString()).Replace("@@Clave", clave.ToString());

            DataTable reader = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

            if (reader != null)
            {
                if (reader.Rows.Count > 0)
                {

                    DataRow renglon = reader.Rows[0];
                    // Scalar fields are taken from the first row only; further rows repeat them
                    // and differ only in the contact columns.
                    Cliente cli = new Cliente(true);

                    cli.DireccionCartaPorte = null;
                    // Column 238 is the carrier-letter address id; 0 leaves DireccionCartaPorte
                    // null.
                    if (Convert.ToInt32(renglon[238]) > 0)
                        cli.DireccionCartaPorte = new DireccionSAT() { Id = Convert.ToInt32(renglon[238]), ClavePais = renglon[239].ToString(), NombrePais = renglon[240].ToString(), ClaveEstado = renglon[241].ToString(), NombreEstado = renglon[242].ToString(), ClaveCiudad = renglon[243].ToString(), NombreCiudad = renglon[244].ToString(), ClaveMunicipio = renglon[245].ToString(), NombreMunicipio = renglon[246].ToString(), CodigoPostal = renglon[247].ToString(), ClaveColonia = renglon[248].ToString(), NombreColonia = renglon[249].ToString(), Calle = renglon[250].ToString(), NumeroInterior = renglon[251].ToString(), NumeroExterior = renglon[252].ToString() };




                    // Every row is scanned for contacts: columns 167 to 170 hold a quotation
                    // contact and 171 to 185 a regular contact, each added once by id and skipped
                    // when the id is 0.
                    for (int i = 0; i < reader.Rows.Count; i++)
                    {
                        DataRow rowContactos = reader.Rows[i];
                        if ((int)rowContactos[167] > 0)
                        {
                            if (cli.ContactosCotizacion == null)
                            {
                                cli.ContactosCotizacion = new List<ContactoCotizacion>();
                            }

                            if (cli.ContactosCotizacion.Where(P => P.Id == (int)rowContactos[167]).Count() == 0)//SI NO EXISTE EN MI LISTA SE AGREGA
                            {
                                cli.ContactosCotizacion.Add(new ContactoCotizacion() { Id = (int)rowContactos[167], Cliente = cli, Correo = rowContactos[168].ToString(), Nombre = rowContactos[169].ToString(), Comentario = rowContactos[170].ToString() });
                            }
                        }
                        if ((int)rowContactos[171] > 0)
                        {
                            if (cli.Contactos == null)
                            {
                                cli.Contactos = new List<Contacto>();
                            }

                            if (cli.Contactos.Where(P => P.Id == (int)rowContactos[171]).Count() == 0)
                            {
                                cli.Contactos.Add(new Contacto() { Id = (int)rowContactos[171], Orden = (int)rowContactos[172], Nombre = rowContactos[173].ToString(), Puesto = rowContactos[174].ToString(), Correo = rowContactos[175].ToString(), EnviarCF = (bool)rowContactos[176], EsParaREP = (bool)rowContactos[177], Saldo = (bool)rowContactos[178], Messenger = rowContactos[179].ToString(), Tel_trabajo = rowContactos[180].ToString(), Tel_casa = rowContactos[181].ToString(), Celular = rowContactos[182].ToString(), Nextel = rowContactos[183].ToString(), Fax = rowContactos[184].ToString(), Otros = rowContactos[185].ToString() });
                            }
                        }
                    }


                   

                    // Columns from 163 onward are cast without DBNull checks, so the script must
                    // return non-NULL values for them.
                    if ((int)renglon[253] > 0)
                        cli.RegimenSAT = new c_RegimenFiscal() { Id = (int)renglon[253] };

                    cli.NoValidarCredito = (bool)renglon[258];
                    cli.NombreTimbrar = renglon[254].ToString();
                    cli.CodigoExtra = renglon[255].ToString();
                    cli.ReferenciaBancaria = renglon[256].ToString();

                    if (Convert.ToInt32(renglon[257]) > 0)
                        cli.CuentaVenta = new CuentaVenta() { Id = Convert.ToInt32(renglon[257]) };

                    cli.CorreoAvisoEntrega = renglon[186].ToString();
                    cli.CostoListaParaVenta = (bool)renglon[187];
                    cli.FormaPagoPredefinida = (int)renglon[188];
                    cli.SolicitaDepartamento = (bool)renglon[189];

                    if ((int)renglon[190] > 0)
                        cli.Moneda2 = new Moneda() { Id = (int)renglon[190] };

                    if ((int)renglon[191] > 0)
                        cli.MetodoPago2 = new MetodoPago() { Id = (int)renglon[191] };

                    cli.PermiteNoPorDefinirENPPD = (bool)renglon[192];
                    // Addenda is assigned again from column 77 further down, and that later value
                    // is the one returned.
                    cli.Addenda = renglon[193].ToString();
                    cli.LunesC = (bool)renglon[194];
                    cli.MartesC = (bool)renglon[195];
                    cli.MiercolesC = (bool)renglon[196];
                    cli.JuevesC = (bool)renglon[197];
                    cli.ViernesC = (bool)renglon[198];
                    cli.SabadoC = (bool)renglon[199];

                    if ((int)renglon[200] > 0)
                        cli.HoraDesdeCobranza = new Hora() { Id = (int)renglon[200] };

                    if ((int)renglon[201] > 0)
                        cli.HoraHastaCobranza = new Hora() { Id = (int)renglon[201] };

                    cli.LunesR = (bool)renglon[202];
                    cli.MartesR = (bool)renglon[203];
                    cli.MiercolesR = (bool)renglon[204];
                    cli.JuevesR = (bool)renglon[205];
                    cli.ViernesR = (bool)renglon[206];
                    cli.SabadoR = (bool)renglon[207];

                    if ((int)renglon[208] > 0)
                        cli.HoraDesdeVisita = new Hora() { Id = (int)renglon[208] };

                    if ((int)renglon[209] > 0)
                        cli.HoraHastaVisita = new Hora() { Id = (int)renglon[209] };


                    // RegistroFiscalPaisResidencia is overwritten later from column 159 when that
                    // column is not NULL.
                    cli.RegistroFiscalPaisResidencia = renglon[210].ToString();

                    if ((int)renglon[211] > 0)
                        cli.DireccionSAT = new DireccionSAT() { Id = (int)renglon[211], ClavePais = renglon[212].ToString(), NombrePais = renglon[213].ToString(), ClaveEstado = renglon[214].ToString(), NombreEstado = renglon[215].ToString(), ClaveCiudad = renglon[216].ToString(), NombreCiudad = renglon[217].ToString(), ClaveMunicipio = renglon[218].ToString(), NombreMunicipio = renglon[219].ToString(), CodigoPostal = renglon[220].ToString(), ClaveColonia = renglon[221].ToString(), NombreColonia = renglon[222].ToString(), Calle = renglon[223].ToString(), NumeroInterior = renglon[224].ToString(), NumeroExterior = renglon[225].ToString() };


                    cli.DiasParaVencimientodePedidos = (int)renglon[226];
                    cli.CentroCosto = renglon[227].ToString();
                    cli.CodigoContable2 = renglon[228].ToString();
                    cli.CodigoContable3 = renglon[229].ToString();
                    cli.CodigoContable4 = renglon[230].ToString();
                    cli.CodigoContable5 = renglon[231].ToString();
                    cli.CodigoContable6 = renglon[232].ToString();
                    cli.CodigoContable7 = renglon[233].ToString();
                    cli.CodigoContable8 = renglon[234].ToString();
                    cli.CodigoContable9 = renglon[235].ToString();
                    cli.MargenMinimo = (decimal)renglon[236];
                    cli.SuspenderCreditoAutomatico = (bool)renglon[237];

                    if (renglon[0] != DBNull.Value)
                        if ((int)renglon[0] > 0)
                            cli.Empresa = new EmpresaDTO() { Id = (int)renglon[0], Clave = (int)renglon[1], Nombre = renglon[2].ToString() };

                    if (renglon[3] != DBNull.Value)
                        if ((int)renglon[3] > 0)
                            cli.Sucursal = new SucursalDTO() { Id = (int)renglon[3], Clave = (int)renglon[4], Nombre = renglon[5].ToString() };

                    // Id and key are cast directly and must be present in the row.
                    cli.Id = (int)renglon[6];
                    cli.Clave = (int)renglon[7];
                    cli.Nombre = (renglon[8] != DBNull.Value ? renglon[8].ToString() : "");
                    cli.NombreCorto = (renglon[9] != DBNull.Value ? renglon[9].ToString() : "");
                    cli.NumeroCuenta = (renglon[10] != DBNull.Value ? renglon[10].ToString() : "");

                    if (renglon[11] != DBNull.Value)
                        if ((int)renglon[11] > 0)
                            cli.TiposPersonasSAT = new TipoPersonaSAT() { Id = (int)renglon[11] };

                    if (renglon[12] != DBNull.Value)
                        if ((int)renglon[12] > 0)
                            cli.Banco = new Banco() { Id = (int)renglon[12], Clave = (int)renglon[13], Nombre = renglon[14].ToString() };

                    cli.RfcValido = (bool)renglon[15];
                    cli.IvaIncluido = (renglon[16] != DBNull.Value ? (bool)renglon[16] : false);
                    cli.Rfc = renglon[17].ToString();
                    cli.Curp = renglon[18].ToString();

                   
                    // Address parts from columns 121 to 141 are read into locals first, with NULL
                    // turned into empty text or null ids, and used only when column 19 holds a
                    // positive address id.
                    string CalleDir = "";
                    if (renglon[121] != DBNull.Value)
                        CalleDir = renglon[121].ToString();
                    string CiudadDir = "";
                    if (renglon[122] != DBNull.Value)
                        CiudadDir = renglon[122].ToString();
                    string ColoniaDir = "";
                    if (renglon[123] != DBNull.Value)
                        ColoniaDir = renglon[123].ToString();
                    string CodigoPostalDir = "";
                    if (renglon[124] != DBNull.Value)
                        CodigoPostalDir = renglon[124].ToString();
                    string EntreCalleDir = "";
                    if (renglon[125] != DBNull.Value)
                        EntreCalleDir = renglon[125].ToString();
                    string EstadoNombreDir = "";
                    if (renglon[130] != DBNull.Value)
                        EstadoNombreDir = renglon[130].ToString();
                    string InternetDir = "";
                    if (renglon[131] != DBNull.Value)
                        InternetDir = renglon[131].ToString();
                    string MunicipioDir = "";
                    if (renglon[132] != DBNull.Value)
                        MunicipioDir = renglon[132].ToString();
                    string NumeroExteriorDir = "";
                    if (renglon[133] != DBNull.Value)
                        NumeroExteriorDir = renglon[133].ToString();
                    string NumeroInteriorDir = "";
                    if (renglon[134] != DBNull.Value)
                        NumeroInteriorDir = renglon[134].ToString();
                    int? PaisIdDir = null;
                    if (renglon[135] != DBNull.Value)
                        if ((int)renglon[135] > 0)
                            PaisIdDir = (int)renglon[135];
                    int? estadoIdDir = null;
                    if (renglon[126] != DBNull.Value)
                        if ((int)renglon[126] > 0)
                            estadoIdDir = (int)renglon[126];
                    string PaisNombreDir = "";
                    if (renglon[138] != DBNull.Value)
                        PaisNombreDir = renglon[138].ToString();
                    string TelefonoDir = "";
                    if (renglon[139] != DBNull.Value)
                        TelefonoDir = renglon[139].ToString();
                    bool usarLayout = false;
                    if (renglon[140] != DBNull.Value)
                        usarLayout = (bool)renglon[140];
                    int tipoCalculoIvaID = 0;
                    if (renglon[141] != DBNull.Value)
                        if ((int)renglon[141] > 0)
                            tipoCalculoIvaID = (int)renglon[141];

                    if (renglon[19] != DBNull.Value)
                        if ((int)renglon[19] > 0)
                        {
                            cli.Direccion = new Direccion()
                            {
                                Id = (int)renglon[19],
                                Calle = CalleDir,
                                Ciudad = CiudadDir,
                                Colonia = ColoniaDir,
                                CodigoPostal = CodigoPostalDir,
                                EntreCalle = EntreCalleDir,
                                Estado = estadoIdDir,
                                EstadoNombre = EstadoNombreDir,
                                Internet = InternetDir,
                                Municipio = MunicipioDir,
                                NumeroExterior = NumeroExteriorDir,
                                NumeroInterior = NumeroInteriorDir,
                                Pais = PaisIdDir,
                                PaisNombre = PaisNombreDir,
                                Telefono = TelefonoDir
                            };
                        }

                    cli.AplicaParaProntoPago = renglon[144] != DBNull.Value ? (bool)renglon[144] : false;

                    if (renglon[20] != DBNull.Value)
                        if ((int)renglon[20] > 0)
                            cli.IdDisponibleFactura = new Especial() { Id = (int)renglon[20] };

                    cli.UsarLayout = usarLayout;
                    // A calculation type of 0 leaves TipoCalculoIva null.
                    cli.TipoCalculoIva = tipoCalculoIvaID == 0 ? null : new TipoCalculoIVA() { Id = tipoCalculoIvaID };

                    if (renglon[21] != DBNull.Value)
                        if ((int)renglon[21] > 0)
                            cli.Clase = new ClaseCliente() { Id = (int)renglon[21], Clave = (int)renglon[22], Nombre = renglon[23].ToString() };

                    if (renglon[24] != DBNull.Value)
                        if ((int)renglon[24] > 0)
                            cli.Tipo = new TipoCliente() { Id = (int)renglon[24], Clave = (int)renglon[25], Nombre = renglon[26].ToString() };

                    if (renglon[27] != DBNull.Value)
                        if ((int)renglon[27] > 0)
                            cli.Grupo = new Grupo() { Id = (int)renglon[27], Clave = (int)renglon[28], Nombre = renglon[29].ToString(), Tipo = (int)renglon[30] };

                    if (renglon[31] != DBNull.Value)
                        if ((int)renglon[31] > 0)
                            cli.TotalReporte = new TotalReporte() { Id = (int)renglon[31], Clave = (int)renglon[32], Nombre = renglon[33].ToString(), Tipo = (int)renglon[34] };

                    if (renglon[35] != DBNull.Value)
                        if ((int)renglon[35] > 0)
                            cli.ClienteCabecera = new ClienteDTO() { Id = (int)renglon[35], Clave = (int)renglon[36], Nombre = renglon[37].ToString() };

                    if (renglon[38] != DBNull.Value)
                        if ((decimal)renglon[38] > 0)
                            cli.LimiteCredito = (decimal)renglon[38];

                    if (renglon[39] != DBNull.Value)
                        if ((decimal)renglon[39] > 0)
                            cli.LimiteVenta = (decimal)renglon[39];

                    if (renglon[40] != DBNull.Value)
                        if ((int)renglon[40] > 0)
                            cli.MonedaNormalVenta = new Moneda() { Id = (int)renglon[40], Clave = (int)renglon[41], Nombre = renglon[42].ToString() };

                    if (renglon[43] != DBNull.Value)
                        if ((int)renglon[43] > 0)
                            cli.ListaDePrecio = new ListaDePrecio() { Id = (int)renglon[43], Clave = (int)renglon[44], Nombre = renglon[45].ToString() };

                    if (renglon[46] != DBNull.Value)
                        if ((int)renglon[46] > 0)
                            cli.ListaDePrecio2 = new ListaDePrecio() { Id = (int)renglon[46], Clave = (int)renglon[47], Nombre = renglon[48].ToString() };

                    // The payment condition takes its type id from column 54 and the type key from
                    // column 142.
                    if (renglon[49] != DBNull.Value)
                        if ((int)renglon[49] > 0)
                            cli.FormaPago = new FormaPago() { Id = (int)renglon[49], Clave = (int)renglon[50], Nombre = renglon[51].ToString(), NumeroDias = (int)renglon[52], NumeroPagos = (int)renglon[53], Tipo = new TipoCondicionPago() { Id = (int)renglon[54], Clave = (int)renglon[142] } };

                    if (renglon[55] != DBNull.Value)
                        if ((int)renglon[55] > 0)
                            cli.MetodoPago = new MetodoPago() { Id = (int)renglon[55], Clave = (int)renglon[56], Nombre = renglon[57].ToString(), Abreviacion = "", AplicaDigitos = false };

                    if (renglon[60] != DBNull.Value)
                        if ((int)renglon[60] > 0)
                            cli.TipoEntrega = new TipoEntregaCliente() { Id = (int)renglon[60], Clave = (int)renglon[61], Nombre = renglon[62].ToString() };

                    if (renglon[63] != DBNull.Value)
                        if ((int)renglon[63] > 0)
                            cli.ConductoEntrega = new ConductoEntrega() { Id = (int)renglon[63], Clave = (int)renglon[64], Nombre = renglon[65].ToString() };

                    if (renglon[66] != DBNull.Value)
                        if ((int)renglon[66] > 0)
                            cli.VendedorAsignado = new UsuarioDTO() { Id = (int)renglon[66], Clave = (int)renglon[67], Nombre = renglon[68].ToString() };

                    if (renglon[69] != DBNull.Value)
                        if ((int)renglon[69] > 0)
                            cli.VendedorAsignado2 = new UsuarioDTO() { Id = (int)renglon[69], Clave = (int)renglon[70], Nombre = renglon[71].ToString() };

                    if (renglon[72] != DBNull.Value)
                        if ((int)renglon[72] > 0)
                            cli.TrabajadorServicio = new UsuarioDTO() { Id = (int)renglon[72], Clave = (int)renglon[73], Nombre = renglon[74].ToString() };

                    cli.Observaciones = renglon[75].ToString();
                    cli.CodigoNomina = renglon[76].ToString();
                    cli.Addenda = renglon[77].ToString();
                    cli.SuspenderCredito = (bool)renglon[78];

                    // The audit block is built only when an Alta date exists; Baja and Cambio stay
                    // null when their columns are NULL.
                    if (renglon[79] != DBNull.Value)
                    {
                        DateTime? b = null;
                        DateTime? c = null;
                        if (renglon[80] != DBNull.Value)
                            b = (DateTime)renglon[80];
                        if (renglon[81] != DBNull.Value)
                            c = (DateTime)renglon[81];
                        cli.InformacionGenerica = new InformacionGenerica()
                        {
                            Alta = (DateTime)renglon[79],
                            Baja = b,
                            Cambio = c,
                            Comentario = renglon[82].ToString(),
                            CodigoPersona = new UsuarioDTO()
                            {
                                Id = (int)renglon[88],
                                Clave = (int)renglon[89],
                                Nombre = renglon[90].ToString()
                            }
                        };
                    }

                    cli.FirmaAutorizacion1 = renglon[83].ToString();
                    cli.FirmaAutorizacion2 = renglon[84].ToString();
                    cli.FirmaAutorizacion3 = renglon[85].ToString();
                    cli.FirmaAutorizacion4 = renglon[86].ToString();
                    cli.FirmaAutorizacion5 = renglon[87].ToString();
                    cli.NoCalcularIva = (renglon[91] != DBNull.Value ? (bool)renglon[91] : false);
                    cli.CodigoContable = renglon[92].ToString();

                    if (renglon[93] != DBNull.Value)
                        if ((int)renglon[93] > 0)
                            cli.Disponible1 = new Disponible() { Id = (int)renglon[93], Nombre = renglon[94].ToString(), Tipo = (int)renglon[95] };

                    if (renglon[96] != DBNull.Value)
                        if ((int)renglon[96] > 0)
                            cli.Disponible2 = new Disponible() { Id = (int)renglon[96], Nombre = renglon[97].ToString(), Tipo = (int)renglon[98] };

                    if (renglon[99] != DBNull.Value)
                        if ((int)renglon[99] > 0)
                            cli.Disponible3 = new Disponible() { Id = (int)renglon[99], Nombre = renglon[100].ToString(), Tipo = (int)renglon[101] };

                    if (renglon[102] != DBNull.Value)
                        if ((int)renglon[102] > 0)
                            cli.Disponible4 = new Disponible() { Id = (int)renglon[102], Nombre = renglon[103].ToString(), Tipo = (int)renglon[104] };

                    if (renglon[105] != DBNull.Value)
                        if ((int)renglon[105] > 0)
                            cli.Disponible5 = new Disponible() { Id = (int)renglon[105], Nombre = renglon[106].ToString(), Tipo = (int)renglon[107] };

                    if (renglon[108] != DBNull.Value)
                        if ((int)renglon[108] > 0)
                            cli.Disponible6 = new Disponible() { Id = (int)renglon[108], Nombre = renglon[109].ToString(), Tipo = (int)renglon[110] };

                    if (renglon[111] != DBNull.Value)
                        if ((int)renglon[111] > 0)
                            cli.Disponible7 = new Disponible() { Id = (int)renglon[111], Nombre = renglon[112].ToString(), Tipo = (int)renglon[113] };

                    if (renglon[114] != DBNull.Value)
                        if ((int)renglon[114] > 0)
                            cli.Disponible8 = new Disponible() { Id = (int)renglon[114], Nombre = renglon[115].ToString(), Tipo = (int)renglon[116] };

                    if (renglon[117] != DBNull.Value)
                        if ((int)renglon[117] > 0)
                            cli.Disponible9 = new Disponible() { Id = (int)renglon[117], Nombre = renglon[118].ToString(), Tipo = (int)renglon[119] };

                    if (renglon[145] != DBNull.Value)
                        if ((int)renglon[145] > 0)
                            cli.Region = new SuperADMINISTRADOR.Core.Region() { Id = (int)renglon[145], Clave = (int)renglon[146], Nombre = renglon[147].ToString() };

                    if (renglon[148] != DBNull.Value)
                        cli.Descuento = (string)renglon[148];

                    if (renglon[149] != DBNull.Value)
                        if ((int)renglon[149] > 0)
                            cli.Consignado = new SuperADMINISTRADOR.Core.ConsignadoDTO() { Id = (int)renglon[149], Clave = (int)renglon[150], Nombre = renglon[151].ToString() };

                    if (renglon[152] != DBNull.Value)
                        cli.AplicarDescuentoGlobal = (bool)renglon[152];

                    if (renglon[153] != DBNull.Value)
                        if ((int)renglon[153] > 0)
                            cli.NivelSocioEconomico = new NivelSocioEconomico() { Id = (int)renglon[153] };

                    if (renglon[154] != DBNull.Value)
                        cli.NoImprimirObservacionesSerie = (bool)renglon[154];

                    if (renglon[155] != DBNull.Value)
                        cli.CodigoRutaVenta = renglon[155].ToString();

                    if (renglon[158] != DBNull.Value)
                        cli.OtrosComentarios = renglon[158].ToString();

                    if (renglon[159] != DBNull.Value)
                        cli.RegistroFiscalPaisResidencia = renglon[159].ToString();

                    cli.NumeroCuenta2 = renglon[160].ToString();
                    cli.NumeroCuenta3 = renglon[161].ToString();
                    cli.NoPermitirMovimientosDeAnticipo = (bool)renglon[162];

                    if ((int)renglon[163] > 0)
                        cli.Cobrador = new UsuarioDTO() { Id = (int)renglon[163] };

                    // The portfolio customer is linked whenever column 156 is not NULL, even if
                    // its value is 0.
                    if (renglon[156] != DBNull.Value)
                        cli.ClienteParaCartera = new ClienteDTO() { Id = (int)renglon[156], Clave = (int)renglon[157] };


                    cli.CorreosCRM = renglon[164].ToString();
                    cli.TelefonosCRM = renglon[165].ToString();

                    if ((int)renglon[166] > 0)
                        cli.UsoCFDI = new c_UsoCFDI() { Id = (int)renglon[166] };

                    cli.FiltroCuentasVentas = renglon[259].ToString();

                    return cli;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public Cliente ObtenerClientePorClaveEmpresaSucursalVenta(int claveCliente, int empresa, int sucursal)
        {
            // Lighter sales lookup by key from its own SQL script; unlike ObtenerClienteSoloIDs it
            // does not check the user's branch assignment.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
			IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
			IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

			Sucursal sucursalCatalogos = serviciosSucursal.ObtenerSucursalCatalogos(sucursal);

			if (sucursalCatalogos.CodigoCatalogoEmpresa != null && sucursalCatalogos.CodigoCatalogoSucursal != null)
			{
				empresa = sucursalCatalogos.CodigoCatalogoEmpresa.Id;
				sucursal = sucursalCatalogos.CodigoCatalogoSucursal.Id;
			}
			
            // Script tokens are replaced as in ObtenerClienteSoloIDs; the column positions below
            // belong to this other script.
            string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\CuentasPorCobrar\ObtenerClientePorClaveEmpresaSucursalVenta.sql";
				string query = Tools.LeerArchivo(rutaArchivo);
				query = query.Replace("@@IdEmpresa", empresa.ToString()).Replace("@@IdSucursal", sucursal.ToString()).Replace("@@Clave", claveCliente.ToString()); ;

				

			DataTable reader = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion.ToString(), query);
			Cliente cli = null;

			if (reader != null)
			{
				if (reader.Rows.Count > 0)
				{
					DataRow renglon = reader.Rows[0];

					cli = new Cliente();
					cli.TelefonosCRM = renglon[43].ToString();
					cli.CorreosCRM = renglon[44].ToString();
					if ((int)renglon[45] > 0)
						cli.UsoCFDI = new c_UsoCFDI() { Id = (int)renglon[45] };

					cli.NoValidarCredito = (bool)renglon[58];

					cli.MargenMinimo = (decimal)renglon[56];

					cli.FormaPagoPredefinida = (int)renglon[51];
					cli.CodigoTarjetaPuntos = renglon[52].ToString();

					cli.SolicitaDepartamento = (bool)renglon[53];

					// InformacionGenerica is replaced further down by a new object carrying only
					// Baja when column 27 is not NULL, which drops this comment.
					cli.InformacionGenerica = new InformacionGenerica() { Comentario = renglon[54].ToString() };

					cli.OtrosComentarios = renglon[55].ToString();

					if ((int)renglon[46] > 0)
						cli.MetodoPago2 = new MetodoPago() { Id = (int)renglon[46] };

					if ((int)renglon[47] > 0)
						cli.Moneda2 = new Moneda() { Id = (int)renglon[47] };

					// MonedaNormalVenta from column 48 is replaced by column 17 when that one is
					// positive.
					if ((int)renglon[48] > 0)
						cli.MonedaNormalVenta = new Moneda() { Id = (int)renglon[48] };

					if ((int)renglon[57] > 0)
						cli.CuentaVenta = new CuentaVenta() { Id = (int)renglon[57] };

					if ((int)renglon[49] > 0)
						cli.Banco = new Banco() { Id = (int)renglon[49] };

					cli.NumeroCuentaBanco = renglon[50].ToString();


					cli.Id = (int)renglon[0];
					cli.Rfc = (renglon[1] != DBNull.Value ? renglon[1].ToString() : "");
					cli.LimiteVenta = (renglon[2] != DBNull.Value ? (decimal)renglon[2] : 0);
					cli.Nombre = (renglon[3] != DBNull.Value ? renglon[3].ToString() : "");

					if (renglon[4] != DBNull.Value)
						if ((int)renglon[4] > 0)
							cli.ConductoEntrega = new ConductoEntrega() { Id = (int)renglon[4] };

					if (renglon[27] != DBNull.Value)
						cli.InformacionGenerica = new InformacionGenerica() { Baja = (DateTime)renglon[27] };

					if (renglon[28] != DBNull.Value)
						if ((int)renglon[28] > 0)
							cli.TipoCalculoIva = new TipoCalculoIVA() { Id = (int)renglon[28] };

					if (renglon[5] != DBNull.Value)
						if ((int)renglon[5] > 0)
							cli.TipoEntrega = new TipoEntregaCliente() { Id = (int)renglon[5] };

					cli.Clave = (int)renglon[6];

					if (renglon[7] != DBNull.Value)
						if ((int)renglon[7] > 0)
							cli.FormaPago = new FormaPago()
							{
								Id = (int)renglon[7],
								Clave = (int)renglon[8],
								Nombre = (renglon[9] != DBNull.Value ? renglon[9].ToString() : ""),
								NumeroDias = (int)renglon[26],
								Tipo = new TipoCondicionPago() { Clave = (int)renglon[10] }
							};

					// NumeroCuenta read here is overwritten from column 24 a few lines down.
					cli.LimiteCredito = (renglon[12] != DBNull.Value ? (decimal)renglon[12] : 0);
					cli.NumeroCuenta = (renglon[13] != DBNull.Value ? renglon[13].ToString() : "");
					cli.SuspenderCredito = (renglon[14] != DBNull.Value ? (bool)renglon[14] : false);

					if (renglon[15] != DBNull.Value)
						if ((int)renglon[15] > 0)
							cli.VendedorAsignado = new UsuarioDTO() { Id = (int)renglon[15] };

					if (renglon[16] != DBNull.Value)
						if ((int)renglon[16] > 0)
							cli.VendedorAsignado2 = new UsuarioDTO() { Id = (int)renglon[16] };

					if (renglon[17] != DBNull.Value)
						if ((int)renglon[17] > 0)
							cli.MonedaNormalVenta = new Moneda() { Id = (int)renglon[17] };

					cli.IvaIncluido = (renglon[18] != DBNull.Value ? (bool)renglon[18] : false);
					cli.NoCalcularIva = (renglon[19] != DBNull.Value ? (bool)renglon[19] : false);

					if (renglon[20] != DBNull.Value)
						if ((int)renglon[20] > 0)
							cli.MetodoPago = new MetodoPago() { Id = (int)renglon[20], Clave = (renglon[21] != DBNull.Value ? (int)renglon[21] : 0), Nombre = (renglon[22] != DBNull.Value ? renglon[22].ToString() : "") };

					cli.Addenda = (renglon[23] != DBNull.Value ? renglon[23].ToString() : "");
					cli.NumeroCuenta = (renglon[24] != DBNull.Value ? renglon[24].ToString() : "");

					if (renglon[25] != DBNull.Value)
						if ((int)renglon[25] > 0)
							cli.IdDisponibleFactura = new Especial() { NumEspecial = (int)renglon[25] };

					// The address is loaded through the address DAO, which needs the customer Id
					// assigned above.
					cli = this.ObtenerClienteDireccion(cli);

					if (renglon[29] != DBNull.Value)
						if ((int)renglon[29] > 0)
							cli.ListaDePrecio = new ListaDePrecio() { Id = Convert.ToInt32(renglon[29]) };

					if (renglon[30] != DBNull.Value)
						if ((int)renglon[30] > 0)
							cli.ListaDePrecio2 = new ListaDePrecio() { Id = Convert.ToInt32(renglon[30]) };

					if (renglon[31] != DBNull.Value)
						cli.Descuento = renglon[31].ToString();

					if (renglon[32] != DBNull.Value)
						if ((int)renglon[32] > 0)
							cli.Consignado = new SuperADMINISTRADOR.Core.ConsignadoDTO() { Id = (int)renglon[32], Clave = (int)renglon[33], Nombre = renglon[34].ToString() };

					if (renglon[35] != DBNull.Value)
						cli.AplicarDescuentoGlobal = (bool)renglon[35];

					cli.CodigoRutaVenta = renglon[36].ToString();

					if (renglon[37] != DBNull.Value)
						if (!string.IsNullOrEmpty(renglon[37].ToString()))
							cli.CostoListaParaVenta = (bool)renglon[37];

					cli.NumeroCuenta2 = renglon[38].ToString();
					cli.NumeroCuenta3 = renglon[39].ToString();
					cli.NoPermitirMovimientosDeAnticipo = (bool)renglon[40];

					// Cobrador and ClienteCabecera become null when their ids are 0.
					cli.Cobrador = (int)renglon[41] > 0 ? new UsuarioDTO() { Id = (int)renglon[41] } : null;

					cli.ClienteCabecera = (int)renglon[42] > 0 ? new ClienteDTO() { Id = (int)renglon[42] } : null;

					cli.FiltroCuentasVentas = renglon[59].ToString();

					return cli;
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		public int ObtenerIdClientePorClaveEmpresaSucursal(int claveCliente, int empresa, int sucursal)
        {
            // Returns only the customer id for a key, company and branch after catalog mapping, or
            // 0 when no row matches.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // This variant reads the branch catalogs with ObtenerSucursalCatalogosSQL instead of
            // ObtenerSucursalCatalogos.
            Sucursal sucursalCatalogos = serviciosSucursal.ObtenerSucursalCatalogosSQL(sucursal);

            if (sucursalCatalogos.CodigoCatalogoEmpresa != null && sucursalCatalogos.CodigoCatalogoSucursal != null)
            {
                empresa = sucursalCatalogos.CodigoCatalogoEmpresa.Id;
                sucursal = sucursalCatalogos.CodigoCatalogoSucursal.Id;
            }

            var idCliente = (int?)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select id from tblClientes with(nolock) where clave = " + claveCliente + " and idEmpresa = " + empresa + " and idSucursal = " + sucursal + "");


            return idCliente == null ? 0 : (int)idCliente;
        }

        public Cliente ObtenerClientePorNombreEmpresaSucursal(string nombreCliente, int empresa, int sucursal)
        {
            // Exact name lookup after catalog mapping; the branch is loaded with FindById here.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            Sucursal sucursalCatalogo = serviciosSucursal.FindById(sucursal);

            if (sucursalCatalogo.CodigoCatalogoEmpresa != null && sucursalCatalogo.CodigoCatalogoSucursal != null)
            {
                empresa = sucursalCatalogo.CodigoCatalogoEmpresa.Id;
                sucursal = sucursalCatalogo.CodigoCatalogoSucursal.Id;
            }

            return this._DAO.FindByProperties(new string[] { "Nombre", "Empresa.Id", "Sucursal.Id" }, new object[] { nombreCliente, empresa, sucursal });
        }

        public Ruta ObtenerRutaVentaCliente(int idCliente)
        {
            // Non-positive ids return null without querying.
            if (idCliente > 0)
            {
                Ruta resRuta = this._DAO.ObtenerRutaVentaCliente(idCliente);

                return resRuta;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Totaliza los clientes que existen en una sucursal.
        /// </summary>
        /// <param name="idEmpresa">Es el id de la empresa a la que pertenece la sucursal.</param>
        /// <param name="idSucursal">Es el id de la sucursal a la que pertenccen los clientes.</param>
        /// <returns></returns>
        public int TotalClientesSucursal(int idEmpresa, int idSucursal)
        {
            // Counts a branch's customers; only the branch id is swapped for its catalog branch,
            // while the company id is passed through unchanged.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            Sucursal sucursalCatalogo = serviciosSucursal.FindById(idSucursal);

            if (sucursalCatalogo.CodigoCatalogoSucursal != null)
            {
                idSucursal = sucursalCatalogo.CodigoCatalogoSucursal.Id;
            }

            int resultado = this._DAO.TotalClientesSucursal(idEmpresa, idSucursal);

            return resultado;
        }

        /// <summary>
        /// Public save entry point; all saving goes through SaveSL.
        /// </summary>
        public Cliente Save(Cliente entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Prepares and saves a new customer: audit stamp, name markers, key check, phone merge,
        /// first-contact summary, empty references cleared, optional bank reference, then the DAO
        /// save and the sales-route code.
        /// </summary>
        public Cliente SaveSL(Cliente entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            // Alta is always today and CodigoPersona the session user, whatever the caller set.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));


            // The markers _ESTEEESUNAMPERSAM and ESTEESUNMAS in the name are turned back into "&"
            // and "+".
            entity.Nombre = entity.Nombre.Replace("_ESTEEESUNAMPERSAM", "&").Replace("ESTEESUNMAS", "+");

            // Key 0 is rejected before anything is written.
            if (entity.Clave == 0)
            {
                throw new VelleLioException("Se intento Grabar el cliente con Clave 0.", 0, "");
            }

            try
            {
                // When the key is already used in the company and branch, the exception carries a
                // new key; the entity is saved at once with it and the steps below are not run for
                // that save.
                this.ExisteEntidadPorClave(new string[] { "Clave", "Empresa.Id", "Sucursal.Id" }, new object[] { entity.Clave, entity.Empresa.Id, entity.Sucursal.Id });
            }
            catch (ClaveExistenteException cle)
            {
                entity.Clave = int.Parse(cle.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            if (entity.Direccion != null)
            {
                if (!string.IsNullOrEmpty(entity.Direccion.Telefono))
                {
                    // Each comma-separated address phone is added to TelefonosCRM when its trimmed
                    // text is not found in it, e.g. "555-1, 555-2" on an empty list gives "555-1,
                    // 555-2"; the test is a substring search.
                    string[] telefonosDiv = entity.Direccion.Telefono.Split(',');

                    foreach (string satelefono in telefonosDiv)
                    {
                        string tel = satelefono.Trim();

                        if (string.IsNullOrEmpty(entity.TelefonosCRM))
                        {
                            entity.TelefonosCRM = satelefono;
                        }
                        else if (entity.TelefonosCRM.Trim().IndexOf(tel) == -1)
                        {
                            entity.TelefonosCRM = entity.TelefonosCRM + "," + satelefono;
                        }
                    }
                }
            }

            if (entity.Contactos != null)
            {
                if (entity.Contactos.Count > 0)
                {

                    // DatosContactoUno holds the first contact's email, work phone and mobile
                    // separated by spaces, with missing parts as empty text.
                    entity.DatosContactoUno = (entity.Contactos[0].Correo == null ? "" : entity.Contactos[0].Correo) + " " + (entity.Contactos[0].Tel_trabajo == null ? "" : entity.Contactos[0].Tel_trabajo) + " " + (entity.Contactos[0].Celular == null ? "" : entity.Contactos[0].Celular);
                }
                else
                {
                    entity.DatosContactoUno = "";
                }
            }
            else
            {
                entity.DatosContactoUno = "";
            }

            if (entity.Consignado != null)
            {
                // A consignee with id 0 is treated as none, so no reference to a non-existent row
                // is stored.
                if (entity.Consignado.Id == 0)
                {
                    entity.Consignado = null;
                }
            }
            // A salesman left empty comes as id 0 (the mobile save sends it so): no salesman.
            if (entity.VendedorAsignado != null && entity.VendedorAsignado.Id == 0) entity.VendedorAsignado = null;
            if (entity.VendedorAsignado2 != null && entity.VendedorAsignado2.Id == 0) entity.VendedorAsignado2 = null;
            // The bank reference is recalculated from the key only for the databases EsCALNORIA
            // recognises.
            if (EsCALNORIA())
            {
                entity.ReferenciaBancaria = this.ObtenerReferenciaBancaria(entity);
            }

            Cliente cli = _DAO.Save(entity);

            // After saving, a customer with a salesman gets a route code; it is written in SQL and
            // copied back to the entity.
            if (entity.VendedorAsignado != null)
            {
                entity.CodigoRutaVenta = ActualizarRutaVenta(entity.Id, entity.VendedorAsignado.Id);
            }

            return cli;
        }

        /// <summary>
        /// Assigns the customer the next code in its salesman's route and returns the stored code,
        /// or "" when it cannot be read.
        /// </summary>
        private string ActualizarRutaVenta(int idCliente, int idVendedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string resultado = "";

            // The code is the route name followed by a three-digit counter, one above the highest
            // counter among that salesman's customers with the same four-character prefix, e.g.
            // NORT001 to NORT012 give NORT013. A customer already carrying the route's prefix is
            // left unchanged.
            string sql = string.Format(@"DECLARE @maximo as int;
                      DECLARE @ruta as varchar(10);
                      SET @ruta = (select r.nombre from tblRutas r inner join tblUsuarios u on u.idRuta = r.id where u.id ={0})
                      SET @maximo = cast((select SUBSTRING(max(codigoRutaVenta),5,3) from tblClientes where idVendedorAsignado = {0} and SUBSTRING(codigoRutaVenta,1,4) = @ruta) as int)
                      update tblClientes set codigoRutaVenta =  @ruta + cast(FORMAT(isnull(@maximo,0) + 1,'000') as varchar) where id  = {1} and isnull(SUBSTRING(codigoRutaVenta,1,4),'') <> isnull(@ruta,'')", idVendedor, idCliente);

            // Failures of the update are ignored, so saving the customer never fails on the route
            // code.
            try
            {
                serviciosBaseDatos.ExecuteNonQuery(sql, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            catch
            { }

            // The read-back also runs in the session transaction; any error leaves the result
            // empty.
            try
            {
                var rutaVenta = serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select codigoRutaVenta from tblClientes where id = " + idCliente);

                if (rutaVenta != null)
                {
                    resultado = rutaVenta.ToString();
                }
            }
            catch
            { }

            return resultado;
        }

        /// <summary>
        /// Public update entry point; all updating goes through UpdateSL.
        /// </summary>
        public Cliente Update(Cliente entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Prepares and updates a customer much like SaveSL, but first rewrites quotation contacts
        /// and reloads the payment method; InformacionGenerica and MetodoPago must be set, as both
        /// are dereferenced without checks.
        /// </summary>
        public Cliente UpdateSL(Cliente entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosMetodoPago servicios = (IServiciosMetodoPago)ctx.GetObject("ServiciosMetodoPago");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // All stored quotation contacts of the customer are deleted in the session
            // transaction, and the in-memory ones get Id 0 and a link back to the entity, so the
            // current list is written against an empty table.
            serviciosBaseDatos.ExecuteNonQuery("delete tblContactosCotizacion where idcliente = " + entity.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            if (entity.ContactosCotizacion != null)
            {
                foreach (var contacto in entity.ContactosCotizacion)
                {
                    contacto.Id = 0;
                    contacto.Cliente = entity;
                }

            }

            // Cambio is set to today and CodigoPersona to the session user.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            entity.Nombre = entity.Nombre.Replace("_ESTEEESUNAMPERSAM", "&").Replace("ESTEESUNMAS", "+");

            // The payment method is replaced by the full entity loaded by id.
            entity.MetodoPago = servicios.FindById(entity.MetodoPago.Id);

            // Here TelefonosCRM starts as "" and every phone not found in it is appended with a
            // leading comma, e.g. "" and "555-1" give ",555-1".
            if (entity.TelefonosCRM == null)
            {
                entity.TelefonosCRM = "";
            }
            if (entity.Direccion != null)
            {
                if (!string.IsNullOrEmpty(entity.Direccion.Telefono))
                {
                    string[] telefonosDiv = entity.Direccion.Telefono.Split(',');

                    foreach (string satelefono in telefonosDiv)
                    {
                        string tel = satelefono.Trim();

                        if (entity.TelefonosCRM.Trim().IndexOf(tel) == -1)
                        {
                            entity.TelefonosCRM = entity.TelefonosCRM + "," + satelefono;
                        }
                    }
                }
            }

            // Unlike SaveSL, no key clash check is done on update; only key 0 is rejected.
            if (entity.Clave == 0)
            {
                throw new VelleLioException("Se intento Grabar el cliente con Clave 0.", 0, "");
            }

            if (entity.Contactos != null)
            {
                if (entity.Contactos.Count > 0)
                {

                    entity.DatosContactoUno = (entity.Contactos[0].Correo == null ? "" : entity.Contactos[0].Correo) + " " + (entity.Contactos[0].Tel_trabajo == null ? "" : entity.Contactos[0].Tel_trabajo) + " " + (entity.Contactos[0].Celular == null ? "" : entity.Contactos[0].Celular);
                }
                else
                {
                    entity.DatosContactoUno = "";
                }
            }
            else
            {
                entity.DatosContactoUno = "";
            }

            if (entity.Consignado != null)
            {
                if (entity.Consignado.Id == 0)
                {
                    entity.Consignado = null;
                }
            }
            // A salesman left empty comes as id 0 (the mobile save sends it so): no salesman.
            if (entity.VendedorAsignado != null && entity.VendedorAsignado.Id == 0) entity.VendedorAsignado = null;
            if (entity.VendedorAsignado2 != null && entity.VendedorAsignado2.Id == 0) entity.VendedorAsignado2 = null;
            if (EsCALNORIA())
            {
                entity.ReferenciaBancaria = this.ObtenerReferenciaBancaria(entity);
            }

            // Route code assignment after the update follows the same rule as in SaveSL.
            Cliente cli = _DAO.Update(entity);

            if (entity.VendedorAsignado != null)
            {
                entity.CodigoRutaVenta = ActualizarRutaVenta(entity.Id, entity.VendedorAsignado.Id);
            }

            return cli;
        }

        public Cliente FindById(int id)
        {
            // Delegates to the DAO.
            Cliente cli = _DAO.FindById(id);
            return cli;
        }

        public ClienteDTO FindByIdDTO(int id)
        {
            ClienteDTO entity = _DAO.FindByIdDTO(id);
            return entity;
        }

        public IList<Cliente> FindAll()
        {
            IList<Cliente> entities = _DAO.FindAll();
            return entities;
        }

        public void Delete(Cliente entity)
        {
            // Deletes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        //Trae un cliente con todos sus datos
        public Cliente ObtenerCliente(int disponibleFactura,
            int? idCliente, int? empresaCliente, int? sucursalCliente, int? claveCliente,
            string nombreCliente, string nombreCortoCliente, string rfcCliente,
            string curpCliente, int? tipoCliente, int? claseCliente, int? totalesCliente,
            int? grupoCliente, int? cabeceraCliente, string codigoNomina,
            int? listaPrecios, int? monedaNormalVenta, int? CondicionPagoCliente, int? MetodoPagoCliente, int? limiteCreditoCliente,
            int? vendedorAsignado, int? trabajadorAsignado, string observaciones, string comentarios
            , string fechaBaja,
            int? idPais, string codigoPostal,
            string calle, string colonia,
            string ciudad, string municipio,
            int? idEstado, string direccionReferencia,
            string direcccionTelefonos, string direccionInternet,
            string[] etiquetasespeciales, string[] valoresespeciales,
            int? idDireccion, int? codigoUsuario, int? tipoEntrega, bool ivaIncluido, bool noCalcularIva, int? conductoEntrega, int? tipoSAT,
            bool rfcValido, string paisNombre, string estadoNombre,
            string numeroInterior, string numeroExterior, Array contactos, Array presupuestoVta, string addenda)
        {
            // Builds a customer from edit-screen fields without saving it: it loads the existing
            // customer or starts a new one with Alta today, maps catalog keys to ids, fills the
            // address, special labels, contacts and budgets, and returns the entity for the caller
            // to store.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosEspecial servEspecial = (IServiciosEspecial)ctx.GetObject("ServiciosEspecial");
            IServiciosTipoCliente servTipoCli = (IServiciosTipoCliente)ctx.GetObject("ServiciosTipoCliente");
            IServiciosClaseCliente servClaseCli = (IServiciosClaseCliente)ctx.GetObject("ServiciosClaseCliente");
            IServiciosGrupo servGrupo = (IServiciosGrupo)ctx.GetObject("ServiciosGrupo");
            IServiciosTipoEntregaCliente servTE = (IServiciosTipoEntregaCliente)ctx.GetObject("ServiciosTipoEntregaCliente");
            IServiciosConductoEntrega servCEntrega = (IServiciosConductoEntrega)ctx.GetObject("ServiciosConductoEntrega");
            IServiciosFormaPago servFormaPago = (IServiciosFormaPago)ctx.GetObject("ServiciosFormaPago");
            IServiciosTotalReporte servTotalReporte = (IServiciosTotalReporte)ctx.GetObject("ServiciosTotalReporte");
            IServiciosContacto servContacto = (IServiciosContacto)ctx.GetObject("ServiciosContacto");
            IServiciosPresupuesto servPresupuesto = (IServiciosPresupuesto)ctx.GetObject("ServiciosPresupuesto");

            DateTime fechaActual = DateTime.Today;
            Cliente ci = _DAO.FindById(Convert.ToInt32(idCliente.ToString()));
            if (ci == null)
            {
                ci = new Cliente();

                ci.InformacionGenerica = new InformacionGenerica();
                ci.InformacionGenerica.Alta = DateTime.Parse(fechaActual.ToShortDateString());
            }

            IList<Especial> especiales = null;
            IList<EspecialCliente> especialesClientes = null;

            if (etiquetasespeciales != null)
            {
                if (etiquetasespeciales.Length > 0)
                {
                    especiales = new List<Especial>();

                    //// Generando etiquetas para cliente
                    for (int i = 1; i < etiquetasespeciales.Length; i++)
                    {
                        Especial esp = new Especial(empresaCliente.Value, TipoEspecial.Cliente, i + 1, etiquetasespeciales[i]);

                        IList<EspecialValor> espval = new List<EspecialValor>();
                        espval.Add(new EspecialValor(0, valoresespeciales[i]));
                        esp.registros = espval;

                        especiales.Add(esp);
                    }

                    //// Buscando etiquetas existentes
                    IList<EspecialGenerico> resultado = servEspecial.GrabarEspeciales(especiales, TipoEspecial.Cliente, empresaCliente.Value);
                    especialesClientes = new List<EspecialCliente>();

                    int cont = 0;

                    //// Generando etiquetas de cliente con sus valores
                    foreach (EspecialGenerico especial in resultado)
                    {
                        especialesClientes.Add(new EspecialCliente(0, especial.EspecialValor, especial.NumEspecial));
                        cont = cont + 1;
                    }
                }
            }

            // A null payment method leaves the current one; 0 clears it.
            if (MetodoPagoCliente != null)
            {
                if (MetodoPagoCliente != 0)
                {
                    ci.MetodoPago = new MetodoPago() { Id = MetodoPagoCliente.Value };
                }
                else
                {
                    ci.MetodoPago = null;
                }
            }

            // A positive value sets the id on the existing IdDisponibleFactura, which must already
            // exist on the customer.
            if (disponibleFactura > 0)
            {
                ci.IdDisponibleFactura.Id = disponibleFactura;
            }

            ci.RfcValido = rfcValido;
            ci.Especiales = especialesClientes;
            ci.IvaIncluido = ivaIncluido;
            ci.NoCalcularIva = noCalcularIva;
            ci.Empresa = new EmpresaDTO();
            ci.Empresa.Id = empresaCliente.Value;
            ci.Sucursal = new SucursalDTO();
            ci.Sucursal.Id = sucursalCliente.Value;
            ci.Id = idCliente.Value;
            ci.Clave = claveCliente.Value;
            ci.Nombre = nombreCliente;
            ci.NombreCorto = nombreCortoCliente;
            ci.Rfc = rfcCliente;
            ci.Curp = curpCliente;
            ci.Addenda = addenda;

            // Convert.ToInt32 turns a null nullable into 0, so null and 0 both clear the field in
            // these blocks.
            if (Convert.ToInt32(tipoCliente) != 0)
            {
                // Type, class, report total, group, delivery type, delivery channel and payment
                // condition arrive as keys and are resolved to ids through their services; the
                // other references take the value as the id.
                int idTC = servTipoCli.ObtenerTipoClientePorClave(tipoCliente.ToString());
                ci.Tipo = new TipoCliente();
                ci.Tipo.Id = idTC;
            }
            else
            {
                ci.Tipo = null;
            }

            if (Convert.ToInt32(claseCliente) != 0)
            {
                int idCC = servClaseCli.ObtenerClaseClientePorClave(claseCliente.ToString());
                ci.Clase = new ClaseCliente();
                ci.Clase.Id = idCC;
            }
            else
            {
                ci.Clase = null;
            }

            if (Convert.ToInt32(totalesCliente) != 0)
            {
                int iTipoReporte = servTotalReporte.ObtenerTotalReportePorClave(totalesCliente.ToString(), 1);
                ci.TotalReporte = new TotalReporte();
                ci.TotalReporte.Id = iTipoReporte;
            }
            else
            {
                ci.TotalReporte = null;
            }

            if (Convert.ToInt32(grupoCliente) != 0)
            {
                int idGC = servGrupo.ObtenerGrupoClientePorClave(grupoCliente.ToString());
                ci.Grupo = new Grupo();
                ci.Grupo.Id = idGC;
            }
            else
            {
                ci.Grupo = null;
            }

            if (Convert.ToInt32(cabeceraCliente) != 0)
            {
                ci.ClienteCabecera = new ClienteDTO();
                ci.ClienteCabecera.Id = cabeceraCliente.Value;
            }
            else
            {
                ci.ClienteCabecera = null;
            }

            ci.CodigoNomina = codigoNomina;

            if (Convert.ToInt32(monedaNormalVenta) != 0)
            {
                ci.MonedaNormalVenta = new Moneda();
                ci.MonedaNormalVenta.Id = monedaNormalVenta.Value;
            }
            else
            {
                ci.MonedaNormalVenta = null;
            }

            if (Convert.ToInt32(tipoEntrega) != 0)
            {
                int idTE = servTE.ObtenerIdPorClave(tipoEntrega.ToString());
                ci.TipoEntrega = new TipoEntregaCliente();
                ci.TipoEntrega.Id = idTE;
            }
            else
            {
                ci.TipoEntrega = null;
            }

            if (Convert.ToInt32(conductoEntrega) != 0)
            {
                int idCE = servCEntrega.ObtenerIdPorClave(conductoEntrega.ToString());
                ci.ConductoEntrega = new ConductoEntrega();
                ci.ConductoEntrega.Id = idCE;
            }
            else
            {
                ci.ConductoEntrega = null;
            }

            if (Convert.ToInt32(tipoSAT) != 0)
            {
                ci.TiposPersonasSAT = new TipoPersonaSAT();
                ci.TiposPersonasSAT.Id = tipoSAT.Value;
            }
            else
            {
                ci.TiposPersonasSAT = null;
            }

            if (Convert.ToInt32(CondicionPagoCliente) != 0)
            {
                int idFP = servFormaPago.ObtenerIdPorClave(CondicionPagoCliente.ToString());
                ci.FormaPago = new FormaPago();
                ci.FormaPago.Id = idFP;
            }
            else
            {
                ci.FormaPago = null;
            }

            // A null limit clears the credit limit; any value, including 0, is kept.
            if (limiteCreditoCliente != null)
            {
                ci.LimiteCredito = Convert.ToDecimal(limiteCreditoCliente.Value);
            }
            else
            {
                ci.LimiteCredito = null;
            }

            if (Convert.ToInt32(vendedorAsignado) != 0)
            {
                ci.VendedorAsignado = new UsuarioDTO();
                ci.VendedorAsignado.Id = vendedorAsignado.Value;
            }
            else
            {
                ci.VendedorAsignado = null;
            }

            if (Convert.ToInt32(trabajadorAsignado) != 0)
            {
                ci.TrabajadorServicio = new UsuarioDTO();
                ci.TrabajadorServicio.Id = trabajadorAsignado.Value;
            }
            else
            {
                ci.TrabajadorServicio = null;
            }

            ci.Observaciones = observaciones;
            ci.InformacionGenerica.Comentario = comentarios;
            ci.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };

            // A non-empty fechaBaja sets the Baja date; an empty one leaves the stored Baja
            // unchanged.
            if (fechaBaja != "")
            {
                ci.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }

            if (ci.Direccion == null)
                ci.Direccion = new Direccion();

            // A new customer always gets address id 0, whatever idDireccion was sent.
            if (idCliente == 0 || idCliente == null)
            {
                idDireccion = 0;
            }

            if (Convert.ToInt32(idDireccion) != 0)
            {
                ci.Direccion.Id = idDireccion.Value;
            }

            if (Convert.ToInt32(idPais) != 0)
            {
                ci.Direccion.Pais = idPais.Value;
            }
            if (String.IsNullOrEmpty(paisNombre) == false)
            {
                ci.Direccion.PaisNombre = paisNombre;
            }

            ci.Direccion.CodigoPostal = codigoPostal;

            // State 0 or null clears the state id; empty text fields below become "" rather than
            // null.
            if (Convert.ToInt32(idEstado) != 0)
            {
                ci.Direccion.Estado = idEstado.Value;
            }
            else
            {
                ci.Direccion.Estado = null;
            }
            if (String.IsNullOrEmpty(estadoNombre) == false)
            {
                ci.Direccion.EstadoNombre = estadoNombre;
            }
            else
            {
                ci.Direccion.EstadoNombre = "";
            }

            if (String.IsNullOrEmpty(calle) == false)
            {
                ci.Direccion.Calle = calle;
            }
            else
            {
                ci.Direccion.Calle = "";
            }

            if (String.IsNullOrEmpty(colonia) == false)
            {
                ci.Direccion.Colonia = colonia;
            }
            else
            {
                ci.Direccion.Colonia = "";
            }

            if (String.IsNullOrEmpty(ciudad) == false)
            {
                ci.Direccion.Ciudad = ciudad;
            }
            else
            {
                ci.Direccion.Ciudad = "";
            }

            if (String.IsNullOrEmpty(municipio) == false)
            {
                ci.Direccion.Municipio = municipio;
            }
            else
            {
                ci.Direccion.Municipio = "";
            }

            if (String.IsNullOrEmpty(direccionReferencia) == false)
            {
                ci.Direccion.EntreCalle = direccionReferencia;
            }
            else
            {
                ci.Direccion.EntreCalle = "";
            }

            if (String.IsNullOrEmpty(direcccionTelefonos) == false)
            {
                ci.Direccion.Telefono = direcccionTelefonos;
            }
            else
            {
                ci.Direccion.Telefono = "";
            }

            if (String.IsNullOrEmpty(direccionInternet) == false)
            {
                ci.Direccion.Internet = direccionInternet;
            }
            else
            {
                ci.Direccion.Internet = direccionInternet = "";
            }

            if (String.IsNullOrEmpty(numeroInterior) == false)
            {
                ci.Direccion.NumeroInterior = numeroInterior;
            }
            else
            {
                ci.Direccion.NumeroInterior = "";
            }

            if (String.IsNullOrEmpty(numeroExterior) == false)
            {
                ci.Direccion.NumeroExterior = numeroExterior;
            }
            else
            {
                ci.Direccion.NumeroExterior = "";
            }

            if (ci.Contactos == null)
            {
                ci.Contactos = new List<Contacto>();
            }
            // The contact array is applied into the customer's list by the contact service, which
            // is created first when missing.
            servContacto.ObtenerContactosPorArray(contactos, ci.Contactos);

            if (ci.PresupuestosVentas == null)
            {
                ci.PresupuestosVentas = new List<Presupuesto>();
            }
            if (presupuestoVta != null)
            {
                servPresupuesto.ObtenerPresupuestosPorArrary(presupuestoVta, ci.PresupuestosVentas);
            }

            return ci;
        }

        public Cliente ObtenerClienteDireccion(Cliente entity)
        {
            // Replaces the customer's address with the one read by the address DAO.
            entity.Direccion = _DAODIRECCION.ObtenerDireccionCliente(entity);

            return entity;
        }

        public string ObtenerReferenciaBancaria(Cliente entity)
        {
            // The existing reference is kept when the calculation throws.
            string result = !string.IsNullOrEmpty(entity.ReferenciaBancaria) ? entity.ReferenciaBancaria : "";
            try
            {
                result = ORBAMSA(entity.Clave.ToString());

            }
            catch { }
            return result;
        }


        /// <summary>
        /// Appends a check digit to a key of up to ten characters: the key is left-padded to ten
        /// digits, digits are weighted 2,1,2,1,… from the left, two-digit products are reduced to
        /// the sum of their digits, and the digit is 10 minus the last digit of the total (0 when
        /// the total is exactly 10). Example: 57 gives 0000000057; 5×2=10→1, 7×1=7; total 8; digit
        /// 2; result 0000000572.
        /// </summary>
        private string ORBAMSA(string clave)
        {
            string CLAVE_CLIENTE_ACTUAL = clave;
            if (CLAVE_CLIENTE_ACTUAL.Length > 10)
            {
                // Keys longer than ten characters are returned as they are, without a check digit.
                return CLAVE_CLIENTE_ACTUAL;
            }
            CLAVE_CLIENTE_ACTUAL = CLAVE_CLIENTE_ACTUAL.PadLeft(10, '0');
            List<int> MULTIPLICADOR = new List<int> { 2, 1, 2, 1, 2, 1, 2, 1, 2, 1 };
            int SUMA = 0;
            int DIGITO_COTEJO_ACTUAL = 0;
            for (int i = 0; i < 10; i++)
            {
                string letra = CLAVE_CLIENTE_ACTUAL.Substring(i, 1);
                int multi = Convert.ToInt32(letra) * MULTIPLICADOR[i];

                int multi_suma = multi;
                if (multi > 9)
                {
                    multi_suma = Convert.ToInt32(multi.ToString().Substring(0, 1)) + Convert.ToInt32(multi.ToString().Substring(1, 1));
                }

                SUMA += multi_suma;
            }
            int sigue = 0;
            if (SUMA == 10)
            {
                DIGITO_COTEJO_ACTUAL = 0;
            }
            else
            {
                sigue = SUMA / 10;
                sigue = SUMA - (10 * sigue);
                DIGITO_COTEJO_ACTUAL = 10 - sigue;
            }

            var referencia = (clave + DIGITO_COTEJO_ACTUAL + "").PadLeft(10, '0');

            return referencia;
        }


        /// <summary>
        /// Returns three values: overdue total, not-yet-due total and credit limit, from today's
        /// balance analysis; a missing limit counts as 0.
        /// </summary>
        public decimal[] ObtenerSaldos(int empresa, int sucursal, int cliente)
        {
            decimal[] saldos = new decimal[3];
            decimal? total = 0;

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            IServiciosCliente serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            // The analysis date is today's date in dd/MM/yyyy form.
            IList<MovimientoAuxiliarDetalle> analisisSaldos =
                serviciosMovimientoCXC.ObtenerAnalisisSaldos(cliente, DateTime.Today.ToString("dd/MM/yyyy"), empresa, sucursal, 0);

            total = serviciosCliente.FindById(cliente).LimiteCredito;

            if (total == null)
            {
                total = 0;
            }

            saldos.SetValue(analisisSaldos.Sum(p => p.Vencido), 0); //total en vencido
            saldos.SetValue(analisisSaldos.Sum(p => p.PorVencer), 1);//total por vencer
            saldos.SetValue(Convert.ToDecimal(total), 2);//limite de credito

            return saldos;
        }

        /// <summary>
        /// Available credit: the stored limit scaled by 1000, minus overdue and not-yet-due
        /// balances, e.g. limit 5, overdue 1200 and due 800 give 5000 − 2000 = 3000; a missing
        /// limit gives a negative or zero amount.
        /// </summary>
        public decimal ObtenerSaldoDisponible(int empresa, int sucursal, int cliente)
        {
            decimal? saldo = 0;

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            IServiciosCliente serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            IList<MovimientoAuxiliarDetalle> analisisSaldos =
                serviciosMovimientoCXC.ObtenerAnalisisSaldos(cliente, DateTime.Today.ToString("dd/MM/yyyy"), empresa, sucursal, 0);

            saldo = serviciosCliente.FindById(cliente).LimiteCredito;

            if (saldo == null)
            {
                saldo = 0;
            }
            else
            {
                saldo = Convert.ToDecimal(saldo) * 1000;
            }

            saldo = saldo - (analisisSaldos.Sum(p => p.Vencido) + analisisSaldos.Sum(p => p.PorVencer));


            return saldo.Value;
        }

        /// <summary>
        /// Returns the pending detail of one invoice, identified by series and folio; more than one
        /// match throws and none returns null.
        /// </summary>
        public MovimientoAuxiliarDetalle ObtenerInfoAdeudoFactura(Cliente entity, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

            IList<MovimientoAuxiliarDetalle> analisisSaldos = new List<MovimientoAuxiliarDetalle>();

            analisisSaldos =
                serviciosMovimientoCXC.ObtenerAnalisisSaldos(entity.Id, DateTime.Now.ToShortDateString(), entity.Empresa.Id, entity.Sucursal.Id, 0, serie, folio);

            if (analisisSaldos.Count > 1)
            {
                throw new VelleLioException("Ha ocurrido un error al obtener el adeudo.", 0, "");
            }

            if (analisisSaldos.Count == 1)
            {
                return analisisSaldos[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Regresa el limite de credito del cliente
        /// </summary>
        /// <param name="idCliente"></param>
        /// <returns></returns>
        public decimal ObtenerLimiteCredito(int idCliente)
        {
            // Returns the credit limit, NULL read as 0, inside the session transaction.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            return (decimal)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(limiteCredito,0) from tblclientes with(nolock) where id = " + idCliente);
        }

        /// <summary>
        /// Runs the transfer script from the application directory in the session transaction:
        /// ID_CLIENTE_TRANSFERIR receives idClienteOrigen and ID_CLIENTE_ORIGEN receives idCliente,
        /// and the script must keep that pairing.
        /// </summary>
        public void TransferirMovimientos(int idCliente, int idClienteOrigen)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string query = serviciosBaseDatos.LeerArchivo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransferenciaMovimientosCliente.sql"));

            query = query.Replace("ID_CLIENTE_TRANSFERIR", idClienteOrigen.ToString()).Replace("ID_CLIENTE_ORIGEN", idCliente.ToString());

            serviciosBaseDatos.ExecuteNonQuery(query, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        /// <summary>
        /// Loads only the fields used for the customer as a receptor; the projection values come
        /// back in the same order as the proyecciones array.
        /// </summary>
        public Cliente ObtenerClienteComoReceptor(int idCliente)
        {
            string[] xpaths = { "Id" };

            string[] proyecciones = { "Rfc", "Nombre", "Direccion", "Clave", "Curp" };

            object[] parametros = { idCliente };

            Array array = _DAO.FindByExpressionsProjections(xpaths, parametros, proyecciones);

            Cliente cli = new Cliente()
            {
                Rfc = array.GetValue(0) != null ? array.GetValue(0).ToString() : "",
                Nombre = array.GetValue(1) != null ? array.GetValue(1).ToString() : "",
                Direccion = array.GetValue(2) != null ? (Direccion)array.GetValue(2) : null,
                Clave = array.GetValue(3) != null ? int.Parse(array.GetValue(3).ToString()) : 0,
                Curp = array.GetValue(4) != null ? array.GetValue(4).ToString() : ""
            };

            return cli;
        }

        /// <summary>
        /// RFC lookup across all companies and branches; the first match is returned, or null.
        /// </summary>
        public Cliente ObtenerClientePorRFC(string RFC)
        {
            Cliente cliente = null;

            IList<Cliente> clientes = _DAO.FindAllByProperties(new string[] { "Rfc" }, new object[] { RFC });
            if (clientes != null)
            {
                if (clientes.Count > 0)
                    cliente = clientes[0];
            }
            return cliente;
        }

        public Cliente ObtenerClientePorRFCEmpresaSucursal(string RFC, int idEmpresa, int idSucursal)
        {
            // Delegates to the DAO for an RFC match within one company and branch.
            return this._DAO.ObtenerClientePorRFCEmpresaSucursal(RFC, idEmpresa, idSucursal);
        }

        /// <summary>
        /// Next key text as produced by the inherited BuscarClaveSiguiente on the Clave field.
        /// </summary>
        public string ObtenerClaveSiguiente(string[] entidades)
        {
            string retorno = "";
            retorno = BuscarClaveSiguiente(entidades, "Clave");
            return retorno;
        }


        /// <summary>
        /// Checks for other customers in the same company and branch with the same RFC or name and
        /// returns "found|key name.?key name.|nameRepeated|rfcRepeated"; with no RFC only the name
        /// is checked.
        /// </summary>
        public string BuscarRFCClientePorEmpresaSucursal(string RFCCliente, int idEmpresa, int idSucursal, string nombreCliente, int idCliente)
        {
            string mensaje = "";
            string consulta = "";

            if (RFCCliente != "")
            {
                consulta = string.Format(
                    "select c.Empresa.Id, c.Sucursal.Id, c.Id, c.Rfc, c.Nombre, c.Clave, c.InformacionGenerica.Baja from Cliente c where (c.Rfc='{0}' or c.Nombre='{3}') and (c.Empresa.Id={1} and c.Sucursal.Id ={2}) and (c.Id!={4})"
                    , (RFCCliente ?? "").Replace("'", "''"), idEmpresa, idSucursal, (nombreCliente ?? "").Replace("'", "''"), idCliente);

                // Rows hold company id, branch id, id, RFC, name, key and Baja date; quotes in RFC
                // and name are doubled before entering the query.
                IList resultados = _DAO.FindObjectsByQuery(consulta, 1);

                // No duplicate at all gives "false|0|false|false".
                if (resultados.Count == 0)
                {
                    mensaje = mensaje + "false|0|false|false";
                }
                else
                {
                    string clienteConNombreRepetido = "";
                    int sucClienNomVari = 0;
                    string clienteConRFCRepetido = "";
                    int sucClienRFCVari = 0;
                    bool determinarOperacionBaja = false;
                    for (int i = 0; i < resultados.Count; i++)
                    {
                        // The scan stops at the first row with a Baja date; flags already set by
                        // earlier rows remain.
                        determinarOperacionBaja = ((Object[])resultados[i])[6] == null ? false : true;

                        if (determinarOperacionBaja)
                        {
                            break;
                        }

                        // Name and RFC are compared case-insensitively, and the index of the last
                        // matching row is kept for each.
                        if (((Object[])resultados[i])[4].ToString().ToUpper() == nombreCliente.ToUpper() && !determinarOperacionBaja)
                        {
                            clienteConNombreRepetido = "true";
                            sucClienNomVari = i;
                        }

                        if (((Object[])resultados[i])[3].ToString().ToUpper() == RFCCliente.ToUpper() && !determinarOperacionBaja)
                        {
                            clienteConRFCRepetido = "true";
                            sucClienRFCVari = i;
                        }
                    }

                    if (resultados.Count > 0 && !determinarOperacionBaja)
                    {
                        // The message shows key and name of the name match and of the RFC match,
                        // adding a period unless the name already ends with one; an index left at
                        // 0 points to the first row. Example: one row with key 15, name ACME, and
                        // a different RFC gives "true|15 ACME.?15 ACME.|true|false".
                        mensaje = "true|" + ((Object[])resultados[sucClienNomVari])[5] + " " + (((Object[])resultados[sucClienNomVari])[4].ToString().EndsWith(".") ? ((Object[])resultados[sucClienNomVari])[4] : ((Object[])resultados[sucClienNomVari])[4] + ".") + "?" + ((Object[])resultados[sucClienRFCVari])[5] + " " + (((Object[])resultados[sucClienRFCVari])[4].ToString().EndsWith(".") ? ((Object[])resultados[sucClienRFCVari])[4] : ((Object[])resultados[sucClienRFCVari])[4] + ".");
                    }
                    else
                    {
                        mensaje = "false|0";
                    }

                    if (resultados.Count == 1)
                    {
                        if (determinarOperacionBaja)
                        {
                            mensaje = "false|0";
                        }

                    }

                    if (clienteConNombreRepetido == "true")
                    {
                        mensaje = mensaje + "|true";
                    }
                    else
                    {
                        mensaje = mensaje + "|false";
                    }

                    if (clienteConRFCRepetido == "true")
                    {
                        mensaje = mensaje + "|true";
                    }
                    else
                    {
                        mensaje = mensaje + "|false";
                    }

                }
            }
            else//-----------Si un cliente no tiene RFC entonces se deve validar que el cliente sea diferente---
            {
                // Without an RFC, any other customer with the same name in the company and branch
                // counts as a duplicate.
                consulta = string.Format(
                "select c.Empresa.Id, c.Sucursal.Id, c.Id, c.Rfc, c.Nombre, c.Clave from Cliente c where c.Nombre='{2}' and (c.Empresa.Id={0} and c.Sucursal.Id ={1}) and (c.Id!={3})"
                , idEmpresa, idSucursal, (nombreCliente ?? "").Replace("'", "''"), idCliente);

                IList resultados = _DAO.FindObjectsByQuery(consulta, 1);

                if (resultados.Count == 0)
                {
                    mensaje = mensaje + "false|0|false|false";
                }
                else
                {
                    if (resultados.Count > 0)
                    {
                        // The message carries the first match's key and name, the name flag and a
                        // fixed false RFC flag, e.g. "true|15 ACME|true|false".
                        mensaje = mensaje + "true|" + ((Object[])resultados[0])[5] + " " + ((Object[])resultados[0])[4];
                    }
                    else
                    {
                        mensaje = mensaje + "false|0";
                    }

                    if (((Object[])resultados[0])[4].ToString().ToUpper() == nombreCliente.ToUpper())
                    {
                        mensaje = mensaje + "|true";
                    }
                    else
                    {
                        mensaje = mensaje + "|false";
                    }

                    mensaje = mensaje + "|false";
                    
                }


            }

            return mensaje;
        }

        public RelacionAnaliticaCliente ObtenerRelacionAnaliticaPorMes(int idCliente, int mes, int anio)
        {
            RelacionAnaliticaCliente entity = new RelacionAnaliticaCliente();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC serviciosMovCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

            return entity;
        }

        public string ObtenerNombreFormaPagoCliente(int idCliente)
        {
            // Returns the payment condition name, or null when not found.
            return (String)this._DAO.FindObjectByQuery("select FormaPago.Nombre from Cliente where Id = " + idCliente, new string[0], new object[0]);
        }

        public int ObtenerIdListaPrecioCliente(int idCliente)
        {
            // A missing customer or price list gives 0.
            var result = (int?)this._DAO.FindObjectByQuery("select c.ListaDePrecio.Id from Cliente c where c.Id = " + idCliente, new string[0], new object[0]);

            return result == null ? 0 : result.Value;
        }

        public string ObtenerNombreAddendaCliente(int idCliente)
        {
            // A missing customer or NULL addenda gives "".
            string result = (string)this._DAO.FindObjectByQuery("select Addenda from Cliente where Id = " + idCliente, new string[0], new object[0]);

            return result == null ? "" : result;
        }

        public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where)
        {
            // Generic search through the second DAO, run in the session transaction with the
            // session user id.
            return this._DAO_SQL.BusquedaGenericaSQL(textoBusqueda, campos, limite, where, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), Convert.ToInt32(sm.idUsuario));
        }

        private bool EsCALNORIA()
        {
            // True only when the session database id equals one of two fixed values; SaveSL and
            // UpdateSL then recompute ReferenciaBancaria.
            return sm.idBaseDatos == "637762251137637554" || sm.idBaseDatos == "637762251137637555";
        }

        #endregion
    }
}
