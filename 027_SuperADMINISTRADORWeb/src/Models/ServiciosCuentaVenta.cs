/*
 * Turns form values into sales account (CuentaVenta) entities, saves them through the DAO and runs
 * lookups on related ids. ObtenerCuentaVenta builds a new entity or reloads an existing one, then
 * fills it from the form. Save and SaveSL check the key first and may replace it before
 * persisting. Some lookups run HQL through the DAO. Others run raw SQL through a
 * ServiciosBaseDatos object taken from the Spring context, using either the session's current
 * NHibernate transaction or its connection string. The per-instance SessionManager supplies the
 * user id, database name and connection string that these calls read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models{
    /// <summary>
    /// Inherits the button-bar CRUD base, which provides ExisteEntidadPorClave and receives the
    /// same DAO as _DAO.
    /// </summary>
    public class ServiciosCuentaVenta : ServiciosBarraBotones<CuentaVenta, Int32>, IServiciosCuentaVenta {

        #region Variables
        private readonly ICuentaVentaDAO _DAO;
        /// <summary>
        /// Read for idUsuario (parsed as an integer), currentDataBase and cadenaConexion; a session
        /// without a numeric user id makes Int32.Parse throw in the methods that stamp the user.
        /// </summary>
        private SessionManager sm = new SessionManager();
        #endregion

        public ServiciosCuentaVenta(ICuentaVentaDAO dao)
            : base(dao)
        {
            _DAO = dao;
            
        }

        /// <summary>
        /// An Id of 0 means a new entity; any other Id reloads the stored entity through FindById,
        /// and the form values overwrite it. InformacionGenerica is created when the loaded or new
        /// entity lacks one, so the audit fields below can be set.
        /// </summary>
        public CuentaVenta ObtenerCuentaVenta(
            int clave, String nombre, int? claseCuentaVenta,
            String genCuenVentas, String genCuenDevol, String genCuenCosto,
            bool centroVenta, bool centroDevolucion, bool centroCentroCosto,
            String baja, String comentarios, int Id){
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviciosDeUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            CuentaVenta cuentaVenta = new CuentaVenta();
            if (Id != 0){
                cuentaVenta = FindById(Id);
            }
            if (cuentaVenta.InformacionGenerica == null) {
                cuentaVenta.InformacionGenerica = new InformacionGenerica();
            }
            cuentaVenta.Clave = clave;
            cuentaVenta.Nombre = nombre;
            // A null class keeps whatever TipoCuentaVenta the entity already had; a value replaces
            // it with a new stub that carries only the Id, e.g. 3 gives TipoCuentaVenta { Id = 3
            // }.
            if (claseCuentaVenta != null) {
                cuentaVenta.TipoCuentaVenta = new TipoCuentaVenta();
                cuentaVenta.TipoCuentaVenta.Id = (int)claseCuentaVenta;
            }
            cuentaVenta.InformacionGenerica.Comentario = comentarios;
            UsuarioDTO usuario = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) };
            cuentaVenta.InformacionGenerica.CodigoPersona = usuario;
            // An empty string clears the cancellation date. Any other value is parsed, written
            // back as dd/MM/yy and parsed again under the current culture.
            if (baja == "")
                cuentaVenta.InformacionGenerica.Baja = null;
            else
                cuentaVenta.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(baja).ToString("dd/MM/yy"));
            // Alta is stamped only on creation and Cambio is cleared; an edit keeps the stored
            // Alta and sets Cambio to today.
            if (Id == 0){
                cuentaVenta.InformacionGenerica.Cambio = null;
                cuentaVenta.InformacionGenerica.Alta = System.DateTime.Today;
            }
            else {
                cuentaVenta.InformacionGenerica.Cambio = System.DateTime.Today;
            }
            return cuentaVenta;
        }

        /// <summary>
        /// ExisteEntidadPorClave signals a taken key by throwing ClaveExistenteException; the
        /// handler adopts the ClaveNueva it carries (e.g. "15" becomes Clave 15) and saves. Without
        /// that exception the entity is saved with its own key, and any other exception is
        /// rethrown.
        /// </summary>
        public CuentaVenta Save(CuentaVenta entity) {
            try {
                String[] campos = { "Clave" };
                ExisteEntidadPorClave(campos, new Object[] { entity.Clave });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException cee) {
                entity.Clave = Int32.Parse(cee.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex) {
                throw ex; 
            }
            return _DAO.Save(entity);
        }

        public CuentaVenta Update(CuentaVenta entity) {
         return _DAO.Update(entity);
        }

        public void Delete(CuentaVenta entity) {
            _DAO.MakeTransient(entity);
        }

        public CuentaVenta FindById(int id) {
            return _DAO.FindById(id);
        }
        public IList<CuentaVenta> FindAll() {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Same key handling as Save, but first stamps Alta with today and CodigoPersona with the
        /// user looked up from the session id.
        /// </summary>
        public CuentaVenta SaveSL(CuentaVenta entity) {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviciosDeUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            if (entity.InformacionGenerica == null) {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            entity.InformacionGenerica.Alta = System.DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosDeUsuario.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));
            try {
                String[] campos = { "Clave" };
                ExisteEntidadPorClave(campos, new Object[] { entity.Clave });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException cee) {
                entity.Clave = Int32.Parse(cee.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex) {
                throw ex; 
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Expects InformacionGenerica to be set already, since Cambio and CodigoPersona are
        /// written to it without a null check.
        /// </summary>
        public CuentaVenta UpdateSL(CuentaVenta entity) {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviciosDeUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            entity.InformacionGenerica.Cambio = System.DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosDeUsuario.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));
            return _DAO.Update(entity);
        }

        /// <summary>
        /// isnull turns a NULL PagoA into 0. If no row has that id, the scalar result is null and
        /// the int cast throws.
        /// </summary>
        public Int32 ObtenerTipoCuentaVenta(int id) {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            return (int)servicioBaseDatos.ExecuteScalar(transaction, "select isnull(PagoA,0) from tblCuentasVentas with(nolock) where id = " + id);
        }

        public void DeleteSL(CuentaVenta entity) {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Returns 0 when no sales account points to that CXC id, because the query then yields
        /// null.
        /// </summary>
        public int ObtenerIdCuentaVentaCXC(int idCXC) {
            int? cuentaVentaCXC = 0;
            cuentaVentaCXC = (int?)_DAO.FindObjectByQuery("select Id from CuentaVenta where CXC.Id = " + idCXC, new String[] { }, new Object[] { });
            return (cuentaVentaCXC == null) ? 0 : (int)cuentaVentaCXC;
        }

        /// <summary>
        /// Reads columns by position (0 = id, 1 = clave, 2 = nombre), so the select order must stay
        /// in step with the indexes. Each entity holds only those three values.
        /// </summary>
        public IList<CuentaVenta> ObtenerCuentasVentasSQL()
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<CuentaVenta> cuentasVentas = new List<CuentaVenta>();
            System.Data.DataTable resultado = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select id,clave, nombre from tblcuentasventas WITH(NOLOCK)");
       
            foreach (System.Data.DataRow i in resultado.Rows)
            {
                cuentasVentas.Add((new CuentaVenta
                {
                    Id = (int)i[0],
                    Clave = (int)i[1],
                    Nombre = i[2].ToString()
                }));
            
            }
       
            return cuentasVentas;
        }

             
   
        /// <summary>
        /// Inverse of ObtenerIdCuentaVentaCXC: it returns the CXC id linked to a sales account, or
        /// 0 when the query yields null.
        /// </summary>
        public int ObtenerIdCuentaCXC(int idCuentaVenta)
        {
            int? cuentaVentaCXC = 0;
            cuentaVentaCXC = (int?)_DAO.FindObjectByQuery("select CXC.Id from CuentaVenta where Id = " + idCuentaVenta, new String[] { }, new Object[] { });
            return (cuentaVentaCXC == null) ? 0 : (int)cuentaVentaCXC;
        }

        /// <summary>
        /// A NULL price list maps to 0 through isnull; the query runs inside the current
        /// transaction of the session database.
        /// </summary>
        public int ObtenerIdListaDePrecio(int idCuentaVenta)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");


            return (int)servicioBaseDatos.ExecuteScalar(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(cv.idListaDePrecio,0) from tblCuentasVentas cv with(nolock) where cv.Id =" + idCuentaVenta);
        }
    }
    
}
