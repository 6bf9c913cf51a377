/*
 * Service for Proyecto records: it checks company access from the session, stamps audit data and
 * links child rows before handing the entity to IProyectoDAO, and it forwards reads, deletes and
 * the key lookup straight to the DAO. Save, Update and Delete delegate to their SL variants, so
 * the checks live in one place. The company and user services are looked up by name in the Spring
 * application context on each call rather than injected.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Collections;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProyecto : ServiciosBarraBotones<Proyecto,Int32>, IServiciosProyecto
    {
        /// <summary>
        /// Kept alongside the base class's copy so project-specific DAO members such as
        /// EliminarDetalles and BuscarProyectoXClave can be called.
        /// </summary>
        private readonly IProyectoDAO _DAO;

        /// <summary>
        /// Read on every save and update for the current company and user ids; each is turned to
        /// text and parsed as an integer, so a non-numeric value makes Convert.ToInt32 or int.Parse
        /// throw.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosProyecto(IProyectoDAO dao) : base(dao) 
        {
            _DAO = dao;
        }
      
        #region Métodos de Negocio Personalizados

        #region Generics

        public Proyecto Save(Proyecto entity)
        {
            return this.SaveSL(entity);
        }


        public Proyecto SaveSL(Proyecto entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // Runs before the entity is touched; a false result throws ERROR0001 and nothing
            // reaches the DAO.
            bool isAuth = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);

            if (!isAuth)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Passes the clave, company, branch and client paths with their values to the base
            // class's lookup; Empresa, Sucursal and Cliente must be non-null or reading .Id
            // throws.
            ExisteEntidadPorClave(new[] { "Clave", "Empresa.Id", "Sucursal.Id", "Cliente.Id" }, new object[] {
                entity.Clave, 
                entity.Empresa.Id, 
                entity.Sucursal.Id, 
                entity.Cliente.Id
            });

            // Creates the audit block when the caller sent none, so the stamps below have a
            // target.
            if (entity.InformacionGenerica == null)
                entity.InformacionGenerica = new InformacionGenerica();

            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            // Phase keys are renumbered from 1 in enumeration order on every save, overwriting
            // what the caller sent: three phases become 1, 2, 3. Fases and Usuarios must be
            // non-null for these loops.
            int secuencia = 1;
            foreach (FaseProyecto faseProyecto in entity.Fases)
            {
                faseProyecto.Proyecto = entity;
                faseProyecto.Clave = secuencia;
                secuencia++;
            }

            foreach (ProyectoUsuario pu in entity.Usuarios)
            {
                pu.Proyecto = entity;
            }

            return _DAO.Save(entity);
        }

        public Proyecto Update(Proyecto entity)
        {
            return this.UpdateSL(entity);
        }
        public Proyecto UpdateSL(Proyecto entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            bool isAuth = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);

            if (!isAuth)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Unlike SaveSL this does not create InformacionGenerica, so the incoming entity must
            // already carry one; Alta is left untouched and the base-class key lookup is not
            // repeated.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            int secuencia = 1;
            foreach (FaseProyecto faseProyecto in entity.Fases)
            {
                faseProyecto.Proyecto = entity;
                faseProyecto.Clave = secuencia;
                secuencia++;
            }

            foreach (ProyectoUsuario pu in entity.Usuarios)
            {
                pu.Proyecto = entity;
            }

            // EliminarDetalles runs only after the update returns and receives the incoming
            // entity; the instance returned by the DAO is what the caller gets.
            Proyecto proyecto = _DAO.Update(entity);
            _DAO.EliminarDetalles(entity);

            return proyecto;
        }
              
           
        public Proyecto FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }


        public Proyecto FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }


        public IList<Proyecto> FindAll()
        {
            return _DAO.FindAll();
        }


        public IList<Proyecto> FindAllSL()
        {
            return _DAO.FindAll();
        }
      
        public void Delete(Proyecto entity)
        {
            this.DeleteSL(entity);
        }


        public void DeleteSL(Proyecto entity)
        {
            // Deletion goes through the DAO's Eliminar with no access check.
            _DAO.Eliminar(entity);
        }

        #endregion

        #region Personalizados

        public Proyecto BuscarProyectoXClave(string clave, int idEmpresa, int idSucursal)
        {
            return _DAO.BuscarProyectoXClave(clave,idEmpresa,idSucursal);
        }

        #endregion

        #endregion
    }
}
