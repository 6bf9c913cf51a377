/*
 * Wraps the RangoEmpleadosOportunidad DAO. Every method delegates directly, with no validation,
 * stamping or logging.
 */
#region

using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de los servicios de RangoEmpleadosOportunidad
    /// </summary>
    public class ServiciosRangoEmpleadosOportunidad : ServiciosBarraBotones<RangoEmpleadosOportunidad, int>, IServiciosRangoEmpleadosOportunidad
    {
        private readonly IRangoEmpleadosOportunidadDAO _DAO;

        public ServiciosRangoEmpleadosOportunidad(IRangoEmpleadosOportunidadDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Hides the base Save through new, so the method that runs depends on the type of the
        /// reference the caller holds.
        /// </summary>
        public new RangoEmpleadosOportunidad Save(RangoEmpleadosOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Makes the same single DAO call as Save. Unlike the SL variants of ServiciosChofer and
        /// ServiciosAreaDepartamento, it checks no access, sets no audit fields and writes no
        /// bitácora entry.
        /// </summary>
        public RangoEmpleadosOportunidad SaveSL(RangoEmpleadosOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public RangoEmpleadosOportunidad FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RangoEmpleadosOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public new RangoEmpleadosOportunidad Update(RangoEmpleadosOportunidad entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Identical to Update: a single DAO update call.
        /// </summary>
        public RangoEmpleadosOportunidad UpdateSL(RangoEmpleadosOportunidad entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(RangoEmpleadosOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
