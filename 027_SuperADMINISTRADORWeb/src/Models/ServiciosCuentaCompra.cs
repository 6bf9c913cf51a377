/*
 * Manages CuentaCompra records over the injected DAO and stamps audit data taken from the web
 * session. When the base check reports a taken Clave, Save stores the entity under the replacement
 * key carried by the exception. SaveSL and UpdateSL set the creation or change date and the user,
 * then go through Save or Update. ObtenerCuentaCompra fills a new or loaded entity from form
 * values but does not persist it.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCuentaCompra : ServiciosBarraBotones<CuentaCompra, int>, IServiciosCuentaCompra
    {
        #region Declaraciones

        private readonly ICuentaCompraDAO _DAO;
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        #endregion

        #region Costructores
        public ServiciosCuentaCompra(ICuentaCompraDAO dao) : base(dao) { _DAO = dao; }
        #endregion

        #region Métodos
        public CuentaCompra Save(CuentaCompra entity)
        {
            try
            {
                //---------- Validar --------------
                string[] nombreAtributosValidar = new string[] { "Clave" };
                object[] valoresAtributosValidar = new object[] { entity.Clave };

                // When the check finds the Clave already in use it throws ClaveExistenteException,
                // which is handled below. Any other exception is rethrown.
                this.ExisteEntidadPorClave(nombreAtributosValidar, valoresAtributosValidar);
            }
            catch (ClaveExistenteException CEx)
            {
                // ClaveNueva is text and must parse as an int. The entity is saved once, under
                // that key, and the save after the try block is not reached.
                entity.Clave = int.Parse(CEx.ClaveNueva);
                return _DAO.Save(entity); 
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        public CuentaCompra Update(CuentaCompra entity)
        {
            return _DAO.Update(entity); 
        }
        public CuentaCompra SaveSL(CuentaCompra entity)
        {
            // InformacionGenerica must already be set, or this line throws, and the session user
            // id must be numeric. Because the call goes through Save, the Clave check still
            // applies.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));
            return Save(entity);
        }

        public CuentaCompra UpdateSL(CuentaCompra entity)
        {
            // Only Cambio is set and Alta keeps its stored value. Unlike SaveSL, no key check runs
            // on this path.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));
            return Update(entity);
        }
        public CuentaCompra FindById(int id) { return _DAO.FindById(id); }
        public IList<CuentaCompra> FindAll() { return _DAO.FindAll(); }
        public CuentaCompra ObtenerCuentaCompra(int clave, string nombre, int? claseCuentasCompras, string subCuentaCompras,
            string subDevoluciones, string subCosto,
            string baja, string comentarios, int id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosUsuario _serviciosUsuarios = (IServiciosUsuario)contexto["ServiciosUsuario"];

            CuentaCompra cuentaCompra = new CuentaCompra();
            // An id of 0 means a new account. Any other id loads the stored account, whose fields
            // are then overwritten.
            if (id != 0)
            {
                cuentaCompra = FindById(id);
            }

            if (cuentaCompra.InformacionGenerica == null)
            {
                cuentaCompra.InformacionGenerica = new InformacionGenerica();
            }

            cuentaCompra.Clave = clave;
            cuentaCompra.Nombre = nombre;

            cuentaCompra.InformacionGenerica.Comentario = comentarios;
            // The user record comes from the ServiciosUsuario bean in the Spring context, looked
            // up by the session user id.
            cuentaCompra.InformacionGenerica.CodigoPersona = _serviciosUsuarios.FindDTOById(int.Parse(sm.idUsuario));
            if (baja == "")
            {
                cuentaCompra.InformacionGenerica.Baja = null;
            }
            else
            {
                // An empty baja clears the drop date. Otherwise the text is parsed, written as
                // day/month/two-digit year and parsed again with the current culture, which drops
                // the time of day.
                cuentaCompra.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(baja).ToString("dd/MM/yy"));
            }
            // New accounts get today as Alta and no Cambio, while existing ones keep Alta and
            // record today as Cambio.
            if (id == 0)
            {
                cuentaCompra.InformacionGenerica.Cambio = null;
                cuentaCompra.InformacionGenerica.Alta = DateTime.Today.ToLocalTime();
                
            }
            else
            {
                cuentaCompra.InformacionGenerica.Cambio = DateTime.Today;
            }
            return cuentaCompra;
        }
        public void Delete(CuentaCompra entity) { _DAO.MakeTransient(entity); }

        #endregion
    }
}
