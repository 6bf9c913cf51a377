/*
 * A thin service for CapturaMovimientoCXCBusqueda entities. The constructor passes one DAO to the
 * ServiciosBarraBotones base and also keeps it in _DAO. Save, FindById, FindAll, Update and Delete
 * each forward straight to that DAO. Nothing here reads the session or checks company access
 * before a write.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Utils;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCapturaMovimientoCXCBusqueda : ServiciosBarraBotones<CapturaMovimientoCXCBusqueda, int>, IServiciosCapturaMovimientoCXCBusqueda
    {

        private readonly ICapturaMovimientoCXCBusquedaDAO _DAO;

        /// <summary>
        /// The same DAO instance goes to the base class and to the typed _DAO field, so both work
        /// against one data source.
        /// </summary>
        public ServiciosCapturaMovimientoCXCBusqueda (ICapturaMovimientoCXCBusquedaDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        
        
        public SuperADMINISTRADOR.Core.CapturaMovimientoCXCBusqueda Save(SuperADMINISTRADOR.Core.CapturaMovimientoCXCBusqueda entity)
        {
            
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.CapturaMovimientoCXCBusqueda FindById(int id)
        {

            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.CapturaMovimientoCXCBusqueda> FindAll()
        {

            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.CapturaMovimientoCXCBusqueda Update(SuperADMINISTRADOR.Core.CapturaMovimientoCXCBusqueda entity)
        {

            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.CapturaMovimientoCXCBusqueda entity)
        {

            // Delete has no logic of its own; removal is entirely MakeTransient on the DAO.
            _DAO.MakeTransient(entity);
        }

    }
}
