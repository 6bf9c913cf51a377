/*
 * Manages Etiqueta records, which are addressed by a numeric type and an order level, through an
 * IEtiquetaDAO. ObtenerEtiqueta assembles an entity from values without saving it.
 * VerificarEtiquetaExistente turns a DAO match into an exception. ObtenerEtiquetaPorTipoOrden
 * converts DAO failures into null. The remaining methods pass straight through to the DAO.
 */
using System;
using System.Collections.Generic;

using Spring.Context;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEtiqueta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Etiqueta, int>, IServiciosEtiqueta
    {
        private readonly IEtiquetaDAO _DAO;

        public ServiciosEtiqueta(IEtiquetaDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public SuperADMINISTRADOR.Core.Etiqueta Save(SuperADMINISTRADOR.Core.Etiqueta entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa iserviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
          
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.Etiqueta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.Etiqueta> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.Etiqueta Update(SuperADMINISTRADOR.Core.Etiqueta entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa iserviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.Etiqueta entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Returns the DAO's list of available labels for the given type.
        /// </summary>
        public IList<SuperADMINISTRADOR.Core.Etiqueta> ObtenerEtiquetasDisponibles(int tipo)
        {
            return _DAO.ObtenerEtiquetasDisponibles(tipo);
        }

        /// <summary>
        /// An id above 0 loads the stored label. Otherwise a new one is used. In both cases the
        /// name, type and order are overwritten, and nothing is persisted.
        /// </summary>
        public SuperADMINISTRADOR.Core.Etiqueta ObtenerEtiqueta(int id, string nombre, int tipo, int orden)
        {
            SuperADMINISTRADOR.Core.Etiqueta entity = new SuperADMINISTRADOR.Core.Etiqueta();
            if (id > 0)
            {
                entity = this.FindById(id);
            }
            entity.Nombre = nombre;
            entity.Tipo = tipo;
            entity.Orden = orden;

            return entity;
        }

        /// <summary>
        /// Any exception from the DAO is swallowed and reported as null, so a caller cannot tell a
        /// missing label from a failed query.
        /// </summary>
        public SuperADMINISTRADOR.Core.Etiqueta ObtenerEtiquetaPorTipoOrden(int tipo, int orden)
        {
            try
            {
                return _DAO.ObtenerEtiquetaPorTipoOrden(tipo, orden);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Throws when the DAO reports a matching label. The message names that label's order
        /// level. It returns silently otherwise.
        /// </summary>
        public void VerificarEtiquetaExistente(int tipo, int orden, string nombre)
        {
            SuperADMINISTRADOR.Core.Etiqueta etiqueta = _DAO.VerificarEtiquetaExistente(tipo, orden, nombre);

            if (etiqueta != null)
            {
                throw new Exception("Ya hay otra etiqueta con el mismo nombre en el nivel " + etiqueta.Orden + ", verifique.");
            }
        }

        /// <summary>
        /// Unlike ObtenerEtiquetaPorTipoOrden, this overload lets DAO exceptions propagate.
        /// </summary>
        public SuperADMINISTRADOR.Core.Etiqueta ObtenerEtiqueta(int tipo, int orden)
        {
            return _DAO.ObtenerEtiqueta(tipo, orden);
        }
    }
}
