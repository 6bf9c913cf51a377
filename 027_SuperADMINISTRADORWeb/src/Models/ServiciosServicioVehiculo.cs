/*
 * Manages ServicioVehiculo records with two save paths and two update paths. Save and SaveSL both
 * run a Clave uniqueness check. When that check signals a clash through ClaveExistenteException,
 * they switch the entity to the replacement key carried by the exception and save it under that
 * key. SaveSL and UpdateSL also stamp the record's audit data with today's date and the current
 * user's code and name. That user data comes from ServiciosUsuario, looked up in the Spring
 * context. The plain Update and both deletes go straight to the DAO.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Data.SqlClient;

    using NHibernate;
    using NHibernate.Criterion;

    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Base.Excepciones;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;

    public class ServiciosServicioVehiculo : ServiciosBarraBotones<ServicioVehiculo, int>, IServiciosServicioVehiculo
    {
        private readonly IServicioVehiculoDAO _DAO;

        public ServiciosServicioVehiculo(IServicioVehiculoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region IServicioVehiculoDAO Members

        public ServicioVehiculo Save(ServicioVehiculo entity)
        {
            try
            {
                string[] nombreParametros = { "Clave" };
                // ExisteEntidadPorClave reports a taken key by throwing, and the catch below turns
                // that into an automatic renumbering.
                this.ExisteEntidadPorClave(nombreParametros, new object[] { @entity.Clave });
            }
            catch (ClaveExistenteException c)
            {
                // ClaveNueva is parsed back to int. A non-numeric value throws FormatException and
                // nothing is saved. For example, saving Clave 5 when 5 exists and ClaveNueva is
                // "6" stores the record as 6.
                entity.Clave = int.Parse(c.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached when the key check passes, so the record keeps the Clave it arrived with.
            return _DAO.Save(entity);
        }

        public ServicioVehiculo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ServicioVehiculo> FindAll()
        {
            return _DAO.FindAll();
        }

        public ServicioVehiculo Update(ServicioVehiculo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ServicioVehiculo entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        #region ISBaja Members

        /// <summary>
        /// Provides idUsuario, the logged-in user whose code and name go into the audit fields.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServicioVehiculo SaveSL(ServicioVehiculo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosUsuario _ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // DateTime.Today carries a midnight time, so only the date is recorded.
            // InformacionGenerica must already be non-null here.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = _ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            try
            {
                string[] nombreParametros = { "Clave" };
                this.ExisteEntidadPorClave(nombreParametros, new object[] { @entity.Clave });
            }
            catch (ClaveExistenteException c)
            {
                entity.Clave = int.Parse(c.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        public ServicioVehiculo UpdateSL(ServicioVehiculo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosUsuario _ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // Update stamps Cambio instead of Alta, leaving the creation date as it was. It runs
            // no key check.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = _ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Update(entity);
        }

        public void DeleteSL(ServicioVehiculo entity)
        {
            // Deletion writes no audit fields and behaves the same as Delete.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
