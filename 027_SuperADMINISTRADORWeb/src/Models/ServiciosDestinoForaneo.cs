/*
 * Exposes create, update, lookup and delete for DestinoForaneo records through the injected DAO,
 * adding an access check and detail numbering on the write paths. Save and Update delegate to
 * SaveSL and UpdateSL. Those resolve the company service from the Spring context, validate the
 * session's company, then renumber the Detalle collection before persisting. Reads and deletes go
 * straight to the DAO with no access check.
 */
#region
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base;
using Spring.Context;
using Spring.Context.Support;
#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDestinoForaneo : ServiciosBarraBotones<DestinoForaneo, int>, IServiciosDestinoForaneo
    {
        /// <summary>
        /// Same DAO instance that is handed to the base class, kept with its own type so that
        /// BuscarDestinoForaneo and EliminarDetalles can be called on it.
        /// </summary>
        private readonly IDestinoForaneoDAO _DAO;
        public ServiciosDestinoForaneo(IDestinoForaneoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public DestinoForaneo BuscarDestinoForaneo(int idEmpresa, int idSucursal)
        {
            return _DAO.BuscarDestinoForaneo(idEmpresa, idSucursal);
        }

        public DestinoForaneo Save(DestinoForaneo entity)
        {
            return SaveSL(entity);
        }
        public DestinoForaneo SaveSL(DestinoForaneo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Reads idEmpresa from the current HTTP session, so the write methods need a live
            // request whose session holds that key. A refused check ends the call with ERROR0001
            // before anything is written.
            bool acceso = _servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Hands the entity's Clave to the base-class lookup under the field name Clave before
            // any detail is touched.
            ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });

            // Details are numbered by position, so three items get Clave 1, 2 and 3. Each one is
            // also pointed back at the parent entity.
            int secuencia = 1;
            foreach (DestinoForaneoDetalle detalle in entity.Detalle)
            {
                detalle.IdDestino = entity;
                detalle.Clave = secuencia;
                secuencia += 1;
            }

            return _DAO.Save(entity);
        }

        public DestinoForaneo Update(DestinoForaneo entity)
        {
            return UpdateSL(entity);
        }
        public DestinoForaneo UpdateSL(DestinoForaneo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = _servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            int secuencia = 1;
            foreach (DestinoForaneoDetalle detalle in entity.Detalle)
            {
                detalle.IdDestino = entity;
                detalle.Clave = secuencia;
                secuencia += 1;
            }

            // EliminarDetalles runs after Update and receives the entity that Update returned, not
            // the one passed in.
            entity = _DAO.Update(entity);

            _DAO.EliminarDetalles(entity);

            return entity;
        }
        public DestinoForaneo FindById(int id)
        {
            return FindByIdSL(id);
        }
        public DestinoForaneo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<DestinoForaneo> FindAll()
        {
            return FindAllSL();
        }
        public IList<DestinoForaneo> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public void Delete(DestinoForaneo entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(DestinoForaneo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
