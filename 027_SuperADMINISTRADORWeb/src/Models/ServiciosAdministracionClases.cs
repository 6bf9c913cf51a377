/*
 * Holds service classes that each wrap one DAO behind the ServiciosBarraBotones base and pass
 * finds, saves, updates and deletes through to it. For project phases and project accounts, saves
 * and updates first resolve ServiciosEmpresa from the Spring context and ask it to validate access
 * for the session's company. A refused check throws a VelleLioException with Mensajes.ERROR0001
 * before the DAO is touched. Key checks use the inherited ExisteEntidadPorClave: project accounts
 * let its exception stop the save, while regions catch ClaveExistenteException and save under the
 * key it suggests. The GPS and opportunity-history services also build entities by position from
 * DataTable rows returned by ServiciosBaseDatos.
 */
using System.Collections.Generic;
using System.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using System;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.Data;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Services for FaseProyecto. Save and Update and their SL twins check access first. Finds,
    /// deletes and the per-project phase query go straight to the DAO with no check.
    /// </summary>
    public class ServiciosFaseProyecto : ServiciosBarraBotones<FaseProyecto, int>, IServiciosFaseProyecto
    {
        private readonly IFaseProyectoDAO _DAO;
        /// <summary>
        /// Each service instance creates its own SessionManager. The company id, user id,
        /// connection string and current database used below are read from it at call time.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosFaseProyecto(IFaseProyectoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public FaseProyecto Save(FaseProyecto entity)
        {
            // ServiciosEmpresa is looked up by name in the Spring context on every call rather
            // than injected. If the object registered under that name does not implement
            // IServiciosEmpresa, the cast throws InvalidCastException.
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            // The session company id is turned into text and parsed back with Convert.ToInt32, so
            // a value that is not numeric text throws FormatException here. In that case no save
            // happens.
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0,false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same body as Save: the access check, then a plain DAO save.
        /// </summary>
        public FaseProyecto SaveSL(FaseProyecto entity)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        public FaseProyecto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public FaseProyecto FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<FaseProyecto> FindAll()
        {
            return _DAO.FindAll();
        }

        public IList<FaseProyecto> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public FaseProyecto Update(FaseProyecto entity)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public FaseProyecto UpdateSL(FaseProyecto entity)
        {
            //validaciones del seguridad 
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is done through MakeTransient on the DAO, with no access check and no key
        /// check.
        /// </summary>
        public void Delete(FaseProyecto entity)
        {
            _DAO.MakeTransient(entity);
        }

        public void DeleteSL(FaseProyecto entity)
        {
            _DAO.MakeTransient(entity);
        }

        public List<FaseProyecto> ObtenerFasesPorProyecto(int idProyecto)
        {
            return _DAO.ObtenerFasesPorProyecto(idProyecto);
        }
    }

    /// <summary>
    /// Services for CuentaProyecto. Both save paths check access and then the Clave key. SaveSL and
    /// UpdateSL also stamp audit data in InformacionGenerica before persisting.
    /// </summary>
    public class ServiciosCuentaProyecto : ServiciosBarraBotones<CuentaProyecto, int>, IServiciosCuentaProyecto
    {
        private readonly ICuentaProyectoDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosCuentaProyecto(ICuentaProyectoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public CuentaProyecto Save(CuentaProyecto entity)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // The key check runs only after access is granted. Any exception ExisteEntidadPorClave
            // throws is not caught here, so it ends the call before _DAO.Save.
            string[] cols = { "Clave" };
            //Validación de la clave
            ExisteEntidadPorClave(cols, new object[] { entity.Clave });                                                

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Like Save, but it also records who created the account and on what date.
        /// ServiciosUsuario is resolved up front because it is needed after the checks pass.
        /// </summary>
        public CuentaProyecto SaveSL(CuentaProyecto entity)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
            //Code Security 
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            string[] cols = { "Clave" };
            //Validación de la clave
            ExisteEntidadPorClave(cols, new object[] { entity.Clave });                                                
            // A missing InformacionGenerica is created here, so the two assignments below never
            // meet a null reference on this path.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // DateTime.Today keeps only the date, with time 00:00. CodigoPersona comes from the
            // user service for the session user id, which is parsed with int.Parse.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Save(entity);
        }

        public CuentaProyecto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public CuentaProyecto FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CuentaProyecto> FindAll()
        {
            return _DAO.FindAll();
        }

        public IList<CuentaProyecto> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CuentaProyecto Update(CuentaProyecto entity)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Stamps Cambio and CodigoPersona the way SaveSL stamps Alta. There is no null fallback
        /// here, so entity.InformacionGenerica must already be set, for example by an earlier
        /// SaveSL. A null value throws NullReferenceException.
        /// </summary>
        public CuentaProyecto UpdateSL(CuentaProyecto entity)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Update(entity);
        }

        public void Delete(CuentaProyecto entity)
        {
            _DAO.MakeTransient(entity);
        }

        public void DeleteSL(CuentaProyecto entity)
        {
            _DAO.MakeTransient(entity);
        }

    }

    /// <summary>
    /// Services for GPS position records. The generic CRUD methods pass straight through to the
    /// DAO. The other methods record a position, list the distinct device names, and read one
    /// location through ServiciosBaseDatos.
    /// </summary>
    public class ServiciosDispositivoGPS : ServiciosBarraBotones<DispositivoGPS, int>, IServiciosDispositivoGPS
    {
        private readonly IDispositivoGPSDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosDispositivoGPS(IDispositivoGPSDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        #region Metodos GENERICS

        public DispositivoGPS Save(DispositivoGPS entity)
        {
            return _DAO.Save(entity);
        }

        public DispositivoGPS FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<DispositivoGPS> FindAll()
        {
            return _DAO.FindAll();
        }

        public DispositivoGPS Update(DispositivoGPS entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(DispositivoGPS entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        /// <summary>
        /// Builds one DispositivoGPS row from raw strings: the phone number goes into Nombre and
        /// speed and coordinates are stored unparsed. FechaHora is the server's local DateTime.Now.
        /// It saves through this class's Save, which performs no access check.
        /// </summary>
        public void RegistrarPosicion(string numCel, string velocidad, string longitud, string latitud)
        {
            DispositivoGPS dGPS = new DispositivoGPS()
            {
                FechaHora = DateTime.Now,
                Nombre = numCel,
                Latitud = latitud,
                Longitud = longitud,
                Velocidad = velocidad
            }; 

            Save(dGPS);
        }

        public IList<DispositivoGPS> ObtenerListaCelulares()
        {
            IList<DispositivoGPS> resultado = new List<DispositivoGPS>();
            ArrayList lstResultado = new ArrayList();
            // The DAO result is cast to ArrayList, so any other list type throws
            // InvalidCastException. Because of distinct, each device name appears once.
            lstResultado = (ArrayList)_DAO.FindObjectsByQuery("select distinct d.Nombre from DispositivoGPS d", 1);
            for (int i = 0; i < lstResultado.Count; i++)
            {
                // Each name becomes a DispositivoGPS with only Nombre set and every other field at
                // its default. For example, stored names "A", "A", "B" give two objects, one for
                // "A" and one for "B".
                resultado.Add(new DispositivoGPS() { Nombre = lstResultado[i].ToString() });
            }
            return resultado;
        }

        /// <summary>
        /// Returns null when the query yields no table or no rows. Otherwise it returns a
        /// DispositivoGPS built from the first row only.
        /// </summary>
        public DispositivoGPS ObtenerUltimaUbicacion(string numCel)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos =
            (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");

            DispositivoGPS resultado = null;
            // The query runs on the session connection string, not through the NHibernate DAO, so
            // it does not depend on this service's DAO.
            DataTable dtResultado = servicioBaseDatos.ObtenerUltimaUbicacion(sm.cadenaConexion, numCel);

            if (dtResultado != null)
            {
                if (dtResultado.Rows.Count > 0)
                {
                    // Columns are read by position: 0 name, 1 latitude, 2 longitude, 3 speed, 4
                    // date and time. Column 4 is unboxed with a direct cast, so a DBNull or
                    // non-DateTime value there throws InvalidCastException.
                    resultado = new DispositivoGPS()
                    {
                        Nombre = dtResultado.Rows[0][0].ToString(),
                        Latitud = dtResultado.Rows[0][1].ToString(),
                        Longitud = dtResultado.Rows[0][2].ToString(),
                        Velocidad = dtResultado.Rows[0][3].ToString(),
                        FechaHora = (DateTime)dtResultado.Rows[0][4]
                    };
                }
            }

            return resultado;
        }

    }

    /// <summary>
    /// Services for ConfiguracionProntoPago. Every method forwards to the DAO with no access or key
    /// checks.
    /// </summary>
    public class ServiciosConfiguracionProntoPago : ServiciosBarraBotones<ConfiguracionProntoPago, int>, IServiciosConfiguracionProntoPago
    {
        private readonly IConfiguracionProntoPagoDAO _DAO;

        public ServiciosConfiguracionProntoPago(IConfiguracionProntoPagoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        #region Metodos GENERICS

        public ConfiguracionProntoPago Save(ConfiguracionProntoPago entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionProntoPago FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionProntoPago> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionProntoPago Update(ConfiguracionProntoPago entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionProntoPago entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }

    /// <summary>
    /// Services for Region. Saves resolve key clashes by taking the key suggested in the exception.
    /// Updates and deletes forward to the DAO directly.
    /// </summary>
    public class ServiciosRegion : ServiciosBarraBotones<Region, int>, IServiciosRegion
    {
        private IRegionDAO _DAO;

        public ServiciosRegion(IRegionDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// The key check either passes, and the entity is saved after the try, or throws
        /// ClaveExistenteException, and the entity is saved under the new key. Any other exception
        /// is rethrown, so nothing is saved.
        /// </summary>
        public Region Save(Region entity)
        {
            try
            {
                string[] cols = { "Clave" };
                ExisteEntidadPorClave(cols, new object[] { entity.Clave });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                // ClaveNueva is a string that int.Parse turns into the numeric Clave. For example,
                // a suggested "12" saves the region with Clave 12. Non-numeric text throws
                // FormatException and nothing is saved.
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when ExisteEntidadPorClave returns without throwing, meaning the
            // original Clave is kept.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Identical to Save, including the key-replacement path.
        /// </summary>
        public Region SaveSL(Region entity)
        {
            try
            {
                string[] cols = { "Clave" };
                ExisteEntidadPorClave(cols, new object[] { entity.Clave });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        public Region FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Region> FindAll()
        {
            return _DAO.FindAll();
        }

        public Region Update(Region entity)
        {
            return _DAO.Update(entity);
        }

        public Region UpdateSL(Region entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Region entity)
        {
            _DAO.MakeTransient(entity);
        }
    }

    /// <summary>
    /// Services for OportunidadHistorico. Apart from the generic CRUD methods, it builds an
    /// opportunity's movement history from a raw query in ServiciosBaseDatos.
    /// </summary>
    public class ServiciosOportunidadHistorico : ServiciosBarraBotones<OportunidadHistorico, int>, IServiciosOportunidadHistorico
    {
        private readonly IOportunidadHistoricoDAO _DAO;
        SessionManager sm = new SessionManager();
        public ServiciosOportunidadHistorico(IOportunidadHistoricoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        #region Metodos GENERICS

        public OportunidadHistorico Save(OportunidadHistorico entity)
        {
            return _DAO.Save(entity);
        }

        public OportunidadHistorico FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<OportunidadHistorico> FindAll()
        {
            return _DAO.FindAll();
        }

        public OportunidadHistorico Update(OportunidadHistorico entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(OportunidadHistorico entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Returns an empty list, not null, when the query gives no table. Otherwise it returns one
        /// entry per row, in the order the DataTable holds them.
        /// </summary>
        public IList<OportunidadHistorico> ObtenerHistoricoMovimientosOportunidades(int idOportunidad)
        {
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos =
            (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");

            IList<OportunidadHistorico> resultado = new List<OportunidadHistorico>();

            // The query is given the current NHibernate transaction for the session's database, so
            // it runs within that transaction and not on a separate connection string.
            DataTable dtResultado = servicioBaseDatos.ObtenerHistoricoMovimientosOportunidades(idOportunidad, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            if (dtResultado != null)
            {
                foreach(DataRow drow in dtResultado.Rows)
                {
                    // Columns map by position from 0 to 9. Only column 7, the change date, is
                    // checked for DBNull; when it is null, InformacionGenerica stays null. Any
                    // other column holding DBNull, or a type that does not match its cast, throws
                    // InvalidCastException. Column 0 must be Int32 and columns 2 and 3 must be
                    // decimal. Etapa is a new EtapaVenta carrying only its Nombre.
                    resultado.Add(new OportunidadHistorico()
                    {
                        NumeroVersion = (int)drow[0],
                        Nombre = drow[1].ToString(),
                        Probabilidad = (decimal)drow[2],
                        Monto = (decimal)drow[3],
                        Etapa = new EtapaVenta() { Nombre = drow[4].ToString() },
                        ProximoPaso = drow[5].ToString(),
                        FechaEstimadaCierre = (DateTime)drow[6],
                        InformacionGenerica = ((drow[7] == DBNull.Value) ? null : new InformacionGenerica() { Cambio = (DateTime)drow[7] }),
                        CumpleRequisitos = (bool)drow[8],
                        ComentariosPaseEtapa = drow[9].ToString()
                    });
                }
            }

            return resultado;
        }
        #endregion
    }

    
}
