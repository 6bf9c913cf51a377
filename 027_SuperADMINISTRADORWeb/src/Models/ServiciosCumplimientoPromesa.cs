using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Objects.Factory;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que implementa los metodos para CumplimientoPromesa
    /// </summary>
    public class ServiciosCumplimientoPromesa : ServiciosBarraBotones<CumplimientoPromesa, int>, IServiciosCumplimientoPromesa
    {
        #region Miembros de IServiciosCumplimientoPromesa

        private readonly ICumplimientoPromesaDAO _DAO;
        
        /// <summary>
        /// Constructor de Servicios
        /// </summary>
        /// <param name="dao">Referencia interface DAO CumplimientoPromesaDAO</param>
        public ServiciosCumplimientoPromesa(ICumplimientoPromesaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guardar
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public CumplimientoPromesa Save(CumplimientoPromesa entity)
        {
            // A duplicate Clave is rejected before saving; no company access check runs for this
            // entity.
            ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Consultar por Id
        /// </summary>
        public CumplimientoPromesa FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Consulta todas las entidades
        /// </summary>
        public IList<CumplimientoPromesa> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public CumplimientoPromesa Update(CumplimientoPromesa entity)
        {
            // Update runs no key check, so a changed Clave is not compared with other records.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Eliminar
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(CumplimientoPromesa entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
