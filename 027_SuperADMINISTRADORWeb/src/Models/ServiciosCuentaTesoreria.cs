/*
 * Service for CuentaTesoreria entities in which find, update and delete go straight to the
 * injected DAO. Save and SaveSL replace Clave with the ClaveNueva carried by a
 * ClaveExistenteException before saving. The SL variants also stamp InformacionGenerica with
 * today's date and the user from SessionManager.idUsuario. ObtenerCuentaTesoreria turns form
 * values into an unsaved entity, first loading the stored one when Id is not 0.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.ServiceModel;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCuentaTesoreria : ServiciosBarraBotones<CuentaTesoreria, int>, IServiciosCuentaTesoreria
    {
        private readonly ICuentaTesoreriaDAO _DAO;
        /// <summary>
        /// Source of the user id for SaveSL, UpdateSL and ObtenerCuentaTesoreria.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosCuentaTesoreria(ICuentaTesoreriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public CuentaTesoreria Save(CuentaTesoreria entity)
        {
            try
            {
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ex)
            {
                // The taken key is swapped for the parsed ClaveNueva; for example, "12" saves with
                // Clave 12. A non-numeric value throws before anything is saved.
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _DAO.Save(entity);
        }

        public CuentaTesoreria SaveSL(CuentaTesoreria entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var ServicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if(entity.InformacionGenerica== null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            // DateTime.Today stores the date at midnight, with no time of day.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            try
            {
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _DAO.Save(entity);
        }

        public CuentaTesoreria Update(CuentaTesoreria entity)
        {
            return _DAO.Update(entity);
        }

        public CuentaTesoreria UpdateSL(CuentaTesoreria entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var ServicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // InformacionGenerica must already be non-null here, because UpdateSL does not create
            // one.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Update(entity);
        }

        public void Delete(CuentaTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }

        public CuentaTesoreria FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CuentaTesoreria> FindAll()
        {
            return _DAO.FindAll();
        }

        public CuentaTesoreria ObtenerCuentaTesoreria(int? clave, string nombre, Int32? clase, string subCuenta, string fechaBaja, string comentarios, Nullable<int> Id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var ServicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            CuentaTesoreria cuentaTesoreria = new CuentaTesoreria();

            // A null Id is not equal to 0, so it reaches Convert.ToInt32, which turns null into 0
            // and calls FindById(0).
            if (Id != 0)
            {
                cuentaTesoreria = FindById(Convert.ToInt32(Id));
            }

            if (cuentaTesoreria.InformacionGenerica == null)
            {
                cuentaTesoreria.InformacionGenerica = new InformacionGenerica();
            }


            // clave must have a value; a null clave throws InvalidOperationException from .Value.
            cuentaTesoreria.Clave = clave.Value;
            cuentaTesoreria.Nombre = nombre;

            // A null clase leaves the account type untouched. Otherwise a TipoCuentaTesoreria
            // holding only the Id is attached.
            if (clase != null)
            {
                cuentaTesoreria.TipoCuentaTesoreria = new TipoCuentaTesoreria();
                cuentaTesoreria.TipoCuentaTesoreria.Id = clase.Value;
            }



            cuentaTesoreria.InformacionGenerica.Comentario = comentarios;
            UsuarioDTO usuariodto = ServicioUsuario.FindDTOById(int.Parse(sm.idUsuario));
            cuentaTesoreria.InformacionGenerica.CodigoPersona = usuariodto;
            // Only the exact empty string clears Baja. A null fechaBaja goes to the else branch,
            // where Convert.ToDateTime(null) yields DateTime.MinValue.
            if (fechaBaja == "")
            {
                cuentaTesoreria.InformacionGenerica.Baja = null;
            }
            else
            {
                // Parsing, formatting as dd/MM/yy and parsing again keeps only the date part, read
                // back under the current culture. For example, an input with a time of 10:30 comes
                // back at midnight.
                cuentaTesoreria.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            // Id 0 marks a new record: Cambio is cleared and Alta is set to today. Any other Id,
            // null included, sets Cambio to today and keeps the loaded Alta.
            if (Id == 0)
            {
                cuentaTesoreria.InformacionGenerica.Cambio = null;
                cuentaTesoreria.InformacionGenerica.Alta = DateTime.Today.ToLocalTime();
            }
            else
            {
                cuentaTesoreria.InformacionGenerica.Cambio = DateTime.Today;
            }
            return cuentaTesoreria;
        }
    }
}
