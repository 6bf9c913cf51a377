using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for single-unit production runs. It covers folios, applying, cancelling,
    /// recosting and shipment bookings.
    /// </summary>
    public interface IServiciosProduccionUnitaria : IGenericServices<ProduccionUnitaria, int>
    {
        /// <summary>
        /// Metodo para obtener el folio siguiente disponible de una Produccion por propiedad
        /// </summary>
        int ObtenerFolioSiguienteProduccionUnitaria(int idEmpresa, int idSucursal);

        /// <summary>
        /// Lists what is still missing before production can run, for the given company and branch.
        /// </summary>
        List<FaltantesParaProduccionUnitaria> ObtenerListadeFaltantesParaProducir(int idEmpresa, int idSucursal);
        /// <summary>
        /// Metodo para obtener una Produccion por propiedad
        /// </summary>
        ProduccionUnitaria BuscarProduccionUnitariaPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio);

        /// <summary>
        /// Metodo para aplicar una produccion unitaria
        /// </summary>
        ProduccionUnitaria AplicarProduccionUnitaria(long idProduccionUnitaria, bool soloCalcularCostos = true);

        /// <summary>
        /// Método que obtiene una lista de movimientos de producción
        /// </summary>
        List<ProduccionUnitaria> ObtenerListaMovimientosProduccionUnitariaParametros(List<object> parametros);

        /// <summary>
        /// Metodo para obtener el articulo y saldo por serie y folio
        /// </summary>
        string ObtenerArticuloySaldoPorSerieFolio(int idEmpresa, int idSucursal, string serie, int folio, string lineaProduccion);

        /// <summary>
        /// Metodo para desaplicar una produccion unitaria
        /// </summary>
        ProduccionUnitaria DesAplicarProduccionUnitaria(int idProduccionUnitaria);

        /// <summary>
        /// Metodo para cancelar una produccion unitaria
        /// </summary>
        ProduccionUnitaria CancelarProduccionUnitaria(int idProduccionUnitaria, string razonesCancelacion);

        /// <summary>
        /// Metodo para eliminar una produccion unitaria
        /// </summary>
        string EliminarProduccionUnitaria(int idProduccionUnitaria);

        /// <summary>
        /// Metodo para editar los datos de encabado en la produccion unitaria
        /// </summary>
        ProduccionUnitaria EditarEncabezadoProduccionUnitaria(int idProduccionUnitaria, string serieComprobanteGenera, string folioComprobanteGenera, string serieOrdenProduccion, string folioOrdenProduccion);

        /// <summary>
        /// Metodo para validar la existencia de oredenes de produccion por su serie y folio y generar un listado de las mismas
        /// </summary>
        List<ConsultaGenerica> ObtenerListadeOrdenesdeProduccionPorSerieFolio(int idEmpresa, int idSucursal, string serie, int folio, string SerieOrdenProduccion);

        /// <summary>
        /// Metodo para obtener las producciones unitarias por serie y folio
        /// </summary>
        List<ProduccionUnitaria> ObtenerListadeProduccionesPorSerieFolio(string serie, string folio);

        /// <summary>
        ///  Metodo que obtiene el saldo y cobranza de facturas y remisiones de una Produccion unitaria
        /// </summary>
        List<SaldosFacturasdeProduccion> ObtenerListaSaldosEnFacturasdeProduccion(List<object> parametros);

        /// <summary>
        /// Método que obtiene una lista DE MOVIMIENTOS AGRUPADOS POR ARTICULO de producción para la Entrega de Produccion Unitaria
        /// </summary>
        List<ProduccionUnitaria> ObtenerListaMovimientosProduccionUnitariaParametrosTotales(List<object> parametros);

        /// <summary>
        /// Metodo para recostear la produccion unitaria de un articulo en especifico
        /// </summary>
        /// <param name="idEmpresa">El id de la empresa de las producciones</param>
        /// <param name="idSucursal">El id de la sucursal de las producciones</param>
        /// <param name="claveArticulo">La clave del articulo a recostear</param>
        /// <param name="fechaInicial">La fecha inicial donde se recosteraran las producciones de ese articulo</param>
        /// <param name="fechaFinal">La fecha final donde se recosteraran las producciones de ese articulo</param>
        /// <param name="agregarCosto">Un costo adicional que se agregara por parametros, totalmante opcional en caso de querer un ajuste por parte del recosteo</param>
        /// <param name="agregarObservaciones">Las observaciones de los ajustes de costos en caso de que se metan por parametros</param>
        /// <param name="aplicar">Bandera que indica si aplica o no las producciones despues de realizar el recosteo</param>
        /// <param name="ponerEnCeros">Bandera que indica si en vez de hacer un recosteo, pone en ceros los costos de ese articulo en el rango de fecha</param>
        /// <param name="reCalcularSinAplicarAjuste">Bandera para indicar si debe de aplicar el ajuste a las facturas relacionadas a las producciones</param>
        /// <param name="cuentaInventario">Cuenta de Inventario para realizar el recosteo de una cuenta inventario especifica</param>
        /// <returns>Una lista de strings con todas las operaciones del recosteo</returns>
        List<string> RecosteoProduccionUnitaria(int idEmpresa, int idSucursal, string claveArticulo,
            DateTime fechaInicial, DateTime fechaFinal, decimal agregarCosto = 0, string agregarObservaciones = "", bool aplicar = false,
            bool ponerEnCeros = false, bool reCalcularSinAplicarAjuste = false, string cuentaInventario = "");

        /// <summary>
        /// Metodo que obtiene una lista de producciones unitarias por una lista de rangos
        /// </summary>
        List<ProduccionUnitaria> ObtenerListaProduccionesUnitariasParaImprimir(string foliosProducciones = "");

        /// <summary>
        /// Metodo para guardar o actualizar un apartado de embarques
        /// </summary>
        bool GuardarActualizarApartadosProduccion(int idApartado, int idCliente, int idVendedor, int idUnidad, string horaDesde, string horaHasta, string fecha,
            int statusApartado, string detallesVendedor, int idVendedorAnt = 0, string nombreClienteAnt = "", string fechaAnt = "", string desdeAnt = "",
            string hastaAnt = "", int numeroColumna = 0, int idPluma = 0, bool esBombeable = false);

        /// <summary>
        /// Metodo que obtiene un listado de apartados (embarques) en base de datos por la fecha y el status del mismo
        /// </summary>
        List<ApartadoProduccion> ObtenerApartadosProduccion(string fecha, int statusApartado);

        /// <summary>
        /// Metodo para eliminar un apartado de produccion (embarque)
        /// </summary>
        bool EliminarApartadosProduccion(int idApartado, string comentarios, int idVendedor, int idUnidad, int idCliente, string fecha, string hora);

        /// <summary>
        /// Returns the status of the shipment booking with the given id.
        /// </summary>
        int ObtenerEstatusApartadosProduccion(int idApartado);

        /// <summary>
        /// Checks whether a shipment booking with the given id exists.
        /// </summary>
        int VerificarExisteApartadosProduccion(int idApartado);

        /// <summary>
        /// Checks the production order, given by series and folio, against the shipment booking.
        /// </summary>
        bool VerificarOrdenProduccion(int idApartado, string serieOrdProd, int folioOrdProd);

        /// <summary>
        /// Returns the permissions for shipment bookings that belong to the given user.
        /// </summary>
        string ObtenerPermisosApartados(int idUsuario);

        /// <summary>
        /// Updates the person-in-charge detail of a shipment booking.
        /// </summary>
        int ActualizarDetalleEncargado(int idApartado, string detalleEncargado);
    }
}
