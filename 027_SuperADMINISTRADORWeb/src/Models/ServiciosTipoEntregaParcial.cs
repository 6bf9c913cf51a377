/*
 * A thin service for TipoEntregaParcial that forwards every call to its DAO, with no access check
 * and no audit stamping. Save and Update go through SaveSL and UpdateSL, which only call the DAO.
 * FindById, FindAll and Delete hide the base class versions with new.
 */
#region

using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoEntregaParcial :
        ServiciosBarraBotones<TipoEntregaParcial, int>,
        IServiciosTipoEntregaParcial
    {
        #region Métodos de Acceso a Datos

        private readonly ITipoEntregaParcialDAO _DAO;

        /// <summary>
        /// The DAO is handed to the base class and also kept here for the direct calls below.
        /// </summary>
        public ServiciosTipoEntregaParcial(ITipoEntregaParcialDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        public TipoEntregaParcial Save(TipoEntregaParcial entity)
        {
            return SaveSL(entity);
        }

        public TipoEntregaParcial SaveSL(TipoEntregaParcial entity)
        {
            return _DAO.Save(entity);
        }

        public new TipoEntregaParcial FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<TipoEntregaParcial> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoEntregaParcial Update(TipoEntregaParcial entity)
        {
            return UpdateSL(entity);
        }

        public TipoEntregaParcial UpdateSL(TipoEntregaParcial entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Calls made through a base-class reference run the base Delete instead of this
        /// MakeTransient call.
        /// </summary>
        public new void Delete(TipoEntregaParcial entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
