/*
 * UnidadMedidaCargo service that forwards CRUD to the DAO and also builds entities from loose form
 * values. Save and SaveSL both run the inherited key check before inserting. Update and UpdateSL
 * both go straight to the DAO, so each pair behaves identically. ObternerUnidadMedida returns an
 * unsaved entity, either new or loaded by id, which the caller must pass to Save or Update.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosUnidadMedidaCargo : ServiciosBarraBotones<UnidadMedidaCargo, int>, IServiciosUnidadMedidaCargo
    {
        private IUnidadMedidaCargoDAO _DAO;
        /// <summary>
        /// Used only by ObternerUnidadMedida, which reads idUsuario from it.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosUnidadMedidaCargo(IUnidadMedidaCargoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public UnidadMedidaCargo Save(UnidadMedidaCargo entity)
        {
            String[] nameParams = { "Clave" };
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public UnidadMedidaCargo SaveSL(UnidadMedidaCargo entity)
        {
            String[] nameParams = { "Clave" };
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public UnidadMedidaCargo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UnidadMedidaCargo> FindAll()
        {
            return _DAO.FindAll();
        }

        public UnidadMedidaCargo Update(UnidadMedidaCargo entity)
        {
            return _DAO.Update(entity);
        }

        public UnidadMedidaCargo UpdateSL(UnidadMedidaCargo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(UnidadMedidaCargo entity)
        {
            _DAO.MakeTransient(entity);
        }

        public UnidadMedidaCargo ObternerUnidadMedida(int id, int clave, string nombre, string abreviacion, int numeroDecimales, string comentarios, string fechaBaja)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario _servicios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            // Int32.Parse throws unless the session's idUsuario is numeric, so the method fails
            // here before any entity is built.
            UsuarioDTO usuario = _servicios.FindDTOById(Int32.Parse(sm.idUsuario));

            UnidadMedidaCargo unidadmedida = new UnidadMedidaCargo();
            // An id of 0 means a new record. With id 0 and clave 5, the result is a fresh entity
            // with Clave 5. With id 7, record 7 is loaded and its Clave, Nombre, Abreviacion and
            // Decimales are overwritten.
            if (!id.Equals(0))
            {
                unidadmedida = this.FindById(id);
            }
            unidadmedida.Clave = clave;
            unidadmedida.Nombre = nombre;
            unidadmedida.Abreviacion = abreviacion;
            unidadmedida.Decimales = numeroDecimales;

            return unidadmedida;
        }
    }
}
