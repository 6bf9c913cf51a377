namespace SuperADMINISTRADOR.Web.Models
{
    #region referencias
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    #endregion
    /// <summary>
    /// Clase de la capa de Negocio o Dominio del Negocio
    /// </summary>
    public class ServiciosMetodoPago : ServiciosBarraBotones<MetodoPago, int>, IServiciosMetodoPago
    {
        private readonly IMetodoPagoDAO _DAO;
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Interfaz de la capa de acceso a datos</param>
        public ServiciosMetodoPago(IMetodoPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns true only when the payment method's Clave appears as one whole entry in the
        /// comma-separated cash-payment value configured for this company and branch. With no such
        /// configuration it returns false.
        /// </summary>
        public bool VerificarFormaPagoContado(MetodoPago formaPago,EmpresaDTO empresa,SucursalDTO sucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The global configuration service is taken from the Spring context on every call, not
            // injected, so this method works only after the context has been set up.
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            ConfiguracionGlobal valoresFormaPagoContado = serviciosConfiguracionGlobal.ObtenerFormaPagoContado(empresa, sucursal);
            if (valoresFormaPagoContado != null)
            {
                // Entries are compared exactly, with no trimming. A configured value "1, 2" splits
                // into "1" and " 2", so Clave 2 would not match.
                string[] formasPago = valoresFormaPagoContado.Valor.Split(',');
                foreach (string x in formasPago)
                {
                    if (x == formaPago.Clave.ToString())
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// An id of zero or less, or an id with no row, gives a new MetodoPago with default fields,
        /// never null. Callers must check Id rather than test for null.
        /// </summary>
        public MetodoPago ObtenerMetodoPagoComprobante(int id)
        {
            MetodoPago metodoPago = new MetodoPago();
            if (id>0)
            {

                // The query returns only Id, Clave and Nombre as an object array, in that order.
                // The indexes below depend on that order.
                object[] mp = (object[]) _DAO.FindObjectByQuery("select mp.Id,mp.Clave, mp.Nombre from MetodoPago mp where mp.Id = " + id);
                if (mp != null)
                {
                    metodoPago.Id = Convert.ToInt32(mp[0]);
                    metodoPago.Clave = Convert.ToInt32(mp[1]);
                    metodoPago.Nombre = mp[2].ToString();
                }
            }
            
            return metodoPago;
        }

        /// <summary>
        /// Metodo para guardar una instancia de la entidad (MetodoPago)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (MetodoPago)</param>
        /// <returns>Instancia guardada sin problemas</returns>
        public MetodoPago Save(MetodoPago entity)
        {
            // When ExisteEntidadPorClave raises ClaveExistenteException, the entity is saved
            // anyway under the key it proposes, so a duplicate Clave is renumbered rather than
            // refused.
            try
            {
                string[] propKey = { "Clave" };
                ExisteEntidadPorClave(propKey, entity.Clave);
            }
            catch (ClaveExistenteException e)
            {
                // int.Parse throws if the proposed key is not a whole number. In that case nothing
                // is saved.
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);

            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the stack trace to this line.
                throw e;
            }
            return _DAO.Save(entity);
        }
        public MetodoPago SaveSL(MetodoPago entity)
        {
            try
            {
                string[] propKey = { "Clave" };
                ExisteEntidadPorClave(propKey, entity.Clave);
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para buscar por el Id a una instancia de la entidad (MetodoPago)
        /// </summary>
        /// <param name="id">Id de la entidad (MetodoPago)</param>
        /// <returns>La entidad (MetodoPago) encontrada por el id</returns>
        public MetodoPago FindById(int id)
        {
            return _DAO.FindById(id);
        }
        
        /// <summary>
        /// Metodo para obtener todas las instancias de la entidad (MetodoPago)
        /// </summary>
        /// <returns>IList de la entidad (MetodoPago)</returns>
        public IList<MetodoPago> FindAll()
        {
            return _DAO.FindAll();
        }

        public string ObtenerNombreMetodoPago(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The scalar query runs inside the current transaction of the session's current
            // database, so it can see rows that transaction has not yet committed.
            SqlTransaction tu = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // With no matching row, ExecuteScalar gives null and ToString throws. A null nombre
            // comes back as an empty string instead.
            return servicios.ExecuteScalar(tu, "select isnull(nombre,'') from tblMetodosPago with(nolock) where id = " + id).ToString();
        }

        /// <summary>
        /// Metodo para modificar una instancia de la entidad (MetodoPago)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (MetodoPago)</param>
        /// <returns>Instancia de la entidad (MetodoPago) actualizado</returns>
        public MetodoPago Update(MetodoPago entity)
        {
            return _DAO.Update(entity);
        }
        public MetodoPago UpdateSL(MetodoPago entity)
        {
            // A MetodoPagoSat with Id 0 is treated as "none selected" and cleared, so the update
            // stores no reference for it.
            if (entity.MetodoPagoSat != null)
            {
                if (entity.MetodoPagoSat.Id == 0)
                    entity.MetodoPagoSat = null;
            }
                
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para eliminar una instancia de la entidad (MetodoPago)
        /// </summary>
        /// <param name="entity">Instancia de la entidad (MetodoPago)</param>
        public void Delete(MetodoPago entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
