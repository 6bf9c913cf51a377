/*
 * Reads and writes download requests: the CRUD methods forward to the injected DAO through the
 * generic DAO interface, while ObtenerSolicitudesPendientes bypasses the DAO. It fetches a
 * database service from the Spring context, runs a raw SQL query on the session's connection
 * string and maps each returned row into an entity.
 */
using System.Collections.Generic;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSolicitudDescargaXML : ServiciosBarraBotones<Core.SolicitudDescargaXML, int>, IServiciosSolicitudDescargaXML, IGenericServices<Core.SolicitudDescargaXML, int>
    {
        /// <summary>
        /// The same DAO also goes to the base class; this field keeps the specific interface for
        /// the casts below.
        /// </summary>
        private readonly ISolicitudDescargaXMLDAO _DAO;
        /// <summary>
        /// Created per service instance and used only to supply the connection string for the raw
        /// query.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosSolicitudDescargaXML(ISolicitudDescargaXMLDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public Core.SolicitudDescargaXML Save(Core.SolicitudDescargaXML entity)
        {
            // The cast throws InvalidCastException if the injected DAO does not also implement the
            // generic DAO interface.
            return ((IGenericDAO<Core.SolicitudDescargaXML, int>)_DAO).Save(entity);
        }

        public Core.SolicitudDescargaXML FindById(int id)
        {
            return ((IGenericDAO<Core.SolicitudDescargaXML, int>)_DAO).FindById(id);
        }

        public IList<Core.SolicitudDescargaXML> FindAll()
        {
            return ((IGenericDAO<Core.SolicitudDescargaXML, int>)_DAO).FindAll();
        }

        public Core.SolicitudDescargaXML Update(Core.SolicitudDescargaXML entity)
        {
            return ((IGenericDAO<Core.SolicitudDescargaXML, int>)_DAO).Update(entity);
        }

        public void Delete(Core.SolicitudDescargaXML entity)
        {
            ((IGenericDAO<Core.SolicitudDescargaXML, int>)_DAO).MakeTransient(entity);
        }

        public IList<Core.SolicitudDescargaXML> ObtenerSolicitudesPendientes()
        {
            var context = ContextRegistry.GetContext();
            // Resolved by object name on every call, so a missing context entry fails here at run
            // time.
            var _servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<Core.SolicitudDescargaXML> lstDetalles = new List<Core.SolicitudDescargaXML>();

            string cadena = sm.cadenaConexion;
            // Only rows with estadoSolicitud 1 or 2 are returned, sorted by RFC and then oldest
            // request first; null UUID and package ids come back as empty strings.
            DataTable dt = _servicios.ObtenerDataTable(cadena,@"
                    select
                    id,
                    rfcSolicita,
                    nombreSolicita,
                    fechaInicio,
                    fechaFin,
                    fechaSolicita,
                    estadoSolicitud,
                    descripcionEstado,
                    isnull(uuidSolicitud,''),
                    isnull(idPaqueteDescarga,''),
                    tipoDescarga
                    from tblSolicitudesDescargaXML where estadoSolicitud in(1,2) order by rfcSolicita, fechaSolicita asc");

            foreach (DataRow dr in dt.Rows)
            {
                // Columns are read by position, so this mapping must follow the select order; the
                // direct casts throw if a date or int column is NULL.
                lstDetalles.Add(new Core.SolicitudDescargaXML()
                {
                    Id = (int)dr[0],
                    RfcSolicita = dr[1].ToString(),
                    NombreSolicita = dr[2].ToString(),
                    FechaInicio = (System.DateTime)dr[3],
                    FechaFin = (System.DateTime)dr[4],
                    FechaSolicita = (System.DateTime)dr[5],
                    EstadoSolicitud = (int)dr[6],
                    DescripcionEstado = dr[7].ToString(),
                    UuidSolicitud = dr[8].ToString(),
                    IdPaqueteDescarga = dr[9].ToString(),
                    TipoDescarga = (int)dr[10],
                });
            }
            // Empty list when no rows match.
            return lstDetalles;
        }
    }
}
