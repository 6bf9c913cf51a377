/*
 * Business services that each wrap one entity's DAO, derive from the generic ServiciosBarraBotones
 * base and hand the same DAO to it. Some classes forward Save, FindById, FindAll, Update and
 * Delete straight to the DAO. Others route each public call through an "SL" counterpart whose save
 * and update first look up ServiciosEmpresa in the Spring application context and check access for
 * the company id stored in the web session, throwing VelleLioException when refused. The bonus
 * configuration service also reads its data with raw SQL through ServiciosBaseDatos, using the
 * current transaction for the SessionManager's database. Before persisting, it stamps audit data
 * and links each detail line back to its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Linq.Expressions;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using System.Web;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosInformacionMedicaCompraCategoria

    /// <summary>
    /// Public methods delegate to their SL versions. Only SaveSL and UpdateSL run the company
    /// access check; reads and deletes go to the DAO without it.
    /// </summary>
    public class ServiciosInformacionMedicaCompraCategoria : ServiciosBarraBotones<InformacionMedicaCompraCategoria, int>, IServiciosInformacionMedicaCompraCategoria
    {

        /// <summary>
        /// Kept typed as the entity-specific DAO, although the same instance is also given to the
        /// base class.
        /// </summary>
        private readonly IInformacionMedicaCompraCategoriaDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosInformacionMedicaCompraCategoria(IInformacionMedicaCompraCategoriaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public InformacionMedicaCompraCategoria Save(InformacionMedicaCompraCategoria entity)
        {

            return SaveSL(entity);
        }

        /// <summary>
        /// Steps run in order: access check, then Clave uniqueness check, then save. A refused
        /// caller stops at the exception and never reaches the uniqueness query or the DAO.
        /// </summary>
        public InformacionMedicaCompraCategoria SaveSL(InformacionMedicaCompraCategoria entity)
        {

            // Guardar en Sistema Local
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosUsuario = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must hold integer text. A missing key makes ToString throw
            // NullReferenceException, and non-numeric text makes Convert.ToInt32 throw
            // FormatException, both before anything is saved.
            bool accesoValido = serviciosUsuario.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] camposUnicos = { "Clave" };
            // The result of ExisteEntidadPorClave is not used, so the save goes ahead unless this
            // call throws.
            this.ExisteEntidadPorClave(camposUnicos, entity.Clave);

            return _DAO.Save(entity);
        }

        public InformacionMedicaCompraCategoria FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public InformacionMedicaCompraCategoria FindByIdSL(int id)
        {

            return _DAO.FindById(id);
        }

        public IList<InformacionMedicaCompraCategoria> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<InformacionMedicaCompraCategoria> FindAllSL()
        {

            return _DAO.FindAll();
        }

        public InformacionMedicaCompraCategoria Update(InformacionMedicaCompraCategoria entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Same access check as SaveSL. Unlike SaveSL, no Clave uniqueness check runs before the
        /// update.
        /// </summary>
        public InformacionMedicaCompraCategoria UpdateSL(InformacionMedicaCompraCategoria entity)
        {

            // Guardar en Sistema Local
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosUsuario = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosUsuario.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(InformacionMedicaCompraCategoria entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Removes the entity through MakeTransient with no access check and no session lookup.
        /// </summary>
        public void DeleteSL(InformacionMedicaCompraCategoria entity)
        {

            _DAO.MakeTransient(entity);
        }


    }
    #endregion

    #region ServiciosRetencionEnajenaciondeAcciones

    /// <summary>
    /// Same delegation pattern as the medical purchase category service: save and update are gated
    /// by the company access check, but there is no uniqueness check on any field.
    /// </summary>
    public class ServiciosRetencionEnajenaciondeAcciones : ServiciosBarraBotones<RetencionEnajenaciondeAcciones, int>, IServiciosRetencionEnajenaciondeAcciones
    {

        private readonly IRetencionEnajenaciondeAccionesDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosRetencionEnajenaciondeAcciones(IRetencionEnajenaciondeAccionesDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public RetencionEnajenaciondeAcciones Save(RetencionEnajenaciondeAcciones entity)
        {

            return SaveSL(entity);
        }

        /// <summary>
        /// Access check, then a direct DAO save. A missing or non-numeric idEmpresa in the session
        /// throws before the DAO is reached.
        /// </summary>
        public RetencionEnajenaciondeAcciones SaveSL(RetencionEnajenaciondeAcciones entity)
        {

            // Guardar en Sistema Local
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosUsuario = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosUsuario.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Save(entity);
        }

        public RetencionEnajenaciondeAcciones FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public RetencionEnajenaciondeAcciones FindByIdSL(int id)
        {

            return _DAO.FindById(id);
        }

        public IList<RetencionEnajenaciondeAcciones> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<RetencionEnajenaciondeAcciones> FindAllSL()
        {

            return _DAO.FindAll();
        }

        public RetencionEnajenaciondeAcciones Update(RetencionEnajenaciondeAcciones entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Same access check as SaveSL, then a direct DAO update.
        /// </summary>
        public RetencionEnajenaciondeAcciones UpdateSL(RetencionEnajenaciondeAcciones entity)
        {

            // Guardar en Sistema Local
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosUsuario = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosUsuario.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(RetencionEnajenaciondeAcciones entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Delete goes straight to MakeTransient without the access check that save and update use.
        /// </summary>
        public void DeleteSL(RetencionEnajenaciondeAcciones entity)
        {

            _DAO.MakeTransient(entity);
        }


    }
    #endregion

    #region Servicioscp_TipoDeServicio

    /// <summary>
    /// Plain pass-through service. Every method forwards to the DAO without session reads or access
    /// checks.
    /// </summary>
    public class Servicioscp_TipoDeServicio : ServiciosBarraBotones<cp_TipoDeServicio, int>, IServicioscp_TipoDeServicio
    {

        private readonly Icp_TipoDeServicioDAO _DAO;

        public Servicioscp_TipoDeServicio(Icp_TipoDeServicioDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public cp_TipoDeServicio Save(cp_TipoDeServicio entity)
        {
            return _DAO.Save(entity);
        }

        public cp_TipoDeServicio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<cp_TipoDeServicio> FindAll()
        {
            return _DAO.FindAll();
        }

        public cp_TipoDeServicio Update(cp_TipoDeServicio entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(cp_TipoDeServicio entity)
        {
            _DAO.MakeTransient(entity);
        }


    }
    #endregion

    #region Servicioscp_SubTipoRem

    /// <summary>
    /// Plain pass-through service over its DAO, with no access checks.
    /// </summary>
    public class Servicioscp_SubTipoRem : ServiciosBarraBotones<cp_SubTipoRem, int>, IServicioscp_SubTipoRem
    {

        private readonly Icp_SubTipoRemDAO _DAO;

        public Servicioscp_SubTipoRem(Icp_SubTipoRemDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public cp_SubTipoRem Save(cp_SubTipoRem entity)
        {
            return _DAO.Save(entity);
        }

        public cp_SubTipoRem FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<cp_SubTipoRem> FindAll()
        {
            return _DAO.FindAll();
        }

        public cp_SubTipoRem Update(cp_SubTipoRem entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(cp_SubTipoRem entity)
        {
            _DAO.MakeTransient(entity);
        }


    }
    #endregion

    #region Servicioscp_Localidad

    /// <summary>
    /// Plain pass-through service over its DAO, with no access checks.
    /// </summary>
    public class Servicioscp_Localidad : ServiciosBarraBotones<cp_Localidad, int>, IServicioscp_Localidad
    {

        private readonly Icp_LocalidadDAO _DAO;

        public Servicioscp_Localidad(Icp_LocalidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public cp_Localidad Save(cp_Localidad entity)
        {
            return _DAO.Save(entity);
        }

        public cp_Localidad FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<cp_Localidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public cp_Localidad Update(cp_Localidad entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(cp_Localidad entity)
        {
            _DAO.MakeTransient(entity);
        }


    }
    #endregion

    #region ServiciosCajeroEnTurno

    /// <summary>
    /// Plain pass-through service over its DAO, with no access checks.
    /// </summary>
    public class ServiciosCajeroEnTurno : ServiciosBarraBotones<CajeroEnTurno, int>, IServiciosCajeroEnTurno
    {

        private readonly ICajeroEnTurnoDAO _DAO;

        public ServiciosCajeroEnTurno(ICajeroEnTurnoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public CajeroEnTurno Save(CajeroEnTurno entity)
        {
            return _DAO.Save(entity);
        }

        public CajeroEnTurno FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CajeroEnTurno> FindAll()
        {
            return _DAO.FindAll();
        }

        public CajeroEnTurno Update(CajeroEnTurno entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(CajeroEnTurno entity)
        {
            _DAO.MakeTransient(entity);
        }


    }
    #endregion

    #region ServiciosBonoVendedorConfiguracion

    /// <summary>
    /// Reads the configuration and its detail lines with hand-written SQL. Save and update go
    /// through the DAO after the access check and audit stamping.
    /// </summary>
    public class ServiciosBonoVendedorConfiguracion : ServiciosBarraBotones<BonoVendedorConfiguracion, int>, IServiciosBonoVendedorConfiguracion
    {
        /// <summary>
        /// Readers index columns by position: 0 id, 1–4 the numeric factors (null becomes 0), 5
        /// alta, 6 baja, 7 cambio, 8 comentarios, 9 idPersona, 10 user clave, 11 user nombre. The
        /// inner join skips configurations with no matching user row, and top 1 yields at most one
        /// row.
        /// </summary>
        const string _select = @"select top 1 " +
                    " bvc.id" +
                    ",isnull( bvc.clientesActivos,0)" +
                    ",isnull( bvc.clientesNuevos,0)" +
                    ",isnull(bvc.carteraCredito,0)" +
                    ",isnull(bvc.margenUtilidad,0)" +
                    ",bvc.alta  " +
                    ",bvc.baja" +
                    ",bvc.cambio" +
                    ",isnull(bvc.comentarios,0)" +
                    ",bvc.idPersona" +
                    ",u.clave " +
                    ",u.nombre  " +
                    "from tblBonoVendedorConfiguracion bvc  " +
                    "inner join tblUsuarios u on u.id = bvc.idPersona ";

        /// <summary>
        /// Carries no filter of its own; callers append a where clause. The trailing space before
        /// the append keeps the SQL valid. The left join keeps detail rows whose idLinea has no
        /// level, and isnull(n.id,0) turns that case into 0.
        /// </summary>
        const string _selectDetalle = @"select "+
        " bvcd.id"+
        ",bvcd.idBonoVendedorConfiguracion"+
        ",isnull(bvcd.ponderacion,0)"+
        ",isnull(n.id,0)"+
        ",isnull(n.lineaImpresion,'')"+
        ",isnull(n.nombre,'')  "+
        "from tblBonoVendedorConfiguracionDetalle bvcd  "+
        "left join tblNiveles n on n.id = bvcd.idLinea ";

        private readonly IBonoVendedorConfiguracionDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase for picking the transaction and idUsuario for audit stamping.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosBonoVendedorConfiguracion(IBonoVendedorConfiguracionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public BonoVendedorConfiguracion ObtenerConfiguracion()
        {
            BonoVendedorConfiguracion bonoVendedorConfiguracion = this.ObtenerBonoVendedorConfiguracion();
            return bonoVendedorConfiguracion;
        }

        /// <summary>
        /// If the query returns no rows, the starting object is returned: an empty configuration
        /// with a non-null InformacionGenerica, Id at its default and no Detalle loaded.
        /// </summary>
        private BonoVendedorConfiguracion ObtenerBonoVendedorConfiguracion()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query runs under the current transaction for the session's database, so it reads
            // on the same connection and transaction as that unit of work.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            BonoVendedorConfiguracion bonoVendedorConfiguracion= new BonoVendedorConfiguracion(){InformacionGenerica= new InformacionGenerica()};
            System.Data.DataTable dt = serviciosBaseDatos.ObtenerDataTable(transaction, _select);
            // Because of top 1, the loop runs at most once. Each iteration replaces the object
            // built before it.
            foreach (System.Data.DataRow row in dt.Rows)
            {
                // Alta is converted without a DBNull check, so the alta column must be non-null;
                // Convert.ToDateTime on DBNull.Value throws InvalidCastException. The user clave
                // must also convert to an integer.
                bonoVendedorConfiguracion = new BonoVendedorConfiguracion()
                {
                     Id                    =Convert.ToInt32( row[0])
                    ,ClientesActivos       =Convert.ToDecimal(row[1])
                    ,ClientesNuevos        =Convert.ToDecimal(row[2])
                    ,CarteraCredito        =Convert.ToDecimal(row[3])
                    ,MargenUtilidad        =Convert.ToDecimal(row[4])
                    ,InformacionGenerica   =new InformacionGenerica()
                        {
                             Alta          =new Nullable<DateTime>(Convert.ToDateTime(row[5]))
                            ,Comentario    =row[8].ToString()
                            ,CodigoPersona =new UsuarioDTO()
                                {
                                    Id      =Convert.ToInt32(row[9])
                                   ,Clave   =Convert.ToInt32( row[10])
                                   ,Nombre  =row[11].ToString()
                                }
                        }
                };

                // Detail lines and the Baja and Cambio dates are filled only for a positive Id;
                // otherwise they keep their defaults.
                if (bonoVendedorConfiguracion.Id > 0)
                {
                    // The filter is formatted from the integer Id. For example, Id 7 appends "
                    // where bvcd.idBonoVendedorConfiguracion=7 " to _selectDetalle.
                    bonoVendedorConfiguracion.Detalle = this.ObtenerBonoVendedorConfiguracionDetalle(string.Format(" where bvcd.idBonoVendedorConfiguracion={0} ", bonoVendedorConfiguracion.Id));

                    // Baja and Cambio are nullable in the table. A DBNull leaves the property
                    // unset instead of throwing in the conversion.
                    if (row[6].GetType() != typeof(DBNull))
                    {
                        bonoVendedorConfiguracion.InformacionGenerica.Baja = new Nullable<DateTime>(Convert.ToDateTime(row[6]));
                    }
                    if (row[7].GetType() != typeof(DBNull))
                    {
                        bonoVendedorConfiguracion.InformacionGenerica.Cambio= new Nullable<DateTime>( Convert.ToDateTime(row[7]));
                    }
                }
            }

            return bonoVendedorConfiguracion;
        }
        
        /// <summary>
        /// With the default empty where, the query returns detail rows for every configuration, not
        /// just one.
        /// </summary>
        private List<BonoVendedorConfiguracionDetalle> ObtenerBonoVendedorConfiguracionDetalle(string where="")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<BonoVendedorConfiguracionDetalle> bonoVendedorConfiguracionDetalle = new List<BonoVendedorConfiguracionDetalle>();
            System.Data.DataTable dt = serviciosBaseDatos.ObtenerDataTable(transaction, _selectDetalle+where);

            BonoVendedorConfiguracionDetalle item;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                 // The parent is a stub holding only the Id from the row, not the configuration
                 // object being loaded by the caller.
                 item= new BonoVendedorConfiguracionDetalle(){
                     Id                                   =Convert.ToInt32(row[0])
                    ,BonoVendedorConfiguracion            =new BonoVendedorConfiguracion(){Id=Convert.ToInt32(row[1])}
                    ,Ponderacion                          =Convert.ToDecimal(row[2])       
                };

                // Column 3 is 0 when the left join found no level, as the isnull in _selectDetalle
                // guarantees. In that case Linea stays null; any positive level id builds a Linea
                // from columns 3–5.
                if (Convert.ToInt32(row[3]) > 0)
                {
                    item.Linea = new Linea()
                    {
                                                             Id=Convert.ToInt32(row[3])
                                                            ,LineaImpresion=row[4].ToString()
                                                            ,Nombre=row[5].ToString()
                    };
                }

                bonoVendedorConfiguracionDetalle.Add(item);
            }

            return bonoVendedorConfiguracionDetalle;
        }


        public BonoVendedorConfiguracion Save(BonoVendedorConfiguracion entity)
        {

            return this.SaveSL(entity);
        }

        /// <summary>
        /// Access check first, then audit stamping, then parent links on the details, then the DAO
        /// save. Every detail must point to this entity before the save.
        /// </summary>
        public BonoVendedorConfiguracion SaveSL(BonoVendedorConfiguracion entity)
        {


            // Guardar en Sistema Local
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosUsuario = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosUsuario.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Creating InformacionGenerica when absent lets the stamping lines below run without a
            // null reference.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            // Alta is overwritten with today's date at midnight, even if the caller supplied a
            // value.
            entity.InformacionGenerica.Alta = new Nullable<DateTime>( DateTime.Today);
                // sm.idUsuario must render as integer text; int.Parse throws FormatException
                // otherwise and the save is not reached.
                entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));

                // Entity.Detalle must not be null here, or the foreach throws
                // NullReferenceException. Each line gets this entity as its parent so the saved
                // children reference it.
                foreach(var item in entity.Detalle)
                {
                    item.BonoVendedorConfiguracion = entity;

                }

                return _DAO.Save(entity);
        }

        public BonoVendedorConfiguracion FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public BonoVendedorConfiguracion FindByIdSL(int id)
        {

            return _DAO.FindById(id);
        }

        public IList<BonoVendedorConfiguracion> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<BonoVendedorConfiguracion> FindAllSL()
        {

            return _DAO.FindAll();
        }

        public BonoVendedorConfiguracion Update(BonoVendedorConfiguracion entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Unlike SaveSL, an existing Alta is kept. It is set to today only when
        /// InformacionGenerica was missing, while Cambio and CodigoPersona are always replaced.
        /// </summary>
        public BonoVendedorConfiguracion UpdateSL(BonoVendedorConfiguracion entity)
        {

            // Guardar en Sistema Local
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosUsuario = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The transaction and serviciosBaseDatos are obtained here, but the update below goes
            // through _DAO.Update.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            bool accesoValido = serviciosUsuario.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            if(entity.InformacionGenerica==null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
                entity.InformacionGenerica.Alta= new Nullable<DateTime>(DateTime.Today);
            }

            entity.InformacionGenerica.Cambio = new Nullable<DateTime>(DateTime.Today);
            // The current user id from the session becomes the audit person. For example, an
            // idUsuario of 12 stores a UsuarioDTO with Id 12.
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(){Id=Convert.ToInt32(sm.idUsuario)};

            // Re-links every detail line to this entity before the update, as in SaveSL; a null
            // Detalle throws here.
            foreach(var item in entity.Detalle)
            {
                item.BonoVendedorConfiguracion = entity;

            }

            return _DAO.Update(entity);
        }

        public void Delete(BonoVendedorConfiguracion entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Deletion skips both the access check and the audit stamping done by save and update.
        /// </summary>
        public void DeleteSL(BonoVendedorConfiguracion entity)
        {

            _DAO.MakeTransient(entity);
        }


    }
    #endregion

}
