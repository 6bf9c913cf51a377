/*
 * Sets up a partial service class for MovimientoCXP records: the constructor gives the movement
 * DAO to the generic ServiciosBarraBotones base and also keeps it, with IProveedorDAO and
 * IAcumuladoCXCDAO instances, in read-only fields.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base;
using Bytescout.XLS;
using System.Transactions;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        private readonly IMovimientoCXPDAO _DAO;
        private readonly IProveedorDAO _DAOProveedor;
        private readonly IAcumuladoCXCDAO _DAOAcumulado;
        /// <summary>
        /// Starts as an empty list for each service instance.
        /// </summary>
        protected IList<string> _movimientoSinModificar = new List<string>();
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();

        public ServiciosMovimientoCXP(IMovimientoCXPDAO dao, IProveedorDAO daoProveedor, IAcumuladoCXCDAO daoAcumulado)
            : base(dao)
        {
            // The same dao object goes to the base constructor and to _DAO, so both use one data
            // source.
            _DAO = dao;
            _DAOProveedor = daoProveedor;
            _DAOAcumulado = daoAcumulado;
        }

    }
}
