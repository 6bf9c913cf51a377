using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Nombre de la Clase
    /// ServiciosCotizacionSNDetalle.cs
    /// 
    /// Descripcion:
    /// 
    /// Clase para la Logica del negocio de la entidad CotizacionSNDetalle.
    /// En esta clase se declaran todos los metodos que se van a utilizar
    /// en la logica del negocio.
    /// 
    /// Fecha de Codificacion:17/09/2012 02:47:17 p.m. 
    /// </summary>
    public class ServiciosCotizacionSNDetalle : ServiciosBarraBotones<CotizacionSNDetalle, int>, IServiciosCotizacionSNDetalle
    {
        #region Dependencias
            /// <summary>
            /// Data access for detail lines; the same instance is also passed to the base class, so
            /// both work against one DAO.
            /// </summary>
            private readonly ICotizacionSNDetalleDAO _DAO;
        #endregion

        #region Constructores
            /// <summary>
            /// ServiciosCotizacionSNDetalle
            /// 
            /// Fecha de Modificacion: 17/09/2012 02:47:17 p.m.
            /// 
            /// </summary>
            public ServiciosCotizacionSNDetalle(ICotizacionSNDetalleDAO dao)
                : base(dao)
            {
                _DAO = dao;
            }
        #endregion

            #region Operaciones y Métodos
            /// <summary>
            /// Save
            /// 
            /// Fecha de Modificacion: 17/09/2012 02:47:17 p.m.
            /// 
            /// </summary> 
            public CotizacionSNDetalle Save(CotizacionSNDetalle entity)
            {
                return SaveSL(entity);       
            }
            /// <summary>
            /// Access check runs before the write; if the current company is refused, nothing is
            /// saved and a VelleLioException with ERROR0001 is thrown.
            /// </summary>
            public CotizacionSNDetalle SaveSL(CotizacionSNDetalle entity)
            {
                // Company services are resolved from the Spring context on every call rather than
                // injected, so this method needs an initialized application context.
                var ctx = ContextRegistry.GetContext();
                IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                // Needs an HTTP request with "idEmpresa" in session; a missing key fails on
                // ToString, and a non-numeric value fails on Convert.ToInt32, before any check
                // happens.
                var valido = srvEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!valido) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001); }
                // Reached only when ValidarAcceso returned true.
                return _DAO.Save(entity);
            }

            /// <summary>
            /// FindById
            /// 
            /// Fecha de Modificacion: 17/09/2012 02:47:17 p.m.
            /// 
            /// </summary>       
            public CotizacionSNDetalle FindById(int id)
            {
                return FindByIdSL(id);
            }
            /// <summary>
            /// Reads carry no company access check, unlike Save and Update.
            /// </summary>
            public CotizacionSNDetalle FindByIdSL(int id)
            {
                return _DAO.FindById(id);
            }
            /// <summary>
            /// FindAll
            /// 
            /// Fecha de Modificacion: 17/09/2012 02:47:17 p.m.
            /// 
            /// </summary>       
            public IList<CotizacionSNDetalle> FindAll()
            {
                return FindAllSL();
            }
            public IList<CotizacionSNDetalle> FindAllSL()
            {
                return _DAO.FindAll();
            }

            /// <summary>
            /// Update
            /// 
            /// Fecha de Modificacion: 17/09/2012 02:47:17 p.m.
            /// 
            /// </summary>
            public CotizacionSNDetalle Update(CotizacionSNDetalle entity)
            {
                return UpdateSL(entity);
            }
            /// <summary>
            /// Same access rule as SaveSL: the update reaches the DAO only for an allowed company.
            /// </summary>
            public CotizacionSNDetalle UpdateSL(CotizacionSNDetalle entity)
            {
                var ctx = ContextRegistry.GetContext();
                IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                // Same session requirement as in SaveSL: "idEmpresa" must be present and numeric.
                var valido = srvEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
                if (!valido) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001); }
                return _DAO.Update(entity);
            }

            /// <summary>
            /// Delete
            /// 
            /// Fecha de Modificacion: 17/09/2012 02:47:17 p.m.
            /// 
            /// </summary>
            public void Delete(CotizacionSNDetalle entity)
            {
                DeleteSL(entity);
            }
            /// <summary>
            /// Deletion goes straight to MakeTransient with no access check.
            /// </summary>
            public void DeleteSL(CotizacionSNDetalle entity)
            {
                _DAO.MakeTransient(entity);
            }

    #endregion
    }
}
