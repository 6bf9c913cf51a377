/*
 * Provides create, read, update and delete for petty-cash type detail entities, passing each call
 * straight to the DAO with no validation. Save and SaveSL behave the same, as do Update and
 * UpdateSL, and Delete uses the DAO's MakeTransient.
 */
#region

using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCajaChicaDetalle : ServiciosBarraBotones<TipoCajaChicaDetalle, int>,
                                                 IServiciosTipoCajaChicaDetalle
    {
        /// <summary>
        /// The same DAO is also given to the base class in the constructor.
        /// </summary>
        private ITipoCajaChicaDetalleDAO _DAO;
        public ServiciosTipoCajaChicaDetalle(ITipoCajaChicaDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        public TipoCajaChicaDetalle Save(TipoCajaChicaDetalle entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Unlike the cheque type service, no key check runs before the insert.
        /// </summary>
        public TipoCajaChicaDetalle SaveSL(TipoCajaChicaDetalle entity)
        {
            return _DAO.Save(entity);
        }
        public TipoCajaChicaDetalle FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<TipoCajaChicaDetalle> FindAll()
        {
            return _DAO.FindAll();
        }
        public TipoCajaChicaDetalle Update(TipoCajaChicaDetalle entity)
        {
            return _DAO.Update(entity);
        }
        public TipoCajaChicaDetalle UpdateSL(TipoCajaChicaDetalle entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(TipoCajaChicaDetalle entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
