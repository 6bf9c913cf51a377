/*
 * Fixed-asset business service built on the toolbar-service base class. The constructor hands the
 * first DAO to the base and keeps both DAOs, which share one interface, so each method can pick
 * one. Catalog deletion goes through the second DAO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using Core = SuperADMINISTRADOR.Core;
using DataInterface = SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosActivoFijo :
               ServiciosBarraBotones<Core.ActivoFijo, int>,
               Core.BusinessInterfaces.IServiciosActivoFijo
    {
        private readonly DataInterface.IActivoFijoDAO _DAO;
        /// <summary>
        /// Second DAO of the same interface; catalog deletion calls go here, not to the DAO held by
        /// the base.
        /// </summary>
        private DataInterface.IActivoFijoDAO _DAO_SQL;
        private List<Core.ActivoFijo> _listActivos;

        private List<Core.CedulaActivoFijo> _listResult;

        private List<Core.ActivoFijoCombo> _listN1;
        private List<Core.ActivoFijoCombo> _listN2;
        private List<Core.ActivoFijoCombo> _listN3;
        private List<Core.ActivoFijoCombo> _listN4;
        private List<Core.ActivoFijoCombo> _listN5;
        private List<Core.ActivoFijoCombo> _listN6;
        private List<Core.ActivoFijoCombo> _listN7;
        private List<Core.ActivoFijoCombo> _listN8;
        private List<Core.ActivoFijoCombo> _listN9;

        /// <summary>
        /// Each service instance creates its own session manager when it is constructed.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosActivoFijo(DataInterface.IActivoFijoDAO dao, DataInterface.IActivoFijoDAO daoSQL)
            : base(dao)
        {
            _DAO = dao;
            _DAO_SQL = daoSQL;
        }

        #region Eliminacion Catalogo
        public String EliminarCatalogo(int idEmpresa, int idSucursal)
        {
            // Passes null as the third argument and returns the DAO's string unchanged.
            return _DAO_SQL.EliminarCatalogo(idEmpresa, idSucursal, null);
        }
        #endregion
    }
}
