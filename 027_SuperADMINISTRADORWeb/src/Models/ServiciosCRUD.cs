/*
 * Service classes that sit between callers and the DAO layer for six entity types. Each class
 * inherits ServiciosBarraBotones and passes its DAO to the base while keeping its own typed
 * reference. Most methods hand the entity straight to the DAO: Save to Save, Update to Update,
 * Delete to MakeTransient. For PromedioInteres and ComisionVentaGeneradaConfiguracion, the public
 * methods call their SL counterparts. In those two classes, saving and updating first get the
 * ServiciosEmpresa object from the Spring context and check access for the company id stored in
 * the HTTP session, throwing if access is denied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Transaction.Interceptor;
using System.Data;
using System.Transactions;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Every method forwards to the DAO with no access check. Save and SaveSL do the same thing,
    /// and so do Update and UpdateSL.
    /// </summary>
    public class ServiciosCategoriaAseguradora : ServiciosBarraBotones<Core.CategoriaAseguradora, Int32>, IServiciosCategoriaAseguradora
    {

        /// <summary>
        /// This is the same instance handed to the base constructor, kept here under its specific
        /// interface type.
        /// </summary>
        private readonly ICategoriaAseguradoraDAO _DAO;

        public ServiciosCategoriaAseguradora(ICategoriaAseguradoraDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public Core.CategoriaAseguradora Save(Core.CategoriaAseguradora entity)
        {
            return _DAO.Save(entity);
        }

        public Core.CategoriaAseguradora SaveSL(Core.CategoriaAseguradora entity)
        {
            return _DAO.Save(entity);
        }

        public Core.CategoriaAseguradora FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.CategoriaAseguradora> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.CategoriaAseguradora Update(Core.CategoriaAseguradora entity)
        {
            return _DAO.Update(entity);
        }

        public Core.CategoriaAseguradora UpdateSL(Core.CategoriaAseguradora entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Core.CategoriaAseguradora entity)
        {
            // Deletion goes through MakeTransient, the DAO call used for removal in every class
            // here.
            _DAO.MakeTransient(entity);
        }


    }

    /// <summary>
    /// Save and Update run an access check and renumber the detail rows before the DAO call. Reads
    /// and deletes reach the DAO without that check.
    /// </summary>
    public class ServiciosPromedioInteres : ServiciosBarraBotones<Core.PromedioInteres, Int32>, IServiciosPromedioInteres
    {

        private readonly IPromedioInteresDAO _DAO;

        /// <summary>
        /// Only EliminarDetalles reads this, to choose which database's current transaction the raw
        /// delete joins.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosPromedioInteres(IPromedioInteresDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public Core.PromedioInteres Save(Core.PromedioInteres entity)
        {
            // Routing through SaveSL means the access check and the detail numbering apply to both
            // entry points.
            return SaveSL(entity);
        }

        public Core.PromedioInteres SaveSL(Core.PromedioInteres entity)
        {
            var appContext = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            // If the session has no idEmpresa key, the indexer yields null and ToString throws. A
            // non-numeric value makes Convert.ToInt32 throw a FormatException.
            var usuario = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            // The check runs before the entity is touched, so a denied user leaves the details
            // unmodified and nothing reaches the DAO.
            if (!usuario)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);

            // Each detail is linked back to this parent and given a 1-based Orden in enumeration
            // order, so three details become 1, 2 and 3. If Detalle is null, the foreach throws.
            Int32 i = 1;
            foreach (var item in entity.Detalle)
            {
                item.PromedioInteres = entity;
                item.Orden = i;
                i++;
            }

            return _DAO.Save(entity);
        }

        public Core.PromedioInteres Update(Core.PromedioInteres entity)
        {
            return UpdateSL(entity);
        }

        public Core.PromedioInteres UpdateSL(Core.PromedioInteres entity)
        {
            var appContext = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            var usuario = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!usuario)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);

            // Orden is reassigned on every update, so the numbering stays contiguous. After the
            // middle one of three details is removed, the remaining two become 1 and 2.
            Int32 i = 1;
            foreach (var item in entity.Detalle)
            {
                item.PromedioInteres = entity;
                item.Orden = i;              
                i++;
            }

            // The DAO result is returned instead of the argument, so callers get whatever instance
            // the DAO hands back.
            Core.PromedioInteres ent = _DAO.Update(entity);
          
            return ent;
        }

        public Core.PromedioInteres FindById(Int32 id)
        {
            // Reads go through the SL variant but carry no access check.
            return FindByIdSL(id);
        }

        public Core.PromedioInteres FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.PromedioInteres> FindAll()
        {
            return FindAllSL();
        }

        public IList<Core.PromedioInteres> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public void Delete(Core.PromedioInteres entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Unlike saving and updating, deletion performs no access check.
        /// </summary>
        public void DeleteSL(Core.PromedioInteres entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Removes detail rows of this parent from tblPromediosInteresesDetalle with raw SQL,
        /// keeping any row whose id is still in entity.Detalle.
        /// </summary>
        private void EliminarDetalles(Core.PromedioInteres entity)
        {
            var appContext = Spring.Context.Support.ContextRegistry.GetContext();
            var _serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            // The statement runs in the current NHibernate transaction for the session's database,
            // so it commits or rolls back with the rest of that work.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // With a null or empty Detalle, no filter is added and every detail row of the parent
            // is deleted.
            var query = string.Format(@"delete tblPromediosInteresesDetalle where idPromedioInteres = {0}", entity.Id);
            if (entity.Detalle != null)
            {
                if (entity.Detalle.Count > 0)
                {
                    // Example: with Id 5 and detail ids 10 and 12, the query becomes "delete
                    // tblPromediosInteresesDetalle where idPromedioInteres = 5 and id not in
                    // (10,12) ". Details not yet saved would contribute their unsaved Id value to
                    // the list.
                    query += string.Format(" and id not in ({0}) ", string.Join(",", entity.Detalle.Select(f => f.Id).ToArray<Int32>()));
                }
            }

            _serviciosBaseDatos.ExecuteNonQuery(query, transaction);
        }

    }

    /// <summary>
    /// Follows the same plain forwarding pattern as ServiciosCategoriaAseguradora, with no access
    /// check on any method.
    /// </summary>
    public class ServiciosComplementoRetencion : ServiciosBarraBotones<Core.ComplementoRetencion, Int32>, IServiciosComplementoRetencion
    {

        private readonly IComplementoRetencionDAO _DAO;

        public ServiciosComplementoRetencion(IComplementoRetencionDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public Core.ComplementoRetencion Save(Core.ComplementoRetencion entity)
        {
            return _DAO.Save(entity);
        }

        public Core.ComplementoRetencion SaveSL(Core.ComplementoRetencion entity)
        {
            return _DAO.Save(entity);
        }

        public Core.ComplementoRetencion FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.ComplementoRetencion> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.ComplementoRetencion Update(Core.ComplementoRetencion entity)
        {
            return _DAO.Update(entity);
        }

        public Core.ComplementoRetencion UpdateSL(Core.ComplementoRetencion entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Core.ComplementoRetencion entity)
        {
            _DAO.MakeTransient(entity);
        }        


    }

    /// <summary>
    /// Treats the configuration as a single record, read through ObtenerConfiguracion. Save and
    /// Update are guarded by the session-based access check.
    /// </summary>
    public class ServiciosComisionVentaGeneradaConfiguracion : ServiciosBarraBotones<Core.ComisionVentaGeneradaConfiguracion, Int32>, IServiciosComisionVentaGeneradaConfiguracion
    {

        private readonly IComisionVentaGeneradaConfiguracionDAO _DAO;

        public ServiciosComisionVentaGeneradaConfiguracion(IComisionVentaGeneradaConfiguracionDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Builds an unsaved default with Id 0, both flags off and an empty Estatus. Callers
        /// receive this when no stored configuration exists.
        /// </summary>
        private SuperADMINISTRADOR.Core.ComisionVentaGeneradaConfiguracion NuevaComisionVentaGeneradaConfiguracion()
        {

            var configuracion = new SuperADMINISTRADOR.Core.ComisionVentaGeneradaConfiguracion
            {
                GenerarComisiones = false,
                Id = 0,
                MostrarComisionesNoPagadas = false,
                Estatus = ""
            };

            return configuracion;
        }

        /// <summary>
        /// Returns the first stored configuration, or the default when the table is empty. If
        /// several rows exist, the order FindAll returns decides which one wins.
        /// </summary>
        public SuperADMINISTRADOR.Core.ComisionVentaGeneradaConfiguracion ObtenerConfiguracion()
        {
            var configuracion = NuevaComisionVentaGeneradaConfiguracion();

            // This goes through FindAll, then FindAllSL, to the DAO, with no access check.
            var configuraciones = FindAll();
            if (configuraciones.Count > 0)
            {
                configuracion = configuraciones[0];
            }

            return configuracion;
        }

        public Core.ComisionVentaGeneradaConfiguracion Save(Core.ComisionVentaGeneradaConfiguracion entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// The access check must pass before the DAO save. Otherwise a VelleLioException with
        /// ERROR0001 is thrown.
        /// </summary>
        public Core.ComisionVentaGeneradaConfiguracion SaveSL(Core.ComisionVentaGeneradaConfiguracion entity)
        {
            var appContext = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            var usuario = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!usuario)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);

            return _DAO.Save(entity);
        }

        public Core.ComisionVentaGeneradaConfiguracion FindById(Int32 id)
        {
            return FindByIdSL(id);
        }

        public Core.ComisionVentaGeneradaConfiguracion FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.ComisionVentaGeneradaConfiguracion> FindAll()
        {
            return FindAllSL();
        }

        public IList<Core.ComisionVentaGeneradaConfiguracion> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public Core.ComisionVentaGeneradaConfiguracion Update(Core.ComisionVentaGeneradaConfiguracion entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Uses the same access check as SaveSL, then updates through the DAO.
        /// </summary>
        public Core.ComisionVentaGeneradaConfiguracion UpdateSL(Core.ComisionVentaGeneradaConfiguracion entity)
        {
            var appContext = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            var usuario = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!usuario)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);

            return _DAO.Update(entity);
        }

        public void Delete(Core.ComisionVentaGeneradaConfiguracion entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion skips the access check that Save and Update perform.
        /// </summary>
        public void DeleteSL(Core.ComisionVentaGeneradaConfiguracion entity)
        {
            _DAO.MakeTransient(entity);
        }

    }

    /// <summary>
    /// Has no SL variants. Each method forwards directly to the DAO.
    /// </summary>
    public class ServiciosPeriodoRepiteServicioVehiculo : ServiciosBarraBotones<Core.PeriodoRepiteServicioVehiculo, Int32>, IServiciosPeriodoRepiteServicioVehiculo
    {

        private readonly IPeriodoRepiteServicioVehiculoDAO _DAO;

        public ServiciosPeriodoRepiteServicioVehiculo(IPeriodoRepiteServicioVehiculoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public Core.PeriodoRepiteServicioVehiculo Save(Core.PeriodoRepiteServicioVehiculo entity)
        {
            return _DAO.Save(entity);
        }

        public Core.PeriodoRepiteServicioVehiculo FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.PeriodoRepiteServicioVehiculo> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.PeriodoRepiteServicioVehiculo Update(Core.PeriodoRepiteServicioVehiculo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Core.PeriodoRepiteServicioVehiculo entity)
        {
            _DAO.MakeTransient(entity);
        }        
        
    }

    /// <summary>
    /// Only Save runs a check before persisting. Every other method forwards straight to the DAO.
    /// </summary>
    public class ServiciosTipoCompraVehiculos : ServiciosBarraBotones<Core.TipoCompraVehiculos, int>, IServiciosTipoCompraVehiculos
    {
        private ITipoCompraVehiculosDAO _DAO;
        public ServiciosTipoCompraVehiculos(ITipoCompraVehiculosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        /// <summary>
        /// Saves without the ExisteEntidadPorClave call that Save makes.
        /// </summary>
        public Core.TipoCompraVehiculos SaveSL(Core.TipoCompraVehiculos entity)
        {
            return _DAO.Save(entity);
        }

        public Core.TipoCompraVehiculos Save(Core.TipoCompraVehiculos entity)
        {
            // The inherited ExisteEntidadPorClave is called with the property name Clave and this
            // entity's value before the DAO save. SaveSL, Update and UpdateSL do not make this
            // call.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public Core.TipoCompraVehiculos FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.TipoCompraVehiculos> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.TipoCompraVehiculos UpdateSL(Core.TipoCompraVehiculos entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Identical to UpdateSL. Neither repeats the Clave lookup that Save performs.
        /// </summary>
        public Core.TipoCompraVehiculos Update(Core.TipoCompraVehiculos entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Core.TipoCompraVehiculos entity)
        {
            _DAO.MakeTransient(entity);
        }
    }

}
