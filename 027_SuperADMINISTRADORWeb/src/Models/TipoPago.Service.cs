using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.ServiceModel;
using System.Transactions;

using Ionic.Zip;
using System.Web;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implementación de los servicios de acceso a los métodos de acceso a datos del objeto de negocio TipoPago
    /// </summary>
    public class ServiciosTipoPago : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoPago, System.Int32>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPago

	{
        /// <summary>
        /// Referencia a los métodos de acceso a datos del objeto de negocio TipoPago
        /// </summary>
        private SuperADMINISTRADOR.Core.DataInterfaces.ITipoPagoDAO _DAO;
    /// <summary>
    /// Supplies idUsuario for the audit fields set in SaveSL and UpdateSL.
    /// </summary>
    private SessionManager sm = new SessionManager();
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Referencia a la interfaz de métodos de acceso a datos del objeto de negocio TipoPago</param>
        public ServiciosTipoPago(SuperADMINISTRADOR.Core.DataInterfaces.ITipoPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda un objeto de negocio TipoPago en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio TipoPago a guardar</param>
        /// <returns>Objeto de negocio TipoPago guardado</returns>
        public SuperADMINISTRADOR.Core.TipoPago Save(SuperADMINISTRADOR.Core.TipoPago entity)
        {
            String[] propiedadClave = { "Clave"};
            // Throws if the Clave already exists. Only SaveSL recovers from that case.
            ExisteEntidadPorClave(propiedadClave, new object[] {entity.Clave});
            return _DAO.Save(entity);
        }

        #region Savesl
        //para sl
        public SuperADMINISTRADOR.Core.TipoPago SaveSL(SuperADMINISTRADOR.Core.TipoPago entity)
        {
              //Obtiene los contextos 
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            
            // Creates the audit block when it is missing, so the assignments that follow cannot
            // hit a null.
            if (entity.InformacionGenerica == null) entity.InformacionGenerica = new InformacionGenerica();
            /*INICIALIZAR CAMPOS COMUNES*/
            entity.InformacionGenerica.Alta = DateTime.Today;
            // The user id is turned into text and back to an int. This throws if sm.idUsuario is
            // null or is not numeric.
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.FindDTOById(Int32.Parse(sm.idUsuario.ToString()));
            try
            {
                String[] propiedadClave = { "Clave" };
                // When the Clave is taken, the exception carries a replacement code. The record is
                // then saved under that code instead of failing.
                ExisteEntidadPorClave(propiedadClave, new object[] { entity.Clave });
                    
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException e)
            {
                // ClaveNueva must parse as an int, or this throws. For example, Clave 5 already
                // taken with ClaveNueva "12" saves the record as 12.
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                // Rethrowing this way resets the stack trace. Any other error still aborts the
                // save.
                throw e;
            }

            // Reached only when no duplicate was found, so the original Clave is kept.
            return _DAO.Save(entity);
        }
        #endregion
        //para sl
        public SuperADMINISTRADOR.Core.TipoPago UpdateSL(SuperADMINISTRADOR.Core.TipoPago entity)
        {
            //Obtiene los contextos 
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            
            /*INICIALIZAR CAMPOS COMUNES*/
            entity.InformacionGenerica.Cambio= DateTime.Today;
            // Assumes InformacionGenerica is already loaded. Unlike SaveSL, it is not created here
            // when missing.
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.FindDTOById(Int32.Parse(sm.idUsuario.ToString()));
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Modifica los datos de un objeto de negocio TipoPago en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio TipoPago a modificar</param>
        /// <returns>Objeto de negocio TipoPago modificado</returns>
        public SuperADMINISTRADOR.Core.TipoPago Update(SuperADMINISTRADOR.Core.TipoPago entity)
        {
            return _DAO.Update(entity);
        }
       /// <summary>
        /// Localiza un objeto de negocio TipoPago en base al Id especificado
        /// </summary>
        /// <param name="id">Id del objeto a localizar</param>
        /// <returns>Objeto de negocio TipoPago localizado</returns>
        public SuperADMINISTRADOR.Core.TipoPago FindById(System.Int32 id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Obtiene todos los objetos de negocio TipoPago en un objeto lista de tipo IList
        /// </summary>
        /// <returns>Objeto lista con todos los objetos de negocio TipoPago</returns>
        public IList<SuperADMINISTRADOR.Core.TipoPago> FindAll()
        {
            return _DAO.FindAll();
        }        
        /// <summary>
        /// Elimina un objeto de negocio TipoPago de la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio TipoPago a eliminar</param>
        public void Delete(SuperADMINISTRADOR.Core.TipoPago entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
