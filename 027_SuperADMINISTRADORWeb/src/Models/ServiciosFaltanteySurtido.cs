/*
 * Provides the service layer for FaltanteySurtido records over the DAO given to the constructor,
 * and fetches its other services from the Spring application context on each call. SaveSL is the
 * main write path. It stamps the server time, then either updates a record and writes a Bitacora
 * entry, or checks the key of a new record and inserts it. CancelarFaltanteySurtido either cancels
 * softly, marking the record and saving a reversal record through SaveSL, or checks authorization,
 * deletes through the DAO and logs a removal. Other methods build HQL filters, turn client arrays
 * into unsaved entities and compute the next key as the yearly maximum plus one. The
 * SessionManager field supplies user, company and branch names and the connection string to every
 * Bitacora entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Passes the DAO to the ServiciosBarraBotones base with int keys and keeps its own typed
    /// reference, so the DAO-specific queries below use the same instance as the base class.
    /// </summary>
    public class ServiciosFaltanteySurtido : ServiciosBarraBotones<FaltanteySurtido, int>, IServiciosFaltanteySurtido
    {
        /// <summary>
        /// Same instance the base class holds; all reads and writes in this class go through it.
        /// </summary>
        private readonly IFaltanteySurtidoDAO _DAO;
        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();
        /// <summary>
        /// Supplies the user id, user, company and branch names and connection string for Bitacora
        /// entries; idUsuario goes through int.Parse, so a non-numeric session value throws
        /// FormatException.
        /// </summary>
        private SessionManager sm = new SessionManager();
        protected IList<string> _movimientoSinModificar = new List<string>();

        #region Constructors

        public ServiciosFaltanteySurtido(IFaltanteySurtidoDAO dao) : base(dao)
        {
            this._DAO = dao;
        }

        #endregion

        #region implementacion GenericServices
        /// <summary>
        /// Picks Update when Id is non-zero and Save (insert) when it is zero, and returns the same
        /// instance. Unlike SaveSL it does not stamp the time, check for a duplicate key or write
        /// to the Bitacora.
        /// </summary>
        public FaltanteySurtido Save(FaltanteySurtido objMovInv)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosAcumuladoInventario ServiciosAcumuladoInventario = (IServiciosAcumuladoInventario)context.GetObject("ServiciosAcumuladoInventario");

            if (objMovInv.Id != 0)
            {
                _DAO.Update(objMovInv);
            }
            else
            {
                _DAO.Save(objMovInv);
            }
            return objMovInv;
        }


        /// <summary>
        /// Returns the same instance it receives, possibly with a changed Clave. Existing records
        /// (Id non-zero) are updated and logged as a change. New records are inserted only if the
        /// key check does not report a duplicate. CancelarFaltanteySurtidoNueva relies on both
        /// branches: it inserts its reversal record here and then updates the original here.
        /// </summary>
        public FaltanteySurtido SaveSL(FaltanteySurtido entidad, NHibernate.IStatelessSession SlSession = null, FaltanteySurtido idMovtoCancelar = null,
            bool regenerarKardex = false, bool esTraspaso = false, List<int> traspasoDestino = null, List<long> idsComprobanteVentaDetalle = null,
            bool esProcesoKIT = false, bool esVentaPaquete = false)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBitacora serviceBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
            IServiciosAcumuladoInventario ServiciosAcumuladoInventario = (IServiciosAcumuladoInventario)context.GetObject("ServiciosAcumuladoInventario");
            IServiciosCategoriaArticulo ServiciosCategoriaArticulo = (IServiciosCategoriaArticulo)context.GetObject("ServiciosCategoriaArticulo");

            // Runs before either branch, so both updates and inserts store the date of
            // entidad.Fecha combined with the current server clock time; any time of day the
            // caller set is replaced.
            PonerHoraServidor(entidad);

            if (entidad.Id != 0)
            {
                _DAO.Update(entidad);

                string descripcionBitacora = string.Empty;

                if (entidad != null)
                {
                    string contenidoPoliza = string.Empty;
                    // The policy type shown in the log is the Clave of the category looked up by
                    // id, so entidad.CategoriaArticulo must be set and must exist.
                    int IdTipoPoliza = ServiciosCategoriaArticulo.FindById(entidad.CategoriaArticulo.Id).Clave;

                    // A set FechaCancelado marks this update as the cancellation step made by
                    // CancelarFaltanteySurtidoNueva rather than an ordinary edit. The date is
                    // written as day/abbreviated month/year in upper case, and the month
                    // abbreviation follows the current culture.
                    if (entidad.FechaCancelado.HasValue)
                    {
                        contenidoPoliza = "Se marco como Cancelado el Movimiento de Inventario original,Tipo Poliza: " + IdTipoPoliza + ", Folio :" + entidad.Clave + " con fecha :" + entidad.Fecha.ToString("dd/MMM/yyyy").ToUpper();
                    }
                    else
                    {
                        contenidoPoliza = "Se Modifico el Movimiento de Inventario,Tipo Poliza: " + IdTipoPoliza + ", Folio :" + entidad.Clave + " con fecha :" + entidad.Fecha.ToString("dd/MMM/yyyy").ToUpper();
                    }


                    // Company, branch and user names come from the session, not from the entity;
                    // only the ids come from entidad.
                    Bitacora bitacora = new Bitacora
                    {
                        Catalogo = "FaltanteySurtido",
                        Fecha = DateTime.Now,
                        Descripcion = contenidoPoliza,
                        IdEmpresa = entidad.Empresa.Id,
                        NombreEmpresa = sm.nombreEmpresa.ToString(),
                        IdSucursal = entidad.Sucursal.Id,
                        NombreSucursal = sm.nombreSucursal.ToString(),
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Cambio
                    };
                    // Written with the session's connection string, after the DAO update has
                    // already run.
                    serviceBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }
            }
            else
            {
                bool existeClave = false;

                // Style 112 converts Fecha to yyyyMMdd text, so the BETWEEN with equal bounds
                // matches the whole calendar day whatever the time. Together with company, branch,
                // category and Clave this selects records sharing the new record's key on that
                // day. Values are concatenated straight into the HQL text.
                IList<FaltanteySurtido> lstFaltanteySurtido = new List<FaltanteySurtido>(_DAO.FindObjectsByQuery("from FaltanteySurtido fs where  fs.Empresa.Id = " + entidad.Empresa.Id + " and fs.Sucursal.Id = " + entidad.Sucursal.Id + " and fs.CategoriaArticulo.Id = " + entidad.CategoriaArticulo.Id + " and convert(varchar,fs.Fecha,112) between '" + entidad.Fecha.ToString("yyyyMMdd") + "' and '" + entidad.Fecha.ToString("yyyyMMdd") + "' and fs.Clave = " + entidad.Clave, 1).Cast<FaltanteySurtido>());

                if (!existeClave)
                {
                    bool claveExistente = false;
                    // The key check is skipped for records that already carry FechaCancelado, such
                    // as the reversal record built in CancelarFaltanteySurtidoNueva, so that
                    // record is inserted with the original record's Clave.
                    if (!entidad.FechaCancelado.HasValue)
                    {
                        try
                        {
                            string[] propiedades = { "Empresa.Id", "Sucursal.Id", "CategoriaArticulo.Id", "Clave" };
                            object[] valoresPropiedades = { entidad.Empresa.Id, entidad.Sucursal.Id, entidad.CategoriaArticulo.Id, entidad.Fecha.Year, entidad.Fecha.Month, entidad.Clave };
                            // The base-class check reports a duplicate by throwing
                            // ClaveExistenteException, not by a return value; when it returns
                            // normally the key is free.
                            ExisteEntidadPorClave(propiedades, valoresPropiedades);
                        }
                        catch (ClaveExistenteException CEE)
                        {
                            // When the exception carries a replacement key, the entity takes it
                            // and claveExistente becomes true, so the insert below is skipped and
                            // the caller gets back an unsaved entity holding the new Clave.
                            if (!string.IsNullOrEmpty(CEE.ClaveNueva.ToString()))
                            {
                                entidad.Clave = int.Parse(CEE.ClaveNueva);
                                claveExistente = true;
                            }
                        }
                        catch (Exception)
                        {
                            // Any other failure in the check is replaced by a VelleLioException
                            // with code 0, and the original exception is not kept.
                            claveExistente = true;
                            throw new VelleLioException("Error al grabar el Movimiento de Inventarios, no se pudo realizar la operación", 0, "");
                        }
                    }
                    // The insert happens only when no duplicate was reported, either because the
                    // check passed or because it was skipped for a cancelled record.
                    if (!claveExistente)
                    {

                        _DAO.Save(entidad);
                    }
                }
            }
            return entidad;
        }

        /// <summary>
        /// Hands out the DAO's stateless session so callers can pass it to methods that accept an
        /// NHibernate.IStatelessSession.
        /// </summary>
        public NHibernate.IStatelessSession OpenStatelessSession()
        {
            return _DAO.OpenStatelessSession();
        }

        #endregion

        #region Implementaciones Especificas

        /// <summary>
        /// Busca el FaltanteySurtido por Fecha, para ver si existe o no
        /// </summary>
        /// <param name="idEmpresa">Id empresa</param>
        /// <param name="idSucursal">Id sucursal</param>
        /// <param name="idCategoriaArticulo">Id categoria</param>
        /// <param name="fecha">Fecha de la poliza</param>
        /// <param name="numero">Numero de poliza</param>
        /// <returns>Devuelve el faltante y surtido encontrado</returns>
        public FaltanteySurtido ObtenerFaltanteySurtidoPorPropiedades(int idEmpresa, int idSucursal,
            int idCategoriaArticulo, DateTime fecha, int numero)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            int tipoMov = 1;
            FaltanteySurtido mov = new FaltanteySurtido();

            string[] propiedades = { "Empresa.Id", "Sucursal.Id", "CategoriaArticulo.Id", "Clave", "Anio", "Mes" };
            object[] valoresPropiedades = { idEmpresa, idSucursal, idCategoriaArticulo, numero, fecha.Year, fecha.Month };
            // The lookup runs in the DAO with movement type fixed at 1; it returns whatever the
            // DAO finds for company, branch, category, date and number.
            mov = _DAO.BuscarFaltanteySurtidoPorEmpresaSucursal(idEmpresa, idSucursal, idCategoriaArticulo, fecha, numero, tipoMov);
            return mov;
        }

        /// <summary>
        /// Busca en la tabla de faltantes y surtidos la ultima clave de la categoria en la fecha indicada
        /// </summary>
        /// <param name="idEmpresa">Id empresa</param>
        /// <param name="idSucursal">Id sucursal</param>
        /// <param name="idCategoriaArticulo">Id categoria</param>
        /// <param name="fecha">Fecha</param>
        /// <param name="SlSession">Sesion de NHibernate de solo lectura</param>
        /// <returns>Devuelve la última clave en la tabla de faltantes y surtidos</returns>
        public int ObtenerClaveSiguienteFaltanteySurtido(int idEmpresa, int idSucursal,
            int idCategoriaArticulo, DateTime fecha, NHibernate.IStatelessSession SlSession = null)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCategoriaArticulo ServiciosCategoriaArticulo = (IServiciosCategoriaArticulo)context.GetObject("ServiciosCategoriaArticulo");
            int tipoMov = 1;
            // Movement type is fixed at 1. The optional stateless session is forwarded as given,
            // so a null value leaves the choice of session to the DAO.
            return _DAO.ObtenerClaveSiguienteFaltanteySurtido(idEmpresa, idSucursal, idCategoriaArticulo, fecha, tipoMov, SlSession);
        }

        /// <summary>
        /// Obtiene un FaltanteySurtido p/ empresa,sucursal,categoria articulo,fecha
        /// </summary>
        /// <param name="idEmpresa">Id empresa</param>
        /// <param name="idSucursal">Id sucursal</param>
        /// <param name="idCategoriaArticulo">Id categoria articulo</param>
        /// <param name="fecha">Fecha</param>
        /// <returns>Faltante y surtido buscado</returns>
        public FaltanteySurtido ObtenerFaltanteySurtidoPorCategoriaArticulo(int idEmpresa, int idSucursal, int idCategoriaArticulo, DateTime fecha)
        {
            // Pure delegation; how the date is matched is defined by the DAO.
            return _DAO.ObtenerFaltanteySurtido(idEmpresa, idSucursal, idCategoriaArticulo, fecha);
        }

        public FaltanteySurtido ObtenerFaltanteySurtido(int Id, int IdEmpresa, int idSucursal, int idCuentaInventario, int folio, List<FaltanteySurtido> detalleFaltanteySurtido, string fecha, string hora,
            string observaciones, int idConceptoEntradas, int idConceptoSalidas)
        {
            FaltanteySurtido miFaltanteySurtido = new FaltanteySurtido();
            return miFaltanteySurtido;
        }

        /// <summary>
        /// Turns a client array into unsaved entities. Each element must itself be an Array read by
        /// position: 0 company, 1 branch, 2 category, 3 numeric status, 4 date, 5 article, 6
        /// requested quantity, 7 supplied quantity, 8 supplying branch, 9 Baja flag, 10
        /// observations, 11 packed detail string. A null input returns null rather than an empty
        /// list, and an empty array returns an empty list.
        /// </summary>
        public List<FaltanteySurtido> GetListDetail(int IdEmpresa, int idSucursal, int idEstatusCaptura, string fecha, Array listArray, int idUsuarioSession)
        {
            if (listArray == null)
            {
                return null;
            }

            List<FaltanteySurtido> lstFaltanteySurtido = new List<FaltanteySurtido>();
            for (int i = 0; i < listArray.Length; i++)
            {
                FaltanteySurtido mov = new FaltanteySurtido();

                // Every element must be an Array and every position must hold the expected type;
                // otherwise the cast throws InvalidCastException.
                Array row = (Array)listArray.GetValue(i);

                mov.Empresa = (EmpresaDTO)row.GetValue(0);
                mov.Sucursal = (SucursalDTO)row.GetValue(1);
                mov.CategoriaArticulo = (CategoriaArticulo)row.GetValue(2);
                // The status arrives as a number and is cast to EstatusFaltante; a number with no
                // matching member is kept as is without error.
                mov.Estatus = (EstatusFaltante)Convert.ToInt32(row.GetValue(3));
                mov.Fecha = Convert.ToDateTime(row.GetValue(4));
                mov.Articulo = (ArticuloServicio)row.GetValue(5);
                mov.CantidadPedida = Convert.ToDecimal(row.GetValue(6));
                mov.CantidadSurtida = Convert.ToDecimal(row.GetValue(7));
                mov.SucursalSurtio = (SucursalDTO)row.GetValue(8);
                mov.Baja = Convert.ToBoolean(row.GetValue(9));
                // Position 10 must be non-null, because ToString is called on it directly.
                mov.ObservacionesGenerales = row.GetValue(10).ToString();

                // The detail string is split on '.', and each piece becomes one detail movement,
                // so no field inside a piece may contain '.' or it would be cut into separate
                // pieces.
                Array rowMovDetalle = row.GetValue(11).ToString().Split('.');
                LlenadodeMovimientosdeFaltantesySurtidos(mov, rowMovDetalle);

                // Every returned entity has Clave 0, whatever the input held.
                mov.Clave = 0;
                lstFaltanteySurtido.Add(mov);
            }

            return lstFaltanteySurtido;
        }

        /// <summary>
        /// Builds an HQL filter. It starts with "1 = 1" so that each optional condition can begin
        /// with "and". A null or zero id leaves out its condition, and with no arguments at all
        /// every record is returned, ordered by fecha.
        /// </summary>
        public List<FaltanteySurtido> ObtenerListaFaltantesySurtidos(int? IdEmpresa, int? idSucursal, int? idEstatusCaptura, int? idCategoriaArticulo, DateTime? fechaDesde, DateTime? fechaHasta)
        {
            List<FaltanteySurtido> list = null;
            string where = "Where 1 = 1 ";

            if ((IdEmpresa != null) && (IdEmpresa != 0))
            {
                where = where + " and  fs.Empresa.Id =  " + IdEmpresa;
            }
            if ((idSucursal != null) && (idSucursal != 0))
            {
                where = where + " and fs.Sucursal.Id =  " + idSucursal;
            }
            if ((idEstatusCaptura != null) && (idEstatusCaptura != 0))
            {
                where = where + " and fs.Estatus =  '" + (EstatusFaltante)idEstatusCaptura.Value + "'";
            }
            if ((idCategoriaArticulo != null) && (idCategoriaArticulo != 0))
            {
                where = where + " and fs.CategoriaArticulo.Id =  " + idCategoriaArticulo;
            }
            // Style 112 gives yyyyMMdd text, which sorts like the date and ignores the time, so
            // both bounds include whole days. If only fechaDesde is given the filter becomes ">=
            // that day", and if only fechaHasta is given it becomes "<= that day".
            if (fechaDesde != null && fechaHasta != null)
            {
                where = where + " and convert(varchar,fs.Fecha,112) between '" + fechaDesde.Value.ToString("yyyyMMdd") + "' and '" + fechaHasta.Value.ToString("yyyyMMdd") + "'";
            }
            if (fechaDesde != null && fechaHasta == null)
            {
                where = where + " and convert(varchar,fs.Fecha,112) >= '" + fechaDesde.Value.ToString("yyyyMMdd") + "' ";
            }
            if (fechaDesde == null && fechaHasta != null)
            {
                where = where + " and convert(varchar,fs.Fecha,112) <= '" + fechaHasta.Value.ToString("yyyyMMdd") + "' ";
            }

            // Filter values are concatenated into the HQL text rather than passed as parameters.
            list = new List<FaltanteySurtido>(_DAO.FindObjectsByQuery("from FaltanteySurtido fs " + where + " order by fecha ", 1).Cast<FaltanteySurtido>());

            return list;
        }

        /// <summary>
        /// Parses each piece from GetListDetail by splitting it on '¬'. Fields 1 through 9 are
        /// read, so a piece with fewer than ten fields throws IndexOutOfRangeException. An empty
        /// field leaves its property at the default. Numbers and dates are parsed with the current
        /// culture and throw FormatException on bad text. The entity's MovimientosDetalle is
        /// replaced, not appended to.
        /// </summary>
        private static void LlenadodeMovimientosdeFaltantesySurtidos(FaltanteySurtido objDetail, Array row)
        {
            IList<FaltanteySurtidoDetalle> lstMoviminetos = new List<FaltanteySurtidoDetalle>();
            foreach (string rowMov in row)
            {
                string[] rowMovDetalle = rowMov.Split('¬');
                FaltanteySurtidoDetalle movDetalle = new FaltanteySurtidoDetalle();
                // Sets the back reference so each detail points at its parent entity.
                movDetalle.FaltanteySurtido = objDetail;
                if (!string.IsNullOrEmpty(rowMovDetalle[1]))
                {
                    // Only the id is filled; the EmpresaDTO is a stub carrying just the key.
                    movDetalle.EmpresaSurtio = new EmpresaDTO { Id = int.Parse(rowMovDetalle[1]) };
                }
                if (!string.IsNullOrEmpty(rowMovDetalle[2]))
                {
                    movDetalle.SucursalSurtio = new SucursalDTO { Id = int.Parse(rowMovDetalle[2]) };
                }
                DateTime? fechaMovto = null;
                if (!string.IsNullOrEmpty(rowMovDetalle[3]))
                {
                    fechaMovto = DateTime.Parse(rowMovDetalle[3]);
                    movDetalle.FechaMovto = fechaMovto.Value;
                }
                DateTime? horaMovto = null;
                if (!string.IsNullOrEmpty(rowMovDetalle[4]))
                {
                    horaMovto = DateTime.Parse(rowMovDetalle[4]);
                    movDetalle.HoraMovto = horaMovto.Value;
                }
                if (!string.IsNullOrEmpty(rowMovDetalle[5]))
                {
                    movDetalle.UsuarioMovto = new UsuarioDTO { Id = int.Parse(rowMovDetalle[5]) };
                }
                if (!string.IsNullOrEmpty(rowMovDetalle[6]))
                {
                    // Enum.Parse takes a member name (case-sensitive) or a numeric string, and
                    // throws ArgumentException for an unknown name.
                    movDetalle.AccionRealizada = (EstatusFaltante)Enum.Parse(typeof(EstatusFaltante),rowMovDetalle[6]);
                }
                if (!string.IsNullOrEmpty(rowMovDetalle[7]))
                {
                    // decimal.Parse follows the current culture's decimal separator.
                    movDetalle.CantidadSurtida = decimal.Parse(rowMovDetalle[7]);
                }
                if (!string.IsNullOrEmpty(rowMovDetalle[8]))
                {
                    movDetalle.ObservacionesMovto = rowMovDetalle[8];
                }
                if (!string.IsNullOrEmpty(rowMovDetalle[9]))
                {
                    movDetalle.VentaDetalle = null;
                }

                lstMoviminetos.Add(movDetalle);
            }

            objDetail.MovimientosDetalle = lstMoviminetos;
        }

        /// <summary>
        /// Builds or refreshes an unsaved entity from form values. A non-zero Id loads the record
        /// with FindById, and a zero Id starts a new one with an empty detail list. Company, branch
        /// and category are replaced by stubs that carry only ids. The result must still be saved
        /// through Save or SaveSL.
        /// </summary>
        public FaltanteySurtido ObtenerFaltanteySurtido(int Id, int IdEmpresa, int idSucursal, int idCategoriaArticulo, int polizaNumero, List<FaltanteySurtido> detalleFaltanteySurtido, string fecha, string hora,
            string observaciones, bool tipoMovimientoManual)
        {
            FaltanteySurtido miFaltanteySurtido = new FaltanteySurtido();

            if (!Id.Equals(0))
            {
                // If no record has this Id, the later property assignments run on whatever
                // FindById returns.
                miFaltanteySurtido = FindById(Id);
            }
            else
            {
                miFaltanteySurtido = new FaltanteySurtido();
                miFaltanteySurtido.MovimientosDetalle = new List<FaltanteySurtidoDetalle>();
            }

            string year;
            string mes;
            if (!Id.Equals(0))
            {
                year = miFaltanteySurtido.Fecha.Year.ToString();
                mes = miFaltanteySurtido.Fecha.Month.ToString("0#");
                miFaltanteySurtido.Id = Id;
            }
            else
            {
                year = Convert.ToDateTime(fecha).Year.ToString();
                mes = Convert.ToDateTime(fecha).Month.ToString().PadLeft(2,'0');
                miFaltanteySurtido.Id = Id;
            }

            // Stub references with only the Id set; the DAO resolves them when the entity is
            // saved.
            miFaltanteySurtido.Empresa = new EmpresaDTO { Id = IdEmpresa };
            miFaltanteySurtido.Sucursal = new SucursalDTO { Id = idSucursal };
            miFaltanteySurtido.CategoriaArticulo = new CategoriaArticulo { Id = idCategoriaArticulo };
            // Only new records that are not marked manual get a computed key; existing records and
            // manual ones keep the polizaNumero passed in.
            if ((Id == 0) && (!tipoMovimientoManual))
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosFaltanteySurtido serviceMovInv = (IServiciosFaltanteySurtido)context.GetObject("ServiciosFaltanteySurtido");
                // Goes through the service registered in the context and passes movement type 2.
                // ObtenerNuevoFolio filters only on the year of the date passed, so the month and
                // the first-of-month day do not change the result.
                int polizaNumero2 = serviceMovInv.ObtenerNuevoFolio(idCategoriaArticulo, 2, IdEmpresa, idSucursal, new DateTime(miFaltanteySurtido.Fecha.Year, miFaltanteySurtido.Fecha.Month, 1));
                polizaNumero = polizaNumero2;
            }
            // Final key: the computed one, or the caller's value as explained above.
            miFaltanteySurtido.Clave = polizaNumero;

            //// Lleno el detalle
            IList<FaltanteySurtidoDetalle> lstMovimientosDetalles = new List<FaltanteySurtidoDetalle>();
            miFaltanteySurtido.ObservacionesGenerales = observaciones;

            DateTime horaActual = DateTime.Now;
            // The "0#" format pads each part to two digits, so 7 hours, 5 minutes and 3 seconds
            // become "07:05:03". This string then replaces the hora argument, so a time supplied
            // by the caller is never used.
            string horaMinSeg = horaActual.TimeOfDay.Hours.ToString("0#") + ":" + horaActual.TimeOfDay.Minutes.ToString("0#") + ":" + horaActual.TimeOfDay.Seconds.ToString("0#");

            hora = horaMinSeg;

            if (miFaltanteySurtido.Id.Equals(0))
            {
                // A new record gets the form's date plus the current clock time in both Hora and
                // Fecha. The fecha text must parse in the current culture, or DateTime.Parse
                // throws.
                miFaltanteySurtido.Hora = DateTime.Parse(fecha + " " + hora);
                miFaltanteySurtido.Fecha = miFaltanteySurtido.Hora;
            }
            else
            {
                // An existing record whose fecha parses to DateTime.MinValue gets the current
                // moment. Otherwise it gets the form's date plus the current clock time, and its
                // Hora is left unchanged.
                if (DateTime.Parse(fecha) == DateTime.MinValue) // si la fecha esta vacia se pone la del momento.
                {
                    miFaltanteySurtido.Fecha = DateTime.Now;
                }
                else
                {
                    miFaltanteySurtido.Fecha = DateTime.Parse(fecha + " " + hora);
                }

            }

            return miFaltanteySurtido;
        }

        /// <summary>
        /// Finds the record linked to a sales document detail line by that line's id; the result is
        /// whatever the DAO returns.
        /// </summary>
        public FaltanteySurtido ObtenerFaltanteySurtido(long idDoctoVtaDetalle)
        {
            FaltanteySurtido fs = _DAO.ObtenerFaltanteySurtidoPorIdDocumentoDetalle(idDoctoVtaDetalle);
            return fs;
        }

        /// <summary>
        /// Next key is the highest Clave for the category, company and branch within fecha's year,
        /// plus one. For example a maximum of 41 yields 42. The month and day of fecha do not
        /// affect the result.
        /// </summary>
        public int ObtenerNuevoFolio(int idCategoriaArticulo, int tipoMov, int idEmpresa, int idSucursal, DateTime fecha)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCategoriaArticulo ServiciosCategoriaArticulo = (IServiciosCategoriaArticulo)context.GetObject("ServiciosCategoriaArticulo");
            CategoriaArticulo cat = ServiciosCategoriaArticulo.FindById(idCategoriaArticulo);

            int numeroPoliza = 0;
            object objValor = null;
            System.Text.StringBuilder query2 = new System.Text.StringBuilder(" select  max(m.Clave) from FaltanteySurtido as m ");
            query2.Append(" where m.CategoriaArticulo.Id = " + idCategoriaArticulo + " and  m.Empresa.Id = " + idEmpresa + " and Sucursal.Id = " + idSucursal);
            query2.Append(" and year(m.Fecha) = " + fecha.Year);
            objValor = _DAO.FindObjectsByQuery(query2.ToString(), 1);

            // max() over no matching rows gives null, so the first key of a year is 1.
            if (((System.Collections.ArrayList)(objValor))[0] == null)
            {
                numeroPoliza = 1;
            }
            else
            {
                // Unboxing to int requires the query to return an Int32; any other numeric type
                // throws InvalidCastException.
                numeroPoliza = (int)((System.Collections.ArrayList)(objValor))[0];
                numeroPoliza++;
            }

            return numeroPoliza;
        }

        #endregion

        #region Cancelar Faltante y Surtido
        /// <summary>
        /// Pasar a estatus Cancelado el mov de inventario y eliminar los registros de movdetalle o crear un movimiento de 
        /// reversa.
        /// </summary>
        public void CancelarFaltanteySurtido(FaltanteySurtido fs, DateTime fechaCancelado, bool eliminarRegistros = false, bool regeneracionAutomaticaKardex = false, int iUsuarioAutoriza = 0,
                                            string strContrasenaUsuarioAutoriza = "", bool solicitarAutorizacionEliminar = true, bool esTraspaso = false, List<int> datosDestino = null, List<long> idsVentaComprobante = null)
        {
            // Has two paths. When eliminarRegistros is false, the record is cancelled softly
            // through CancelarFaltanteySurtidoNueva. When it is true, the optional authorization
            // check runs, the rows are removed through the DAO and a removal entry is logged.
            IApplicationContext context = ContextRegistry.GetContext();
            IArticuloCosteoDAO dao = (IArticuloCosteoDAO)context.GetObject("ArticuloCosteoDAO");
            IServiciosBitacora serviceBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
            IServiciosConfiguracionGlobal serviceConfGlobal = context.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosUsuario serviceUsuario = context.GetObject("ServiciosUsuario") as IServiciosUsuario;

            if (!eliminarRegistros)
            {
                CancelarFaltanteySurtidoNueva(fs, fechaCancelado);
            }
            else
            {
                bool puedeEliminar = true;

                if (puedeEliminar)
                {
                    if (solicitarAutorizacionEliminar)
                    {
                        bool SolicitarAutorizacion = false;
                        // Whether authorization is needed is read per company and branch. A
                        // missing setting means no authorization, and a present Valor goes through
                        // bool.Parse, so text other than True or False (any case) throws
                        // FormatException.
                        ConfiguracionGlobal objConfigGlobal = serviceConfGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                                                                            new object[] { "DiversosInventariosSolicitarAutorizacionCancelar", fs.Empresa.Id, fs.Sucursal.Id });
                        if (objConfigGlobal == null)
                        {
                            SolicitarAutorizacion = false;
                        }
                        else SolicitarAutorizacion = bool.Parse(objConfigGlobal.Valor);

                        int idUsuario = int.Parse(sm.idUsuario.ToString());
                        // The allowed authorizers belong to the user of the first detail line, so
                        // fs.MovimientosDetalle needs at least one line with UsuarioMovto set. Up
                        // to three authorizers are collected, and empty slots are skipped.
                        Usuario objUsuarioEliminan = serviceUsuario.ObtenerUsuariosEliminan(fs.MovimientosDetalle[0].UsuarioMovto.Id);
                        IList<UsuarioDTO> UsuariosMuestra = new List<UsuarioDTO>();
                        if (objUsuarioEliminan.UsuarioAutorizaEliminarUno != null)
                        {
                            UsuariosMuestra.Add(objUsuarioEliminan.UsuarioAutorizaEliminarUno);
                        }
                        if (objUsuarioEliminan.UsuarioAutorizaEliminarDos != null)
                        {
                            UsuariosMuestra.Add(objUsuarioEliminan.UsuarioAutorizaEliminarDos);
                        }
                        if (objUsuarioEliminan.UsuarioAutorizaEliminarTres != null)
                        {
                            UsuariosMuestra.Add(objUsuarioEliminan.UsuarioAutorizaEliminarTres);
                        }

                        Boolean encontradoUsuario = false;
                        // Given authorizers {5, 9}: iUsuarioAutoriza 5 is found and must then pass
                        // the password check, while iUsuarioAutoriza 7 throws code 4. With
                        // iUsuarioAutoriza 0 and session user 9 no authorization is needed, but
                        // session user 7 throws code 2. A wrong password throws code 3.
                        if (SolicitarAutorizacion)
                        {
                            if (iUsuarioAutoriza > 0)
                            {
                                foreach (UsuarioDTO usrAux2 in UsuariosMuestra)
                                {
                                    UsuarioDTO usr = usrAux2;
                                    if (usr.Id == iUsuarioAutoriza)
                                    {
                                        encontradoUsuario = true;
                                        break;
                                    }
                                }
                                if (!encontradoUsuario)
                                {
                                    throw new VelleLioException("El Usuario no esta autorizado para eliminar el Movimiento, favor de seleccionar otro.", 4, "");
                                }
                            }
                            else
                            {
                                foreach (UsuarioDTO usrAux2 in UsuariosMuestra)
                                {
                                    UsuarioDTO usr = usrAux2;
                                    if (usr.Id == idUsuario)
                                    {
                                        SolicitarAutorizacion = false;
                                        encontradoUsuario = true;
                                        break;
                                    }
                                }
                            }
                            if (SolicitarAutorizacion)
                            {
                                if (iUsuarioAutoriza.Equals(0))
                                    throw new VelleLioException("Se requiere Autorización para eliminar el Movimiento.", 2, "");
                                if (!serviceUsuario.ValidarContrasenaUsuario(iUsuarioAutoriza, strContrasenaUsuarioAutoriza))
                                {
                                    throw new VelleLioException("Contraseña incorrecta del Usuario que autoriza, verifique.", 3, "");
                                }
                            }
                        }
                    }
                }

                // objtmp refers to the same object as fs, so the log below reads the entity's
                // in-memory values after its rows are gone.
                FaltanteySurtido objtmp = new FaltanteySurtido();
                objtmp = fs;
                // MakeTransient runs only when the DAO reports that the records were removed; the
                // Bitacora entry below is written either way.
                if (_DAO.EliminarRegistrosFaltanteySurtidoyCosteo(fs))
                {
                    _DAO.MakeTransient(fs);
                }
                string descripcionBitacora = string.Empty;

                if (objtmp != null)
                {
                    // Unlike SaveSL, the policy type here is the entity's own category Clave, and
                    // the company and branch names come from the entity rather than the session.
                    string contenidoPoliza = "Se eliminó el Movimiento de Inventario" + ",Tipo Poliza: " + objtmp.CategoriaArticulo.Clave + ", Folio :" + objtmp.Clave + " con fecha :" + objtmp.Fecha.ToString("dd/MMM/yyyy").ToUpper();

                    Bitacora bitacora = new Bitacora
                    {
                        Catalogo = "FaltanteySurtido",
                        Fecha = DateTime.Now,
                        Descripcion = contenidoPoliza,
                        IdEmpresa = objtmp.Empresa.Id,
                        NombreEmpresa = objtmp.Empresa.Nombre,
                        IdSucursal = objtmp.Sucursal.Id,
                        NombreSucursal = objtmp.Sucursal.Nombre,
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Baja
                    };
                    serviceBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }

                objtmp = null;
            }
        }

        private bool VerificaRegenerarAutomatico(FaltanteySurtido miObject)
        {
            IServiciosConfiguracionGlobal serviceConfGlobal;
            bool regenerarKardex = false;
            bool tieneVentas = false;
            bool tieneCompras = false;
            IApplicationContext context = ContextRegistry.GetContext();
            serviceConfGlobal = context.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            // para no hacer regeneracion automatica si en configuracion global esta la opcion en 0.
            ConfiguracionGlobal objregenKardex = serviceConfGlobal.ObtenerCampoValorByCampo(miObject.Empresa.Id, miObject.Sucursal.Id, "RegenerarAutKardexVenta");
            if (Convert.ToBoolean(objregenKardex.Valor) == true)
            {
                if (tieneVentas)
                {
                    regenerarKardex = true;
                }
            }

            ConfiguracionGlobal objregenKardexCompra = serviceConfGlobal.ObtenerCampoValorByCampo(miObject.Empresa.Id, miObject.Sucursal.Id, "RegenerarAutKardexCompra");
            if (Convert.ToBoolean(objregenKardexCompra.Valor) == true)
            {
                if (tieneCompras)
                {
                    regenerarKardex = true;
                }
            }
            return regenerarKardex;
        }

        /// <summary>
        /// Cancela el movimiento, crea y guarda un movimiento de reversa
        /// </summary>
        public void CancelarFaltanteySurtidoNueva(FaltanteySurtido fs, DateTime fechaCancelado)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviceCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            FaltanteySurtido mov;
            int hora;
            int minuto;
            int segundo;

            // A cancellation date whose time is exactly midnight gets the current clock time
            // added. For example, that day at 00:00:00 with the clock at 14:05:09 becomes that day
            // at 14:05:09.
            if (fechaCancelado.ToString("HH:mm:ss") == "00:00:00") // Si la fecha de cancelacion trae el tiempo en 0, se le agrega el tiempo en este momento
            {
                hora = DateTime.Now.Hour;
                minuto = DateTime.Now.Minute;
                segundo = DateTime.Now.Second;
                fechaCancelado = fechaCancelado.AddHours(hora).AddMinutes(minuto).AddSeconds(segundo);
            }

            // Setting FechaCancelado on the original makes SaveSL log it as cancelled, and it is
            // the value written by the update below.
            fs.FechaCancelado = fechaCancelado;

            //////Lleno un movimiento con los datos originales
            mov = new FaltanteySurtido
            {
                Empresa = fs.Empresa,
                Sucursal = fs.Sucursal,
                CategoriaArticulo = fs.CategoriaArticulo,
                Clave = fs.Clave,
                Fecha = fechaCancelado,
                FechaCancelado = fechaCancelado,
                Hora = fechaCancelado,
                ObservacionesGenerales = " Cancelación del Movimiento Tipo Poliza: " + fs.CategoriaArticulo.Clave + " Fecha: " + fs.Fecha.ToShortDateString() + " Hora : " + fs.Hora.ToShortTimeString() + " Número : " + fs.Clave,
                MovimientosDetalle = new List<FaltanteySurtidoDetalle>()
            };
            // Se crea el movimiento de reversa
            FaltanteySurtidoDetalle a;
            // Builds the reversal record: same company, branch, category and Clave, dated at the
            // cancellation moment, with FechaCancelado set so SaveSL inserts it without a key
            // check. It holds one empty detail per original detail, linked only to the new record,
            // and quantities are not copied. fs.MovimientosDetalle must not be null.
            foreach (FaltanteySurtidoDetalle fst in fs.MovimientosDetalle)
            {
               
                a = new FaltanteySurtidoDetalle
                {
                    FaltanteySurtido = mov
                };
                mov.MovimientosDetalle.Add(a);
            }

            // Actualizar Movimiento a Cancelado
            _DAO.Update(fs);

            // Crear un nuevo movimiento con estatus cancelado
            SaveSL(mov, null, fs);
            // Runs after the direct update and the reversal insert above. Because fs has an Id,
            // SaveSL updates it again: PonerHoraServidor first resets its Fecha and Hora to the
            // same day at the current clock time, and then the cancelled Bitacora entry is
            // written.
            SaveSL(fs);
        }

        private bool ValidoCancelarFaltanteySurtido(FaltanteySurtido fs)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviceCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");
            IServiciosCuentaInventario serviceCuentaInventario = (IServiciosCuentaInventario)context.GetObject("ServiciosCuentaInventario");
            bool tieneDatosInv = true;
            if (fs.MovimientosDetalle.Count > 0)
            {
            }
            else
            {
                tieneDatosInv = true;
            }

            return tieneDatosInv;
        }

        /// <summary>
        /// Mutates and returns the same instance. The date part of Fecha is kept and joined with
        /// the current server time, and the result is parsed back with the current culture. For
        /// example, a Fecha of some day at 00:00 with the clock at 09:03:07 sets both Hora and
        /// Fecha to that day at 09:03:07.
        /// </summary>
        public FaltanteySurtido PonerHoraServidor(FaltanteySurtido mit)
        {
            string HoraMinutosSegundos = string.Empty;
            DateTime horaActual = DateTime.Now;
            DateTime HoraFechaFinal = DateTime.Now;

            string horas = horaActual.TimeOfDay.Hours.ToString("0#");
            string minutos = horaActual.TimeOfDay.Minutes.ToString("0#");
            string segundos = horaActual.TimeOfDay.Seconds.ToString("0#");

            HoraMinutosSegundos = horas + ":" + minutos + ":" + segundos;

            DateTime fechaActual = mit.Fecha;

            bool ExeHora = fechaActual == DateTime.MinValue;

            // The round trip through ToShortDateString and DateTime.Parse depends on the current
            // culture reading back its own short date format.
            HoraFechaFinal = DateTime.Parse(VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(mit.Fecha).ToShortDateString() + " " + HoraMinutosSegundos);

            mit.Hora = HoraFechaFinal;
            mit.Fecha = HoraFechaFinal;
                
            return mit;
        }
        #endregion
        #region ServiciosBarraBotones<FaltanteySurtido,int> Members


        /// <summary>
        /// Delegates to the DAO; this class adds no caching or checks.
        /// </summary>
        public FaltanteySurtido FindById(int idMovimiento)
        {
            return _DAO.FindById(idMovimiento);
        }

        public IList<FaltanteySurtido> FindAll()
        {
            return _DAO.FindAll();
        }

        public FaltanteySurtido Update(FaltanteySurtido entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Uses the same DAO Update as Update; no stateless session is involved.
        /// </summary>
        public FaltanteySurtido UpdateSL(FaltanteySurtido entidad)
        {
            return _DAO.Update(entidad);
        }

        /// <summary>
        /// Removal goes through MakeTransient and is not logged to the Bitacora, unlike the delete
        /// path in CancelarFaltanteySurtido.
        /// </summary>
        public void Delete(FaltanteySurtido entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion


        /// <summary>
        /// Returns the id the DAO finds for a sales document; any value meaning "not found" is
        /// defined by the DAO.
        /// </summary>
        public int ObtenerIdFaltanteySurtidoPorComprobanteVenta(long idVenta)
        {
            return _DAO.ObtenerIdFaltanteySurtidoPorComprobanteVenta(idVenta);
        }
    }

}
