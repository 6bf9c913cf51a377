/*
 * Manages branch (Sucursal) records: it builds an entity from form values, saves or updates it
 * through the branch DAO, and on a new branch links the creating user and creates its database
 * folders. When a branch's deactivation date (Baja) changes, the change cascades to its articles,
 * suppliers, clients and users. Several scattered columns are read with raw SQL through a database
 * service that is looked up in the Spring context on each call. It also converts UTC to branch
 * local time from postal-code daylight-saving rules, and checks session and branch license limits.
 * ObtenerSucursal stores the previous Baja in fechaBajaAnterior, and GuardarSucursal's cascade
 * reads it, so both must run on the same instance and in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Linq;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System.Security.Principal;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Branch service keyed by int id; the DAO is handed to the ServiciosBarraBotones base and also
    /// kept here for branch-specific queries.
    /// </summary>
    public class ServiciosSucursal : ServiciosBarraBotones<Sucursal, int>, IServiciosSucursal
    {
        /// <summary>
        /// Same DAO instance the base class received; every persistence call in this class goes
        /// through it.
        /// </summary>
        private ISucursalDAO _DAO;
        /// <summary>
        /// Baja the branch had before ObtenerSucursal replaced its InformacionGenerica; null means
        /// it was active. ValidaBajaSucursal compares it with the new Baja to detect deactivation
        /// or reactivation.
        /// </summary>
        private DateTime? fechaBajaAnterior = null;
        public DateTime? FechaBajaAnterior
        {
            get { return fechaBajaAnterior; }
            set { fechaBajaAnterior = value; }
        }
        /// <summary>
        /// Address DAO, used only by ObtenerSucursalDireccion.
        /// </summary>
        private IDireccionDAO _DAODIRECCION;
        /// <summary>
        /// Per-instance session source for the connection string (cadenaConexion), current database
        /// name, user id and company id read throughout the class.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosSucursal(ISucursalDAO dao, IDireccionDAO daoDireccion)
            : base(dao)
        {
            _DAO = dao;
            _DAODIRECCION = daoDireccion;
        }

        /// <summary>
        /// Returns a Sucursal carrying only InformacionGenerica: the first element of the service's
        /// answer is the Baja date text. An empty or null value leaves Baja unset, so the caller
        /// can read Baja == null as active. DateTime.Parse uses the current culture.
        /// </summary>
        public Sucursal ObtenerSucursalSQL(int idSucursal, string conn)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            Sucursal objSucursal = new Sucursal();
            string[] respuesta = _sbd.ObtenerSucursalSQL(idSucursal, conn);
            if (!string.IsNullOrEmpty(respuesta[0]))
            {
                objSucursal.InformacionGenerica = new InformacionGenerica() { Baja = DateTime.Parse(respuesta[0]) };
                return objSucursal;
            }
            else
            {
                objSucursal.InformacionGenerica = new InformacionGenerica();
                return objSucursal;
            }
        }

        /// <summary>
        /// The projection array comes back in the order of projectSucursal (Clave, Nombre,
        /// Direccion, EsEmpDom), so GetValue indexes must follow that order. Null values become 0,
        /// "", null and false. Id is not filled in.
        /// </summary>
        public Sucursal ObtenerSucursalTraspaso(int idSucursal)
        {
            string[] paramSucursal = { "Id" };
            string[] projectSucursal = { "Clave", "Nombre", "Direccion", "EsEmpDom" };
            object[] parametrosSucursal = { idSucursal };

            Array propSucursal = _DAO.FindByExpressionsProjections(paramSucursal, parametrosSucursal, projectSucursal);
            Sucursal objSucursal = new Sucursal()
            {
                Clave = propSucursal.GetValue(0) != null ? int.Parse(propSucursal.GetValue(0).ToString()) : 0,
                Nombre = propSucursal.GetValue(1) != null ? propSucursal.GetValue(1).ToString() : "",
                Direccion = propSucursal.GetValue(2) != null ? (Direccion)propSucursal.GetValue(2) : null,
                EsEmpDom = propSucursal.GetValue(3) != null ? (bool)propSucursal.GetValue(3) : false
            };

            return objSucursal;
        }

        /// <summary>
        /// Reads the catalog relation pair and the vehicle relation pair inside the current
        /// NHibernate transaction. isnull turns NULL columns into 0, so the (int) casts below never
        /// see DBNull. Returns an empty Sucursal when the query yields no table or no row.
        /// </summary>
        public Sucursal ObtenerSucursalCatalogos(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            Sucursal objSucursal= new Sucursal();
            DataTable dt = _sbd.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idRelacionEmpresa,0) ,isnull(idRelacionSucursal,0),isnull(idEmpresaVehiculo,0), isnull(idSucursalVehiculo,0) from tblSucursales with(nolock) where id = " +id);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    // Each pair is set only when both ids are positive. For example, row values 5
                    // and 0 leave both CodigoCatalogoEmpresa and CodigoCatalogoSucursal null.
                    if (((int)row[0])>0 && ((int)row[1])>0)
                    {
                        objSucursal.CodigoCatalogoEmpresa = new EmpresaDTO() { Id = (int)row[0] };
                        objSucursal.CodigoCatalogoSucursal = new SucursalDTO() { Id = (int)row[1] };
                    }

                    if (((int)row[2]) > 0 && ((int)row[3]) > 0)
                    {
                        objSucursal.EmpresaVehiculo = new EmpresaDTO() { Id = Convert.ToInt32(row[2]) };
                        objSucursal.SucursalVehiculo = new SucursalDTO() { Id = Convert.ToInt32(row[3]) };
                    }
                }
            }

                return objSucursal;
        }

        /// <summary>
        /// Variant that uses the session connection string instead of the transaction and does not
        /// wrap the columns in isnull. A NULL idRelacionEmpresa renders as an empty string, which
        /// is the signal that there is no relation.
        /// </summary>
        public Sucursal ObtenerSucursalCatalogosSQL(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            Sucursal objSucursal = new Sucursal();
            string consulta = string.Format("select idRelacionEmpresa,idRelacionSucursal from tblSucursales with(nolock) where id ={0}", id);
            DataTable dt = _sbd.ObtenerDataTable(sm.cadenaConexion, consulta);
            if (dt.Rows.Count>0)
            {
                DataRow row = dt.Rows[0];
                // Only the company column is tested; idRelacionSucursal is converted as it stands
                // once the company side has a value.
                if (!string.IsNullOrEmpty(row[0].ToString()))
                {
                    objSucursal.CodigoCatalogoEmpresa = new EmpresaDTO() { Id = Convert.ToInt32(row[0]) };
                    objSucursal.CodigoCatalogoSucursal = new SucursalDTO() { Id = Convert.ToInt32(row[1]) };
                }
            }
            return objSucursal;
        }

        /// <summary>
        /// Promotion price-list id of the branch, read in the current transaction; a NULL column
        /// yields 0.
        /// </summary>
        public int ObtenerIdListaDePrecioPromocion(int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            return (int)_sbd.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                "select isnull(idListaDePrecioPromocion,0) from tblSucursales with(nolock) where id = " + idSucursal);
        }

        /// <summary>
        /// Regular price-list id of the branch, with the same isnull-to-0 rule as the promotion
        /// list.
        /// </summary>
        public int ObtenerIdListaDePrecio(int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            return (int)_sbd.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                "select isnull(idListaDePrecio,0) from tblSucursales with(nolock) where id = " + idSucursal);
        }
        /// <summary>
        /// Id 0 means a new branch: it is inserted, linked to the user in
        /// InformacionGenerica.CodigoPersona, and gets its database folders. Any other id is
        /// updated in place. Both paths end with the Baja cascade.
        /// </summary>
        public void GuardarSucursal(Sucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            if (entity.Id != 0)
            {
                this.Update(entity);
            }
            else
            {
                this.Save(entity);
                // Must follow Save, because it looks the branch up by the Id that Save assigned.
                // It also needs CodigoPersona, which ObtenerSucursal fills.
                this.AsignarUsuarioSucursal(entity);

                // Folder creation receives the current transaction so it joins the same unit of
                // work as the insert.
                SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                _sbd.CrearBaseDatosCarpetas(
                   sm.cadenaConexion.ToString(),
                    _sbd.ObtenerBaseDatosEntidad(sm.currentDataBase.ToString()),
                   entity.Empresa.Id, entity.Id, false, tran);
            }

            // Relies on fechaBajaAnterior having been set by ObtenerSucursal on this same
            // instance. A fresh instance has null, so only new deactivations would cascade.
            ValidaBajaSucursal(entity);
        }

        /// <summary>
        /// Maps flat form values onto a Sucursal. It loads the stored branch by sucursal_id, or
        /// starts a new one, and overwrites its fields. Nullable ids are read through
        /// Convert.ToInt32, so null and 0 behave alike and mean "none".
        /// </summary>
        public Sucursal ObtenerSucursal(
            int empresa_id,
            int clave, 
            string nombre,
            int direccion_id,
            int? pais_id,
            string pais_nombre,
            string codigo_postal, 
            string calle, 
            string colonia,
            string ciudad,
            string municipio, 
            int? estado_id,
            string estado_nombre,
            string referencia,
            string telefonos, 
            string internet,
            int? total_reporte_id,
            int? empresa_catalogos_id, 
            int? sucursal_catalogos_id, 
            decimal? lista_precios, 
            int? impuesto_pagar_iva_id, 
            int? impuesto_acreeditable_iva_id,
            int? impuesto_acreeditable_isr_id,
            string  comentarios, 
            string fecha_alta, 
            string fecha_baja,
            string fecha_cambio,
            int sucursal_id,
            int idUsuario,
            string numeroInterior,
            string numeroExterior, 
            Boolean esEmpDom, 
            Array contactos,
            bool esEmpContacto,
            int? importeVentaCompra,
            string subCuenta_IXP,
            bool incluyen_Impuestos_Trasladados)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _su = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosContacto _sc = (IServiciosContacto)ctx.GetObject("ServiciosContacto");

            Sucursal entity = _DAO.FindById(sucursal_id);
            if (entity == null)
            {
                entity = new Sucursal();
            }
            // Captured before InformacionGenerica is replaced further down, so it holds the stored
            // Baja rather than the submitted one.
            fechaBajaAnterior = entity.InformacionGenerica.Baja;
            entity.Id = sucursal_id;
            entity.Clave = clave;
            entity.Empresa = new EmpresaDTO();
            entity.Empresa.Id = empresa_id;
            entity.Nombre = nombre;
            // A null or zero catalog company id clears the reference; the catalog branch id below
            // follows the same rule.
            if (Convert.ToInt32(empresa_catalogos_id) != 0)
            {
                entity.CodigoCatalogoEmpresa = new EmpresaDTO();
                entity.CodigoCatalogoEmpresa.Id = Convert.ToInt32(empresa_catalogos_id);
            }
            else
            {
                entity.CodigoCatalogoEmpresa = null;
            }
            if (Convert.ToInt32(sucursal_catalogos_id) != 0)
            {
                entity.CodigoCatalogoSucursal = new SucursalDTO();
                entity.CodigoCatalogoSucursal.Id = Convert.ToInt32(sucursal_catalogos_id);
            }
            else
            {
                entity.CodigoCatalogoSucursal = null;
            }

            // TotalReporte is always replaced with a new object; a null total_reporte_id becomes
            // id 0.
            entity.TotalReporte = new TotalReporte();
            entity.TotalReporte.Id = Convert.ToInt32(total_reporte_id);
            entity.EsEmpDom = esEmpDom;
            // A branch flagged EsEmpDom has no address of its own, so any stored Direccion is
            // dropped and the address arguments are ignored.
            if (esEmpDom)
            {
                entity.Direccion = null;
            }
            else
            {
                if (entity.Direccion == null)
                {
                    entity.Direccion = new Direccion();
                }
                // flag turns true when at least one address field carries data. Only then are the
                // address fields copied.
                Boolean flag = false;

                if (Convert.ToInt32(pais_id) != 0)
                { flag = true; }
                if (!String.IsNullOrEmpty(pais_nombre))
                { flag = true; }
                // An empty postal code is skipped. A code of all zeros converts to 0 and also does
                // not count; a non-numeric code makes Convert.ToInt32 throw FormatException.
                if (codigo_postal != "")
                    if (Convert.ToInt32(codigo_postal) != 0)
                    { flag = true; }
                if (!String.IsNullOrEmpty(calle))
                { flag = true; }
                if (!String.IsNullOrEmpty(colonia))
                { flag = true; }
                if (!String.IsNullOrEmpty(ciudad))
                { flag = true; }
                if (!String.IsNullOrEmpty(municipio))
                { flag = true; }
                if (Convert.ToInt32(estado_id) != 0)
                { flag = true; }
                if (!String.IsNullOrEmpty(referencia))
                { flag = true; }
                if (!String.IsNullOrEmpty(telefonos))
                { flag = true; }
                if (!String.IsNullOrEmpty(internet))
                { flag = true; }
                if (!String.IsNullOrEmpty(numeroExterior))
                { flag = true; }
                if (!String.IsNullOrEmpty(numeroInterior))
                { flag = true; }

                if (flag)
                {
                    // Id 0 marks the address as new; any other value keeps pointing at the
                    // existing address row.
                    entity.Direccion.Id = direccion_id == 0 ? 0 : direccion_id;
                    if (Convert.ToInt32(pais_id) == 0)
                    {
                       // Without a country id the country name is discarded as well, even if
                       // pais_nombre had text. The state id and name below follow the same rule.
                       entity.Direccion.Pais =  null;
                       entity.Direccion.PaisNombre = null;
                    }
                    else
                    { 
                        entity.Direccion.Pais = Convert.ToInt32(pais_id);
                        entity.Direccion.PaisNombre = pais_nombre;
                    }
                    // The postal code is stored as text as received, including "" or zeros when
                    // other fields triggered the copy.
                    entity.Direccion.CodigoPostal = codigo_postal;
                    entity.Direccion.Calle = calle;
                    entity.Direccion.Colonia = colonia;
                    entity.Direccion.Ciudad = ciudad;
                    entity.Direccion.Municipio = municipio;
                    if (Convert.ToInt32(estado_id) == 0)
                    {
                        entity.Direccion.Estado = null;
                        entity.Direccion.EstadoNombre = null;
                    }
                    else
                    {
                        entity.Direccion.Estado = Convert.ToInt32(estado_id);
                        entity.Direccion.EstadoNombre = estado_nombre;
                    }
                    entity.Direccion.EntreCalle = referencia;
                    entity.Direccion.Telefono = telefonos;
                    entity.Direccion.Internet = internet;
                    entity.Direccion.NumeroInterior = numeroInterior;
                    entity.Direccion.NumeroExterior = numeroExterior;
                }
                else
                {
                    // With no address data and no address id, the address is removed. With an
                    // existing id, the Direccion stays as loaded, or as the empty object created
                    // above.
                    if (direccion_id == 0)
                        entity.Direccion = null;
                }
            }
            // InformacionGenerica is rebuilt from scratch, so stored comments and dates survive
            // only if the form sends them again.
            entity.InformacionGenerica = new InformacionGenerica();
            if (!String.IsNullOrEmpty(comentarios))
                entity.InformacionGenerica.Comentario = comentarios;
            // A missing fecha_alta defaults to today. Convert.ToDateTime parses with the current
            // culture.
            entity.InformacionGenerica.Alta = string.IsNullOrEmpty(fecha_alta) ? DateTime.Today : Convert.ToDateTime(fecha_alta);
            if (!String.IsNullOrEmpty(fecha_baja))
                entity.InformacionGenerica.Baja = Convert.ToDateTime(fecha_baja);
            else
                entity.InformacionGenerica.Baja = null;
            // Existing branches always get today as Cambio. New branches take fecha_cambio when
            // given, otherwise null.
            if (sucursal_id != 0)
            {
                entity.InformacionGenerica.Cambio = DateTime.Today;
            }
            else
            {
                if (!String.IsNullOrEmpty(fecha_cambio))
                {
                    entity.InformacionGenerica.Cambio = Convert.ToDateTime(fecha_cambio);
                }
                else
                {
                    entity.InformacionGenerica.Cambio = null;
                }
            }

            // The user becomes CodigoPersona; AsignarUsuarioSucursal and the cascade's
            // CambiarStatus methods read it later.
            UsuarioDTO codigoPersona = _su.FindDTOById(idUsuario);
            entity.InformacionGenerica.CodigoPersona = codigoPersona;

            if (entity.Contactos == null)
            {
                entity.Contactos = new List<Contacto>();
            }

            // The contact service fills or updates entity.Contactos from the submitted array. The
            // list is created first so it is never null here.
            _sc.ObtenerContactosPorArray(contactos, entity.Contactos);

            entity.EsEmpContacto = esEmpContacto;

            return entity;
        }

        /// <summary>
        /// Adds the branch to the user's Sucursales and updates the user only when the list does
        /// not already contain it. That test depends on how SucursalDTO compares equal.
        /// </summary>
        public void AsignarUsuarioSucursal(Sucursal objSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _SU = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            Usuario user = _SU.FindById(objSucursal.InformacionGenerica.CodigoPersona.Id);
            SucursalDTO usuSuc = _DAO.ObtenerSucursalDTOById(objSucursal.Id);
            if (!user.Sucursales.Contains(usuSuc))
            {
                user.Sucursales.Add(usuSuc);
                _SU.Update(user);
            }
        }

        /// <summary>
        /// Finds the branch id for a company and clave inside the current transaction. It returns 0
        /// when no row matches; when several rows match, the last one read wins.
        /// </summary>
        public int ObtenerIdSucursalPorClave(int idEmpresa,int clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dtSucursal;
            int idSucursal = 0;
            string query = string.Empty;
            query = string.Format("select id from tblSucursales where idEmpresa ={0} and clave = {1} ",idEmpresa,clave);
            dtSucursal = _sbd.ObtenerDataTable(tran, query);
            for (int i = 0; i < dtSucursal.Rows.Count; i++)
            {
                idSucursal = int.Parse(dtSucursal.Rows[i][0].ToString());
            }
            return idSucursal;
        }

        /// <summary>
        /// Emitter data for CFD documents. Its projection order (EsEmpDom, Nombre, Direccion)
        /// differs from ObtenerSucursalTraspaso, so the indexes differ too. EsEmpDom is parsed from
        /// its text form ("True"/"False"). Id is not set.
        /// </summary>
        public SucursalDTO ObtenerSucursalComoEmisorCFD(int idSucursal)
        {
            string clave = "Id";
            string[] paramSucursal = { clave };
            string[] projectSucursal = { "EsEmpDom", "Nombre", "Direccion" };
            object[] parametrosSucursal = { idSucursal };
            Array projectionProperties = _DAO.FindByExpressionsProjections(paramSucursal, parametrosSucursal, projectSucursal);
            Array propSucursal = projectionProperties;
            SucursalDTO objSucursal = new SucursalDTO()
            {
                EsEmpDom = propSucursal.GetValue(0) != null ? Boolean.Parse(propSucursal.GetValue(0).ToString()) : false,
                Nombre = propSucursal.GetValue(1) != null ? propSucursal.GetValue(1).ToString() : "",
                Direccion = propSucursal.GetValue(2) != null ? (Direccion)propSucursal.GetValue(2) : null
            };

            return objSucursal;
        }

        /// <summary>
        /// Delegates to the DAO and casts its result to SucursalDTO.
        /// </summary>
        public SucursalDTO ObtenerSucursalDTOById(int id)
        {
            return (SucursalDTO)_DAO.ObtenerSucursalDTOById(id);
        }


        /// <summary>
        /// Reads the branch clave through the session connection string rather than the current
        /// transaction.
        /// </summary>
        public int ObtenerClaveSucursal(int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            string query = string.Format("select clave from tblSucursales with(nolock) where id={0}", idSucursal);

            int idclave = Convert.ToInt32(_sbd.ExecuteScalar(sm.cadenaConexion, query));
            return idclave;
        }
        /// <summary>
        /// Returns the current UTC time shifted by the branch's summer or winter hour offset. The
        /// offsets come from the postal-code catalog, using the branch address or, for EsEmpDom
        /// branches, the company address. Returns null when no postal code is found or the catalog
        /// has no row for it.
        /// </summary>
        public DateTime? ObtenerHoraSegunCodigoPostal(int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string codigoPostal = "";
            // The esEmpDom flag decides which address supplies the postal code.
            Boolean esEmpDom = (bool)_sbd.ExecuteScalar(sm.cadenaConexion,
                "select esEmpDom from tblSucursales where id = " + idSucursal);
            if (!esEmpDom)
            {
                codigoPostal=
                    _sbd.ExecuteScalar(sm.cadenaConexion,
                    "select isnull(dir.geneCP,'') from tblDirecciones dir inner join tblSucursales suc on suc.idDireccion = dir.id and suc.id = " 
                    + idSucursal).ToString();
                // A blank or whitespace-only postal code means the zone is unknown, so no time is
                // returned.
                if (string.IsNullOrEmpty(codigoPostal.Trim()))
                {
                    return null;
                }
            }
            else
            {
                codigoPostal =
                    _sbd.ExecuteScalar(sm.cadenaConexion,
                    "select isnull(dir.geneCP,'') from tblSucursales suc " +
                    "inner join tblEmpresas emp on emp.id = suc.idEmpresa " +
                    "inner join tblDirecciones dir on dir.id = emp.idDireccion where suc.id = " 
                    + idSucursal).ToString();
                if (string.IsNullOrEmpty(codigoPostal.Trim()))
                {
                    return null;
                }
            }
            // Single quotes in the postal code are doubled so the value stays inside the SQL
            // string literal.
            string query = @"
                        select 
                        isnull(mesIniciaHorarioVerano,''),
                        isnull(diaIniciaHorarioVerano,''),
                        isnull(diferenciaHorariaVerano,0),
                        isnull(mesIniciaHorarioInvierno,''),
                        isnull(diaIniciaHorarioInvierno,''),
                        isnull(diferenciaHorariaInvierno,0)
                      from tblc_CodigoPostal where clave = '"+codigoPostal.Trim().Replace("'", "''")+"'";
            DataTable dtHorarios = _sbd.ObtenerDataTable(sm.cadenaConexion, query);

            if (dtHorarios.Rows.Count == 0)
            {
                 return null;
            }
            // Offsets are added to UTC; for example, a summer offset of -6 yields UTC minus six
            // hours.
            DateTime? fechaHora = DateTime.UtcNow;
            IList<DateTime> lstDomingosRangoFecha = new List<DateTime>();
            string mesloc = dtHorarios.Rows[0][0].ToString();
            string dialoc = dtHorarios.Rows[0][1].ToString();
            int diferenciaHorariaVerano = (int)dtHorarios.Rows[0][2];
            string mesloc2 = dtHorarios.Rows[0][3].ToString();
            string  dialoc2 = dtHorarios.Rows[0][4].ToString();
            int diferenciaHorariaInvierno = (int)dtHorarios.Rows[0][5];
            // An empty start month means the zone has no daylight saving, so the summer offset is
            // applied all year.
            if(string.IsNullOrEmpty(mesloc))
            {
                return fechaHora.Value.AddHours(diferenciaHorariaVerano);
            }
            else
            {
                // Month names are parsed as full names in es-MX culture ("MMMM"), for example
                // "abril" gives 4. An unrecognized name throws FormatException.
                int isMesloc = DateTime.ParseExact(mesloc, "MMMM", new System.Globalization.CultureInfo("es-MX")).Month;
                int isMesloc2 = DateTime.ParseExact(mesloc2, "MMMM", new System.Globalization.CultureInfo("es-MX")).Month;
                DateTime dtRangoFechaInicial = DateTime.Today;
                DateTime dtRangoFechaFinal = DateTime.Today;
                // Collects every Sunday of the start month in the current year; iDias is the month
                // length minus one, so the loop runs over each day.
                DateTime dtFechaInicial = new DateTime(DateTime.Today.Year, isMesloc, 1);
                DateTime dtFechaFinal = new DateTime(DateTime.Today.Year, isMesloc, DateTime.DaysInMonth(DateTime.Today.Year, isMesloc));
                TimeSpan ts = dtFechaFinal - dtFechaInicial;
                int iDias = ts.Days;
                for (int i = 0; i <= iDias; i++)
                {
                    DateTime fecha = dtFechaInicial.AddDays(i);

                    if (fecha.DayOfWeek == DayOfWeek.Sunday)
                    {
                        lstDomingosRangoFecha.Add(fecha);
                    }
                }
                // The rule text picks the 1st, 2nd, 3rd or last Sunday collected. For a month with
                // Sundays on days 3, 10, 17, 24 and 31, "Último domingo" picks day 31. Any other
                // text leaves the start at today.
                switch (dialoc)
                {
                    case "Primer domingo":
                        dtRangoFechaInicial = lstDomingosRangoFecha[0];
                        break;
                    case "Segundo domingo":
                        dtRangoFechaInicial = lstDomingosRangoFecha[1];
                        break;
                    case "Tercer domingo":
                        dtRangoFechaInicial = lstDomingosRangoFecha[2];
                        break;
                    case "Último domingo":
                        dtRangoFechaInicial = lstDomingosRangoFecha[lstDomingosRangoFecha.Count - 1];
                        break;
                    default:
                        break;
                }
                // The list is emptied so the same collection can hold the Sundays of the end
                // month.
                lstDomingosRangoFecha.Clear();

                dtFechaInicial = new DateTime(DateTime.Today.Year, isMesloc2, 1);
                dtFechaFinal = new DateTime(DateTime.Today.Year, isMesloc2, DateTime.DaysInMonth(DateTime.Today.Year, isMesloc2));
                ts = dtFechaFinal - dtFechaInicial;
                iDias = ts.Days;
                for (int i = 0; i <= iDias; i++)
                {
                    DateTime fecha = dtFechaInicial.AddDays(i);

                    if (fecha.DayOfWeek == DayOfWeek.Sunday)
                    {
                        lstDomingosRangoFecha.Add(fecha);
                    }
                }
                // Same selection for the end of summer time. An unmatched rule leaves the end at
                // today, which makes the summer test below fail.
                switch (dialoc2)
                {
                    case "Primer domingo":
                        dtRangoFechaFinal = lstDomingosRangoFecha[0];
                        break;
                    case "Segundo domingo":
                        dtRangoFechaFinal = lstDomingosRangoFecha[1];
                        break;
                    case "Tercer domingo":
                        dtRangoFechaFinal = lstDomingosRangoFecha[2];
                        break;
                    case "Último domingo":
                        dtRangoFechaFinal = lstDomingosRangoFecha[lstDomingosRangoFecha.Count - 1];
                        break;
                    default:
                        break;
                }

                //Version por codigo postal
                if (DateTime.Today >= dtRangoFechaInicial && DateTime.Today < dtRangoFechaFinal)
                {
                    // Summer applies when today's local date is on or after the start Sunday and
                    // before the end Sunday. A range whose end month comes earlier in the year
                    // than its start month never satisfies this test, so the winter offset is
                    // used.
                    return fechaHora.Value.AddHours(diferenciaHorariaVerano);
                }
                else
                {
                    return fechaHora.Value.AddHours(diferenciaHorariaInvierno);
                }
            }

        }

        /// <summary>
        /// The DAO's result is cast to List&lt;Sucursal&gt;, so it must be that concrete type or
        /// the cast throws.
        /// </summary>
        public List<Sucursal> ObtenerListaSucursalesPorIdEmpresa(int idEmpresa)
        {

            List<Sucursal> lista = (List<Sucursal>)_DAO.ObtenerListaSucursalesPorIdEmpresa(idEmpresa);
            return lista;
        }

        /// <summary>
        /// Propagates the branch's Baja to its articles, suppliers, clients and users. On
        /// deactivation (new Baja set, previous null), each dependent still active receives the
        /// branch's Baja. On reactivation (new Baja null, previous set), only dependents whose Baja
        /// equals the previous date are cleared, so items deactivated separately stay inactive. If
        /// the date merely changes between two values, no dependent is touched.
        /// </summary>
        private void ValidaBajaSucursal(Sucursal objSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloServicio _SAS = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosProveedor _SP = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            IServiciosCliente _SC = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosUsuario _SU = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // When the branch was active before and after, no dependent lists are loaded.
            if (objSucursal.InformacionGenerica.Baja != null || fechaBajaAnterior != null){
                List<ArticuloServicio> lstArticulos = _SAS.ObtenerArticulosPorIdSucursal(objSucursal.Id);
            

                foreach (ArticuloServicio objArticulo in lstArticulos)
                {
                    // Deactivation case: the branch just received a Baja and this article is still
                    // active.
                    if (objSucursal.InformacionGenerica.Baja != null && fechaBajaAnterior == null
                        && objArticulo.InformacionGenerica.Baja == null)
                    {
                        CambiarStatusArticulo(objSucursal, objArticulo, _SAS);
                    }
                    // Reactivation case: the article was deactivated on the same date as the
                    // branch, so it is restored with it.
                    if (objSucursal.InformacionGenerica.Baja == null && fechaBajaAnterior != null
                        && objArticulo.InformacionGenerica.Baja == fechaBajaAnterior)
                    {
                        CambiarStatusArticulo(objSucursal, objArticulo, _SAS);
                    }
                }

                // Suppliers of the branch follow the same two rules as the articles.
                List<Proveedor> lstProveedor = _SP.obtenerProveedorPorIdSucursal(objSucursal.Id);

                foreach (Proveedor objProveedor in lstProveedor)
                {
                    if (objSucursal.InformacionGenerica.Baja != null && fechaBajaAnterior == null
                        && objProveedor.InformacionGenerica.Baja == null)
                    {
                        CambiarStatusProveedor(objSucursal, objProveedor, _SP);
                    }
                    if (objSucursal.InformacionGenerica.Baja == null && fechaBajaAnterior != null
                            && objProveedor.InformacionGenerica.Baja == fechaBajaAnterior)
                    {
                        CambiarStatusProveedor(objSucursal, objProveedor, _SP);
                    }
                }

                // Clients of the branch follow the same two rules.
                List<Cliente> lstCliente = _SC.ObtenerClientesPorIdSucursal(objSucursal.Id);

                foreach (Cliente objCliente in lstCliente)
                {
                    if (objSucursal.InformacionGenerica.Baja != null && fechaBajaAnterior == null
                        && objCliente.InformacionGenerica.Baja == null)
                    {
                        CambiarStatusCliente(objSucursal, objCliente, _SC);
                    }
                    if (objSucursal.InformacionGenerica.Baja == null && fechaBajaAnterior != null
                        && objCliente.InformacionGenerica.Baja == fechaBajaAnterior)
                    {
                        CambiarStatusCliente(objSucursal, objCliente, _SC);
                    }
                }

                // Users of the branch follow the same two rules.
                List<Usuario> lstUsuario = _SU.obtenerUsuarioPorIdSucursal(objSucursal.Id);

                foreach (Usuario objUsuario in lstUsuario)
                {
                    if (objSucursal.InformacionGenerica.Baja != null && fechaBajaAnterior == null
                        && objUsuario.InformacionGenerica.Baja == null)
                    {
                        CambiarStatusUsuario(objSucursal, objUsuario, _SU);
                    }
                    if (objSucursal.InformacionGenerica.Baja == null && fechaBajaAnterior != null
                        && objUsuario.InformacionGenerica.Baja == fechaBajaAnterior)
                    {
                        CambiarStatusUsuario(objSucursal, objUsuario, _SU);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the branch's Cambio, Baja and CodigoPersona onto the article and saves it. A null
        /// Baja therefore reactivates the article. The three methods below do the same for the
        /// other dependent types.
        /// </summary>
        private void CambiarStatusArticulo(Sucursal objSucursal, ArticuloServicio objArticulo, IServiciosArticuloServicio SAS)
        {
            
            objArticulo.InformacionGenerica.Cambio = objSucursal.InformacionGenerica.Cambio;
            objArticulo.InformacionGenerica.Baja = objSucursal.InformacionGenerica.Baja;
            objArticulo.InformacionGenerica.CodigoPersona = objSucursal.InformacionGenerica.CodigoPersona;
            SAS.Save(objArticulo);
        }

        /// <summary>
        /// Same copy-and-save as for articles, applied to a supplier.
        /// </summary>
        private void CambiarStatusProveedor(Sucursal objSucursal, Proveedor objProveedor, IServiciosProveedor SP)
        {
            objProveedor.InformacionGenerica.Cambio = objSucursal.InformacionGenerica.Cambio;
            objProveedor.InformacionGenerica.Baja = objSucursal.InformacionGenerica.Baja;
            objProveedor.InformacionGenerica.CodigoPersona = objSucursal.InformacionGenerica.CodigoPersona;
            SP.Save(objProveedor);
        }

        /// <summary>
        /// Same copy-and-save as for articles, applied to a client.
        /// </summary>
        private void CambiarStatusCliente(Sucursal objSucursal, Cliente objCliente, IServiciosCliente SC)
        {
            objCliente.InformacionGenerica.Cambio = objSucursal.InformacionGenerica.Cambio;
            objCliente.InformacionGenerica.Baja = objSucursal.InformacionGenerica.Baja;
            objCliente.InformacionGenerica.CodigoPersona = objSucursal.InformacionGenerica.CodigoPersona;
            SC.Save(objCliente);
        }

        /// <summary>
        /// Same copy-and-save as for articles, applied to a user.
        /// </summary>
        private void CambiarStatusUsuario(Sucursal objSucursal, Usuario objUsuario, IServiciosUsuario SU)
        {
            objUsuario.InformacionGenerica.Cambio = objSucursal.InformacionGenerica.Cambio;
            objUsuario.InformacionGenerica.Baja = objSucursal.InformacionGenerica.Baja;
            objUsuario.InformacionGenerica.CodigoPersona = objSucursal.InformacionGenerica.CodigoPersona;
            SU.Save(objUsuario);
        }

        /// <summary>
        /// The returned array follows projecDatosF order: tax payable, creditable ISR, creditable
        /// IVA.
        /// </summary>
        public Array ObtenerDatosFacturacion(int idSucursal)
        {
            string[] paramDatosF = { "Id" };
            object[] parametrosDatosF = { idSucursal };
            string[] projecDatosF = { "FacturacionImpuestoPorPagar", "FacturacionImpuestoAcreeditableIsr", "FacturacionImpuestoAcreeditableIva" };
            Array propFact = _DAO.FindByExpressionsProjections(paramDatosF, parametrosDatosF, projecDatosF);
            return propFact;
        }

        /// <summary>
        /// Returns the branches assigned to the user found by these credentials, restricted to one
        /// company.
        /// </summary>
        public IList<SucursalDTO> ObtenerSucursalesPorEmpresaCredenciales(int idEmpresa, string usuarioSA)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _SU = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            Usuario objUsuario = _SU.ObtenerUsuarioCredenciales(usuarioSA);
            IList<SucursalDTO> lstSucursales = new List<SucursalDTO>();

            lstSucursales = objUsuario.Sucursales.Where(f => f.Empresa.Id.Equals(idEmpresa)).ToList();
            return lstSucursales;
        }

        /// <summary>
        /// Hides the base Save. ExisteEntidadPorClave signals a taken clave within the company by
        /// throwing ClaveExistenteException with a suggested clave. The entity is then saved under
        /// that clave; otherwise it is saved as given. Other exceptions propagate.
        /// </summary>
        public new Sucursal Save(Sucursal entity)
        {
            try
            {
                ExisteEntidadPorClave(new string[] { "Clave", "Empresa.Id" }, new object[] { entity.Clave , entity.Empresa.Id});
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException cee) {
                entity.Clave = int.Parse(cee.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Stamps Alta with today and CodigoPersona with the session user. When the clave is taken,
        /// it assigns the suggested clave, saves and links the user in the catch, then continues to
        /// the common save, link and folder creation below.
        /// </summary>
        public Sucursal SaveSL(Sucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _su = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosEstructuraNivel _sen = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");

            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = _su.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario));
            try
            {
                ExisteEntidadPorClave(new string[] { "Empresa.Id", "Clave" }, new object[] { entity.Empresa.Id, entity.Clave });
            }
            catch (ClaveExistenteException cee) {
                entity.Clave = int.Parse(cee.ClaveNueva);
                _DAO.Save(entity);
                this.AsignarUsuarioSucursal(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            Sucursal objSucursal = _DAO.Save(entity);
            this.AsignarUsuarioSucursal(entity);


            // Folder creation uses the current transaction of the session database.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            _sbd.CrearBaseDatosCarpetas(
               sm.cadenaConexion.ToString(),
               _sbd.ObtenerBaseDatosEntidad(sm.cadenaConexion),
               entity.Empresa.Id, entity.Id, false, tran);

            return entity;
        }


        public Sucursal Update(Sucursal entity)
        {
            return (Sucursal)_DAO.Update(entity);
        }

        /// <summary>
        /// Stamps Cambio with today and CodigoPersona with the session user before delegating the
        /// update to the DAO.
        /// </summary>
        public Sucursal UpdateSL(Sucursal entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _su = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = _su.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            
            Sucursal objSucursal = (Sucursal)_DAO.Update(entity);
            return objSucursal;
        }

        public Sucursal FindById(int id)
        {
            return (Sucursal)_DAO.FindById(id);
        }

        public IList<Sucursal> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Company comes from the session, so this overload only searches within the logged-in
        /// company.
        /// </summary>
        public Sucursal ObtenerSucursalPorClave(int claveSucursal)
        {
            int idEmpresa = int.Parse(sm.idEmpresa.ToString());
            return _DAO.FindByProperties(new string[] { "Clave", "Empresa.Id" }, new object[] { claveSucursal, idEmpresa });
        }

        public Sucursal ObtenerSucursalPorClave(int clave, int idEmpresa)
        {

            return _DAO.FindByProperties(new string[] { "Clave", "Empresa.Id" }, new object[] { clave, idEmpresa });
        }

        public Sucursal ObtenerSucursalPorClave(int claveSucursal, int idEmpresa, bool esPorEmpresaSucursal = true)
        {
            return _DAO.FindByProperties(new string[] { "Clave", "Empresa.Id" }, new object[] { claveSucursal, idEmpresa });
        }

        /// <summary>
        /// Removal is delegated to the DAO's MakeTransient.
        /// </summary>
        public void Delete(Sucursal entity)
        {
            _DAO.MakeTransient(entity);
        }

        public Direccion ObtenerSucursalDireccion(Sucursal entity)
        {
            return _DAODIRECCION.ObtenerDireccionSucursal(entity) as Direccion;
        }

        /// <summary>
        /// Returns null when the DAO finds nothing. Otherwise the array order is Id, Nombre,
        /// Empresa, EsEmpDom.
        /// </summary>
        public Sucursal ObtenerExpedidorPorEmpresa(int iEmpresa, int iSucursal)
        {
            Sucursal objSucursal = null;
            Array arrTemp = _DAO.ObtenerExpedidorPorEmpresa(iEmpresa, iSucursal);
            if (arrTemp != null)
            {
                objSucursal = new Sucursal()
                {
                    Id = int.Parse(arrTemp.GetValue(0).ToString()),
                    Nombre = arrTemp.GetValue(1).ToString(),
                    Empresa = arrTemp.GetValue(2) as EmpresaDTO,
                    EsEmpDom = bool.Parse(arrTemp.GetValue(3).ToString())
                };
            }
            return objSucursal as Sucursal;
        }

        /// <summary>
        /// Decides whether the user may open a session. Company 0 passes at once. A failed access
        /// check throws when validaClave is true; when it is false, the limit check is skipped and
        /// the method returns true. idEmpLicencias holds the current session count and iNumUser the
        /// allowed number.
        /// </summary>
        public bool NumeroUsuariosValido(int iempresa,Usuario usuario, bool validaClave = true)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            int iNumUser = 0;
            IServiciosEmpresa _SE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosSesionUsuario _SesionUsuario = (IServiciosSesionUsuario)ctx.GetObject("ServiciosSesionUsuario");
            bool flag = true;
            bool blnValida = true;
            int idEmpLicencias = 0;
            if (iempresa.Equals(0))//validaEmpresa
            {
                return true;
            }
            
            flag = _SE.ValidarAcceso(iempresa, 0, false);//Tiro por Default del Servicio
            if (!flag && validaClave)
            { 
                throw new VelleLioException(Mensajes.ERROR0001, 0, ""); 
            }


            // Corporate users are counted against corporate-wide session and user totals instead
            // of the company's.
            if (!usuario.EsAccesoCorporativo)
            {
                idEmpLicencias = _SesionUsuario.ObtenerNumeroSesionesPorEmpresa(iempresa);
                iNumUser = _SE.ObtenerNumeroUsuariosEmpresa(iempresa);
                
            }
            else
            {
                idEmpLicencias = _SesionUsuario.ObtenerNumeroSesionesCorporativo();
                iNumUser = _SE.ObtenerNumeroUsuariosCorporativos();
                
            }            

            if (flag)
            {
                //Hay excedente
                if (idEmpLicencias + 1 > iNumUser)
                {
                    // Limits of 5 or fewer try to free a slot first; above 5 the login is refused
                    // outright.
                    if (iNumUser <= 5)
                    {
                        if (iNumUser == 1)
                        {
                            //Eliminamos la unica sesion en caso que se pueda conectar
                            _SesionUsuario.EliminarTodasSesiones(0, iempresa);
                            
    
                        }
                        else
                        {
                            SesionUsuario objSUsuario = _SesionUsuario.ObtenerSesionPorUsuario(usuario.Id);
                            // Dropping the user's own earlier session and recounting lets a
                            // reconnect pass. With 3 allowed, the count falls from 3 to 2, and 2 +
                            // 1 > 3 is false.
                            _SesionUsuario.EliminarSesion(usuario.Id);

                            //Esto para que despues de eliminar la sesion, de nuevo consulte cuantos usuarios permite
                            idEmpLicencias = _SesionUsuario.ObtenerNumeroSesionesPorEmpresa(iempresa);
                            if (idEmpLicencias + 1 > iNumUser)
                            {
                                blnValida = false;   
                            }
                            
                        }
                    }
                    else 
                    {
                        blnValida = false;
                    }
                      
                }


            }
            if (!blnValida)
            {
                // A refused user who already holds a session from the same IP is still let in.
                // Anyone else gets an exception stating the limit.
                SesionUsuario objSesionTemp = _SesionUsuario.ObtenerSesionPorUsuarioIP(usuario.Id, usuario.Ip);
                if (objSesionTemp != null)
                {
                    return true;
                }
                if(!usuario.EsAccesoCorporativo)
                    throw new VelleLioException("El número de Usuarios conectados permitidos son: " + iNumUser, 0, "");
                else
                    throw new VelleLioException("El número de Usuarios Corporativos conectados permitidos son: " + iNumUser, 0, "");
            }
            return blnValida;
        }

        /// <summary>
        /// Reports whether one more branch fits the company's NumeroEstaciones, returning that
        /// number through numeroSucursales. In development it returns true and leaves the out value
        /// at 0. A failed access check throws.
        /// </summary>
        public bool NumeroSucursalesValido(int iempresa,out int numeroSucursales)
        {
            numeroSucursales = 0;
            IApplicationContext ctx = ContextRegistry.GetContext();
            int iCantidadLicencias = 0;
            int numSuc = 0;
            IServiciosEmpresa _SE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool flag = true;
            bool isdesarrollo = false;
            
                isdesarrollo = Tools.EsDesarrollo();
                if (isdesarrollo)
                    return true;//en desarrollo no hay restricciones.
            
            flag = _SE.ValidarAcceso(iempresa, 0, false);//Tiro por Default del Servicio
            if (!flag)
            { 
                throw new VelleLioException(Mensajes.ERROR0001, 0, ""); 
            }

            //Cantidad de Licencias
            iCantidadLicencias = _SE.FindById(iempresa).NumeroEstaciones;

            if (flag)
            {
                numSuc = _DAO.TotalSucursalesPorEmpresa(iempresa);
                // For example, with 4 stations and 4 branches, 4 + 1 > 4 gives false.
                if (numSuc + 1 > iCantidadLicencias)
                {
                    flag = false;
                }
            }
            numeroSucursales = iCantidadLicencias;
            return flag;
        }

        /// <summary>
        /// Unlike the out overload, the limit here comes from ObtenerNumeroUsuariosEmpresa, and
        /// exceeding it throws a message with the limit instead of returning false.
        /// </summary>
        public bool NumeroSucursalesValido(int iempresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            int iNumSucursales = 0;
            int numSuc = 0;
            IServiciosEmpresa _SE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool flag = true;
            bool isdesarrollo = false;
            
                isdesarrollo = Tools.EsDesarrollo();
                if (isdesarrollo)
                    return true;//en desarrollo no hay restricciones.
            
            flag = _SE.ValidarAcceso(iempresa, 0, false);//Tiro por Default del Servicio
            if (!flag)
            { 
                throw new VelleLioException(Mensajes.ERROR0001, 0, ""); 
            }

            //Cantidad de Licencias
            iNumSucursales = _SE.ObtenerNumeroUsuariosEmpresa(iempresa);

            if (flag)
            {
                numSuc = _DAO.TotalSucursalesPorEmpresa(iempresa);
                if (numSuc + 1 > iNumSucursales)
                {
                    flag = false;
                }
            }
            if (!flag)
            {
                throw new VelleLioException("El número de Sucursales permitidas son :" + iNumSucursales, 0, "");
            }
            return flag;
        }

        /// <summary>
        /// Lookup by arbitrary property names and values, delegated to the DAO and cast to
        /// Sucursal.
        /// </summary>
        public Sucursal FindByProperties(string[] parameters, object[] values)
        {
            return (Sucursal)_DAO.FindByProperties(parameters, values);
        }

        /// <summary>
        /// Adds one Empresa per assigned branch, so a company with several assigned branches
        /// appears several times.
        /// </summary>
        public IList<Empresa> ObtenerEmpresasPorCredenciales(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _su = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosEmpresa _se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IList<SucursalDTO> lstSucursales = _su.ObtenerSucursalesAsignadas(idUsuario);

            IList<Empresa> lstListaEmpresas = new List<Empresa>();
            string filtroEmpresas = string.Empty;
            string idsEmpresas = string.Empty;

            foreach (SucursalDTO objLista in lstSucursales)
            {
                lstListaEmpresas.Add(_se.FindById(objLista.Empresa.Id));
            }

            return lstListaEmpresas;
        }

        /// <summary>
        /// Returns the user's assigned branches that belong to idEmpresa.
        /// </summary>
        public IList<SucursalDTO> ObtenerSucursalesPorCredenciales(int idEmpresa, int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _su = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IList<SucursalDTO> lstSucursales = _su.ObtenerSucursalesAsignadas(idUsuario);

            return lstSucursales.Where(lista => lista.Empresa.Id.Equals(idEmpresa)).Cast<SucursalDTO>().ToList();
        }

        /// <summary>
        /// Name read inside the current transaction; a NULL name comes back as "".
        /// </summary>
        public string ObtenerNombreSucursal(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = @"select isnull(nombre,'') from tblSucursales with(NOLOCK) where id = " + id.ToString();
            string respuesta = _sbd.ExecuteScalar(tran, query).ToString();
            return respuesta;
        }
        /// <summary>
        /// The query returns rows as object[] in the order Id, Clave, Nombre, and each row is
        /// mapped to a SucursalDTO.
        /// </summary>
        public IList<SucursalDTO> ObtenerTodasSucursalesPorEmpresa(int idEmp)
        {
            IList<SucursalDTO> listaSuc = new List<SucursalDTO>();
            ArrayList arrayList = (ArrayList)_DAO.FindObjectsByQuery("select s.Id, s.Clave, s.Nombre from Sucursal s where s.Empresa.Id = " + idEmp, 1);
            foreach (object[] arrayPart in arrayList)
            {
                listaSuc.Add(new SucursalDTO()
                {
                    Id = (int)arrayPart[0],
                    Clave = (int)arrayPart[1],
                    Nombre = arrayPart[2].ToString()
                });
            }
            return listaSuc;
        }
    }
}
