/*
 * Handles saving, loading, updating and deleting of TipoCajaChicaDetalleTipo records through the
 * injected DAO. Only Save does extra work: it passes the entity's Clave to the base class's
 * ExisteEntidadPorClave before storing. Update, FindById, FindAll and Delete forward to the DAO
 * unchanged.
 */
using System.Collections.Generic;
using System.ServiceModel;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using System.Collections;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCajaChicaDetalleTipo : ServiciosBarraBotones<TipoCajaChicaDetalleTipo, int>,
        IServiciosTipoCajaChicaDetalleTipo
    {
        private ITipoCajaChicaDetalleTipoDAO _DAO;

        public ServiciosTipoCajaChicaDetalleTipo(ITipoCajaChicaDetalleTipoDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        
        public TipoCajaChicaDetalleTipo Save(TipoCajaChicaDetalleTipo entity)
        {
            string[] propiedades1 = new string[] { "Clave" };
            // Runs before the DAO save, with the "Clave" property name and the entity's value
            // passed as matching arrays. Update does not make this call.
            ExisteEntidadPorClave(propiedades1, new object[] { entity.Clave });


            return _DAO.Save(entity);
        }

        public TipoCajaChicaDetalleTipo FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<TipoCajaChicaDetalleTipo> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCajaChicaDetalleTipo Update(TipoCajaChicaDetalleTipo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCajaChicaDetalleTipo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
