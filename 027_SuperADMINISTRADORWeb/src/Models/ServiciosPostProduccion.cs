using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosPostProduccion (IServiciosPostProduccion): its catalogue through PostProduccionDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosPostProduccion : ServiciosBarraBotones<PostProduccion, int>, IServiciosPostProduccion
    {
        private readonly IPostProduccionDAO _DAO;

        public ServiciosPostProduccion(IPostProduccionDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The header of a post-production capture as the screen sends it (the stored one when id is not 0): fecha
        /// yyyy-MM-dd, hora and the other dates and hours empty for none (hora empty: now), ids 0 for none. A new
        /// capture whose folio is already used in its shift and period takes the next one, which the screen reports.
        /// Its lines (detallePostProduccion, components) are saved apart.
        /// </summary>
        public PostProduccion ParametrizarMovimientoPostProduccion(int id, int idEmpresa, int idSucursal, string fecha, string hora, int folio, string trazabilidad, int turno, Array[] detallePostProduccion, Array[] detalleComponenetesPostProduccion, bool aplicada, string fechaAplicada, string horaAplicada, int idConceptodeEntrada, int idConceptodeSalida, string fechaCancelada, string horaCancelada, bool cancelada, string observaciones, int idJefedeTurno, int idUsuarioElabora, int idUsuarioCancela)
        {
            PostProduccion entidad = id == 0 ? new PostProduccion() : _DAO.FindById(id);
            DateTime dia = Convert.ToDateTime(fecha);
            if (id == 0 && folio != 0 && _DAO.BuscarPostProduccionPorEmpresaSucursal(idEmpresa, idSucursal, turno, dia, folio) != null)
            {
                folio = _DAO.ObtenerFolioSiguientePostProduccion(idEmpresa, idSucursal, turno, dia);
            }
            entidad.Empresa = new EmpresaDTO { Id = idEmpresa };
            entidad.Sucursal = new SucursalDTO { Id = idSucursal };
            entidad.Fecha = dia.Date;
            entidad.Hora = string.IsNullOrEmpty(hora) ? DateTime.Now : Convert.ToDateTime(hora);
            entidad.Folio = folio;
            entidad.Trazabilidad = trazabilidad ?? "";
            entidad.Turno = turno == 0 ? null : new ProduccionTurno { Id = turno };
            entidad.Aplicada = aplicada;
            entidad.FechaAplicada = string.IsNullOrEmpty(fechaAplicada) ? (DateTime?)null : Convert.ToDateTime(fechaAplicada);
            entidad.HoraAplicada = string.IsNullOrEmpty(horaAplicada) ? (DateTime?)null : Convert.ToDateTime(horaAplicada);
            entidad.ConceptoESEntradas = idConceptodeEntrada == 0 ? null : new ConceptoEntradaSalida { Id = idConceptodeEntrada };
            entidad.ConceptoESSalidas = idConceptodeSalida == 0 ? null : new ConceptoEntradaSalida { Id = idConceptodeSalida };
            entidad.FechaCancelada = cancelada && !string.IsNullOrEmpty(fechaCancelada) ? Convert.ToDateTime(fechaCancelada) : (DateTime?)null;
            entidad.HoraCancelada = cancelada && !string.IsNullOrEmpty(horaCancelada) ? Convert.ToDateTime(horaCancelada) : (DateTime?)null;
            entidad.Observaciones = observaciones ?? "";
            entidad.JefedeTurno = idJefedeTurno == 0 ? null : new UsuarioDTO(idJefedeTurno);
            entidad.UsuarioElabora = idUsuarioElabora == 0 ? null : new UsuarioDTO(idUsuarioElabora);
            entidad.UsuarioCancela = cancelada && idUsuarioCancela != 0 ? new UsuarioDTO(idUsuarioCancela) : null;
            return entidad;
        }

        public PostProduccion ObtenerPostProduccionPorPropiedades(int idEmpresa, int idSucursal, int turno, DateTime fecha, int folio, bool esBusquedaPorFecha = false)
        {
            return esBusquedaPorFecha ? _DAO.BuscarPostProduccionPorEmpresaSucursalFecha(idEmpresa, idSucursal, turno, fecha)
                                      : _DAO.BuscarPostProduccionPorEmpresaSucursal(idEmpresa, idSucursal, turno, fecha, folio);
        }

        public List<PostProduccionDetalle> GetListDetail(Array listArray, bool aplicado, int idUsuarioSession, string fecha = "", string hora = "")
        {
            throw new NotImplementedException("GetListDetail");
        }

        public List<PostProduccionComponentesDetalle> GetListDetailComponentes(Array listArray, bool aplicado, int idUsuarioSession, string fecha = "", string hora = "")
        {
            throw new NotImplementedException("GetListDetailComponentes");
        }

        public int ObtenerFolioSiguientePostProduccion(int idEmpresa, int idSucursal, int turno, DateTime fecha, NHibernate.IStatelessSession SlSession = null)
        {
            return _DAO.ObtenerFolioSiguientePostProduccion(idEmpresa, idSucursal, turno, fecha, 0, SlSession);
        }

        public PostProduccion ObtenerPostProduccion(int Id, int IdEmpresa, int idSucursal, string fecha, string hora, int folio, string trazabilidad, int turno, List<PostProduccionDetalle> detallePostProduccion, List<PostProduccionComponentesDetalle> detallePostComponentesProduccion, bool aplicada, string fechaAplicada, string horaAplicada, int idConceptodeEntrada, int idConceptodeSalida, string fechaCancelada, string horaCancelada, bool cancelada, string observaciones, int idJefedeTurno, int idUsuarioElabora, int idUsuarioCancela)
        {
            throw new NotImplementedException("ObtenerPostProduccion");
        }

        public PostProduccion SaveSL(PostProduccion entidad, NHibernate.IStatelessSession SlSession = null)
        {
            throw new NotImplementedException("SaveSL");
        }

        public List<PostProduccionControlDiarioMensualAcumulado> ObtenerControlPostProduccionPorPropiedades(int IdEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno)
        {
            throw new NotImplementedException("ObtenerControlPostProduccionPorPropiedades");
        }

        public List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> ObtenerControlPostProduccionPorPropiedades(int IdEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno, int tipoDiarioMensual)
        {
            throw new NotImplementedException("ObtenerControlPostProduccionPorPropiedades");
        }

        public PostProduccion AplicarProduccionPostProduccion(int idProduccion)
        {
            throw new NotImplementedException("AplicarProduccionPostProduccion");
        }

        public List<ExistenciaCostoParametros> ObtenerListaInventarioProduccionParaResumenDireccion(string IdEmpresa, string idSucursal, DateTime fechaconsulta, ListaArticuloCalidadFotografia articulosAProcesar)
        {
            throw new NotImplementedException("ObtenerListaInventarioProduccionParaResumenDireccion");
        }

        public List<PostProduccionDetalleCalidadReporte> ObtenerListaPostProduccionesPorParametros(List<object> parametros)
        {
            throw new NotImplementedException("ObtenerListaPostProduccionesPorParametros");
        }

        public PostProduccion DesAplicarPostProduccion(int idPostProduccion)
        {
            throw new NotImplementedException("DesAplicarPostProduccion");
        }
    }
}
