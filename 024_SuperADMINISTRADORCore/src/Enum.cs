using System;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Costing method for articles; 0 means none chosen.
    /// </summary>
    public enum enumTipoCosteoArticulo
    {
        Ninguno = 0,
        Promedio = 1,
        UEPS = 2,
        PEPS = 3,
        MANUAL = 4,
        UltimaCompra = 5,
        Acumulativo = 6,
        /// <summary>
        /// Specific identification: its outputs in negative are taken in the same order as PEPS
        /// (ArticuloCosteoDAO.ObtenerIdsSalidasEnNegativo).
        /// </summary>
        Identificado = 7,
        /// <summary>
        /// Standard cost, and the monthly and daily averages that the price and cost lists compare
        /// against (ServiciosMantenimientoDetalleDeListaDeCosto/DePrecio); no source gives their
        /// stored numbers, so they take the next free ones.
        /// </summary>
        Estandar = 8,
        PromedioMensual = 9,
        PromedioDiario = 10,
        /// <summary>
        /// Further costing types that the costing service tests for (ServiciosArticuloCosteo: the kardex
        /// average, the special/specific PEPS and average, the base and general-report lots, lots and
        /// customs entries); no source gives their stored numbers, so they take the next free ones.
        /// </summary>
        Kardex = 11,
        PEPSEspecial = 12,
        PEPSEspecifico = 13,
        PromedioEspecifico = 14,
        Base = 15,
        ReporteGRAL = 16,
        EPS = 17,
        COSTO_POR_ARTICULO_LOTES = 18,
        COSTO_POR_ARTICULO_PEDIMENTOS = 19
    }

    public enum TipoClaseEmpresa
    {
        Normal = 1,
        Filial = 2,
        EscuelaBeneficiencia = 3
    }

    public enum ClasificacionCliente
    {
        /// <summary>
        /// Stored as 0 to 2, so SUB is also the default of an unset field.
        /// </summary>
        SUB = 0,
        CON = 1,
        MOS = 2
    }
    
    public enum EnumEstadoComisionVenta
    {
        NoPagada = 1,

        Pagada = 2,

        /// <summary>
        /// Cancelada is 99, away from the other states, so checks must compare names, not ranges.
        /// </summary>
        Cancelada = 99
    }

    public enum enumTipoProductoProduccion
    {
        Insumos = 1,
        MateriaPrima = 2,
        ProductoTerminado = 3,
        PACAS = 4,
        MALLAS = 5,
        CONFECCIONADOS = 6
    }

    public enum CargaVehiculoEstados
    {
        Ninguno = 0,
        Cargando = 1,
        Cargado = 2,
        Cancelado = 3
    }

    public enum enumTipoChoferAyudante
    {
        Ninguno = 0,
        Chofer = 1,
        Ayudante = 2,
        Ayudante2 = 3,
        Ayudante3 = 4,
        /// <summary>
        /// The names the delivery-commission report (VentaDAO) gives to the second and third helper.
        /// </summary>
        SegundoAyudante = Ayudante2,
        TercerAyudante = Ayudante3
    }

    public enum enumTurno
    {
        Matutino = 1,
        Vespertino = 2,
        Nocturno = 3
    }

    public enum TipoModulo
    {
        Ventas = 1,

        CuentasPorCobrar = 2,

        Inventarios = 3,

        Compras = 4,

        CuentasPorPagar = 5,

        Tesoreria = 6,

        Contabilidad = 7,

        Fiscal = 8
    }

    public enum enumTipoReporteComisionesVentasEntregadas
    {
        Ninguno = 0,
        Local = 1,
        Foranea = 2,
        CargasAdicionales = 3,
        /// <summary>
        /// The names the report's DAO (VentaDAO) gives to the three reports the client chooses:
        /// local deliveries (commission per article), foreign deliveries (commission per
        /// destination) and the sales without commissions.
        /// </summary>
        ComisionPendiente = Local,
        ComisionForanea = Foranea,
        VentaSinComisiones = CargasAdicionales,
        /// <summary>The two variants of the foreign-destination report (rptComisionesVentasEntregadasForaneas) that it
        /// totals apart: without the serial of the stock sheets, and only the foreign destinations.</summary>
        SinSerialHojasStock = 4,
        SoloDestinosForaneos = 5
    }

    public enum enumTipoExistenciaCantidadImporte
    {
        Ninguno = 0,
        Cantidad = 1,
        Importe = 2
    }

    public enum TipoProducto
    {
        /// <summary>
        /// Corrugado is 0, so it is also the value of an unset field.
        /// </summary>
        Corrugado = 0,
        Alambron = 1,
        /// <summary>
        /// The kinds of the invoiced articles in VentaDAO's invoice export: scrap (keys holding
        /// "900") and the rest of the material.
        /// </summary>
        Scrap = 2,
        Material = 3
    }

    /// <summary>
    /// Enum de los tipos de Origen Destino
    /// </summary>
    public enum TipoOrigenDestino
    {
        Origen = 1,

        Destino = 2,

        /// <summary>
        /// Ambos is 0, so an unset value reads as both origin and destination.
        /// </summary>
        Ambos = 0
    }
}
