using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for post-production runs, keyed by an int id. It adds folio numbering,
    /// applying and un-applying, and reports by day and month on top of the generic service.
    /// </summary>
    public interface IServiciosPostProduccion : IGenericServices<PostProduccion, int>
    {
        /// <summary>
        /// Metodo para la parametrizacion de una nueva postproduccion
        /// </summary>
        PostProduccion ParametrizarMovimientoPostProduccion(int id, int idEmpresa, int idSucursal, string fecha, string hora, int folio, 
            string trazabilidad, int turno, Array[] detallePostProduccion, Array[] detalleComponenetesPostProduccion, bool aplicada, string 
            fechaAplicada, string horaAplicada, int idConceptodeEntrada, int idConceptodeSalida, string fechaCancelada, string horaCancelada, 
            bool cancelada, string observaciones, int idJefedeTurno, int idUsuarioElabora, int idUsuarioCancela);

        /// <summary>
        /// Metodo para obtener una postproduccion por sus propiedades
        /// </summary>
        PostProduccion ObtenerPostProduccionPorPropiedades(int idEmpresa, int idSucursal, int turno, DateTime fecha, int folio, bool esBusquedaPorFecha = false);

        /// <summary>
        /// MÉtodo para obtener el detalle de la postproduccion
        /// </summary>
        List<PostProduccionDetalle> GetListDetail(Array listArray, bool aplicado, int idUsuarioSession, string fecha = "", string hora = "");

        /// <summary>
        /// Metodo para obtener el detalle de la postproduccion
        /// </summary>
        List<PostProduccionComponentesDetalle> GetListDetailComponentes(Array listArray, bool aplicado, int idUsuarioSession, string fecha = "", string hora = "");

        /// <summary>
        /// Metodo para obtener el folio siguiente disponible de una postproduccion por propiedad
        /// </summary>
        int ObtenerFolioSiguientePostProduccion(int idEmpresa, int idSucursal, int turno, DateTime fecha, NHibernate.IStatelessSession SlSession = null);

        /// <summary>
        /// Metodo para obtener la postproduccion
        /// </summary>
        PostProduccion ObtenerPostProduccion(int Id, int IdEmpresa, int idSucursal, string fecha, string hora, int folio,
            string trazabilidad, int turno, List<PostProduccionDetalle> detallePostProduccion,
            List<PostProduccionComponentesDetalle> detallePostComponentesProduccion, bool aplicada, string fechaAplicada,
            string horaAplicada, int idConceptodeEntrada, int idConceptodeSalida, string fechaCancelada, string horaCancelada,
            bool cancelada, string observaciones, int idJefedeTurno, int idUsuarioElabora, int idUsuarioCancela);

        /// <summary>
        /// Metodo para guardar una entidad pasando una session por parametro
        /// </summary>
        PostProduccion SaveSL(PostProduccion entidad, NHibernate.IStatelessSession SlSession = null);

        /// <summary>
        /// Metodo para obtener los movimientos diarios y mensuales de produccion
        /// </summary>
        List<PostProduccionControlDiarioMensualAcumulado> ObtenerControlPostProduccionPorPropiedades(int IdEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno);

        /// <summary>
        /// Metodo para obtener los movimientos diarios y mensuales de produccion
        /// </summary>
        List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> ObtenerControlPostProduccionPorPropiedades(int IdEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno, int tipoDiarioMensual);

        /// <summary>
        /// Metodo para aplicar una produccion
        /// </summary>
        PostProduccion AplicarProduccionPostProduccion(int idProduccion);

        /// <summary>
        /// Metodo que genera el resumen del inventario de production para la pantalla de resumen de direccion
        /// </summary>
        List<ExistenciaCostoParametros> ObtenerListaInventarioProduccionParaResumenDireccion(string IdEmpresa, string idSucursal, DateTime fechaconsulta, ListaArticuloCalidadFotografia articulosAProcesar);

        /// <summary>
        /// Metodo que obtiene una produccion por propiedad
        /// </summary>
        List<PostProduccionDetalleCalidadReporte> ObtenerListaPostProduccionesPorParametros(List<object> parametros);

        /// <summary>
        /// Desaplica una post produccion
        /// </summary>
        PostProduccion DesAplicarPostProduccion(int idPostProduccion);
    }
}
