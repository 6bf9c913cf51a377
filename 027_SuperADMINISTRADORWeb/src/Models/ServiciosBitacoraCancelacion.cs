/*
 * Writes cancellation log records (BitacoraCancelacion) and reads them back for a report.
 * GrabarBitacoraPorVenta builds a type 1 record from a Venta, and GrabarBitacoraPorComprobante
 * builds a type 2 record from a ComprobanteDTO plus an accept or reject decision. Both persist
 * through Save, which hands the entity to the DAO. ObtenerReporte does not use the DAO: it runs
 * raw SQL through a database service from the Spring context and maps each row by column position.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region

    using System;
    using System.Collections.Generic;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using System.Data;

    #endregion

    public class ServiciosBitacoraCancelacion : ServiciosBarraBotones<BitacoraCancelacion, int>, IServiciosBitacoraCancelacion
    {
        private readonly IBitacoraCancelacionDAO _DAO;
        /// <summary>
        /// Read for idUsuario when records are built and for cadenaConexion in ObtenerReporte.
        /// int.Parse throws if the session holds no numeric user id.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosBitacoraCancelacion(IBitacoraCancelacionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public BitacoraCancelacion Save(BitacoraCancelacion entity)
        {
            return _DAO.Save(entity);
        }

        public BitacoraCancelacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<BitacoraCancelacion> FindAll()
        {
            return _DAO.FindAll();
        }

        public BitacoraCancelacion Update(BitacoraCancelacion entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(BitacoraCancelacion entity)
        {
            _DAO.MakeTransient(entity);
        }

        public void GrabarBitacoraPorVenta(Venta v)
        {
            // A sale without a Cliente produces no record and no error, since the receptor name
            // and RFC come from it.
            if (v.Cliente != null)
            {
                // FechaEmision.Value throws if the sale has no issue date.
                // FechaSolicitoCancelacion is set to the current time only when
                // EstatusCanceladoSAT is 1. The same number is cast straight to
                // enumEstadoCancelacion, so a status of 1 gives both a request date and the enum
                // member whose value is 1.
                BitacoraCancelacion bitacora = new BitacoraCancelacion
                {
                    Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario) },
                    Uuid = v.Uuid,
                    Serie = v.Serie,
                    Folio = v.Folio.ToString(),
                    FechaEmision = v.FechaEmision.Value,
                    FechaSolicitoCancelacion = (v.EstatusCanceladoSAT == 1) ? DateTime.Now : (DateTime?)null,
                    NombreEmisor = v.Empresa.Nombre,
                    RfcEmisor = v.Empresa.Rfc,
                    NombreReceptor = v.Cliente.Nombre,
                    RfcReceptor = v.Cliente.Rfc,
                    EstadoCancelacion = (enumEstadoCancelacion)v.EstatusCanceladoSAT,
                    Importe = v.TotalComprobante,
                    Tipo = 1
                };
                Save(bitacora);
            }
        }

        public void GrabarBitacoraPorComprobante(ComprobanteDTO c, bool aceptado)
        {
            // An Emision that is missing, or equal to DateTime.MinValue (which formats as
            // 01/01/0001), is stored as null. The decision time is always now, Aceptado and
            // Rechazado are always opposite, and no request date is set.
            BitacoraCancelacion bitacora = new BitacoraCancelacion
            {
                Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario) },
                Uuid = c.UUID,
                Serie = c.Serie,
                Folio = c.Folio,
                FechaEmision = c.Emision != null ? (c.Emision.Value.ToString("dd/MM/yyyy") != "01/01/0001" ? c.Emision.Value : (DateTime?)null) : (DateTime?)null,
                FechaSolicitoCancelacion = null,
                FechaAceptacionRechazo = DateTime.Now,
                NombreEmisor = c.EmisorNombre,
                RfcEmisor = c.EmisorRFC,
                NombreReceptor = c.ReceptorNombre,
                RfcReceptor = c.ReceptorRFC,
                Aceptado = aceptado,
                Rechazado = !aceptado,
                Importe = c.Total,
                Tipo = 2
            };
            Save(bitacora);
        }

        /// <summary>
        /// filtro is appended verbatim after "where", so it must be a complete, non-empty SQL
        /// condition over the aliases can and usu. A tipo of 1 orders by receptor, serie and folio;
        /// any other value orders by receptor, importe and uuid.
        /// </summary>
        public IList<BitacoraCancelacion> ObtenerReporte(string filtro, int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<Core.BitacoraCancelacion> bitacora = new List<Core.BitacoraCancelacion>();

            // The column order is the contract for the index-based mapping below (items 0 to 15),
            // so adding or moving a column means changing both. The isnull defaults keep the text,
            // flag, state and amount columns from being DBNull, while the three dates stay
            // nullable and are checked in the loop.
            string sql = @"select
                            isnull(can.uuid,''),
                            isnull(can.serie,''),
                            isnull(can.folio,''),
                            can.fechaEmision,
                            can.fechaSolicitoCancelacion,
                            can.fechaAceptacionRechazo,
                            isnull(can.rfcReceptor,''),
                            isnull(can.nombreReceptor,''),
                            isnull(can.rfcEmisor,''),
                            isnull(can.nombreEmisor,''),
                            isnull(can.aceptado,0),
                            isnull(can.rechazado,0),
                            isnull(can.idEstadoCancelacion,0),
                            isnull(can.importe,0),
                            usu.clave,
                            usu.nombre
                            from tblBitacoraCancelacion can with(nolock) left join tblusuarios usu with(nolock) on usu.id = can.idUsuario where " + filtro;

            if (tipo == 1)
            {
                sql += " order by can.nombreReceptor, can.serie, can.folio";
            }
            else
            {
                sql += " order by can.nombreReceptor, can.importe, can.uuid";
            }
            // Runs against the connection string held in the current session.
            DataTable dt = servBD.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow item in dt.Rows)
            {
                bitacora.Add(new Core.BitacoraCancelacion
                {
                    Uuid = item[0].ToString(),
                    Serie = item[1].ToString(),
                    Folio = item[2].ToString(),
                    FechaEmision = item[3] != DBNull.Value ? (DateTime?)item[3] : null,
                    FechaSolicitoCancelacion = item[4] != DBNull.Value ? (DateTime?)item[4] : null,
                    FechaAceptacionRechazo = item[5] != DBNull.Value ? (DateTime?)item[5] : null,
                    RfcReceptor = item[6].ToString(),
                    NombreReceptor = item[7].ToString(),
                    RfcEmisor = item[8].ToString(),
                    NombreEmisor = item[9].ToString(),
                    Aceptado = (bool)item[10],
                    Rechazado = (bool)item[11],
                    EstadoCancelacion = (enumEstadoCancelacion)(int)item[12],
                    Importe = (decimal)item[13],
                    Usuario = new UsuarioDTO { Clave = (int)item[14], Nombre = item[15].ToString() }
                }
                    );
            }
            // The list is empty when no row matches the filter.
            return bitacora;
        }
    }
}
