namespace SuperADMINISTRADOR.Core
{
    public enum TipodeVenta
    {
        /// <summary>
        /// ConFactura is 0 and so is also the default of an unset field.
        /// </summary>
        ConFactura = 0,

        SinFactura = 1

    }

    /// <summary>
    /// Starts at 1, so a zero value matches no defined state.
    /// </summary>
    public enum EstatusFaltante
    {
        /// <summary>
        /// El faltante se encuentra en estatus Pedido
        /// </summary>
        Pedido = 1,

        /// <summary>
        /// El faltante se encuentra en estatus de surtido parcial
        /// </summary>
        SurtidoParcial = 2,

        /// <summary>
        /// El faltante se encuentra en estatus surtido total
        /// </summary>
        SurtidoTotal = 3,

        /// <summary>
        /// El faltante se encuentra dado de baja
        /// </summary>
        Baja = 4
    }

    public enum enumTipoDocumentoRegenerarKardex
    {
        Ninguno = 0,
        EntradaPorCompra = 1,
        SalidaporVenta = 2,
        MovimientoManualInventario = 3
    }

    public enum enumContactoCFD
    {
        Ninguno = 0,
        XML = 1,
        PDF = 2,
        /// <summary>
        /// Ambos equals XML plus PDF as numbers, but the enum is not marked Flags, so bitwise tests
        /// on it are not declared.
        /// </summary>
        Ambos = 3
    }

    public enum enumMovimientoCaja
    {
        IngresoFacturacion = 1,
        OtroIngreso = 2,
        Egreso = 3

    }
    /*********************TESORERIA*************************************/
    public enum enumContrasenaEstado
    {
        Ninguno = 0,

        Vigente = 1,

        Utilizada = 2,

        Cancelada = 3

    }

    public enum enumEstadoCancelacion
    {
        /// <summary>
        /// Starts at 1 with no zero member, so an unset value matches no defined state.
        /// </summary>
        EnProceso= 1,
        Rechazada = 2,
        CancelacionReenviada = 3,
        CanceladaConAceptacion = 4,
        CanceladaSinAceptacion = 5
    }


    /// <summary>
    /// The search kinds of CapturaPolizaDAO.BuscarPoliza that the services name (6: by the poliza's id).
    /// </summary>
    public enum EnCapturaPolizaBusqueda
    {
        PorIdentificadorPolizaDetalle = 6
    }

    public enum enumEstadoPoliza
    {
        Ninguno = 0,
        Ejercicio = 1,
        Dia = 2,
        Modelo = 3,
        Apertura = 4,
        Cierre = 5,
        ExtraLibro = 6,
        PolizaGenerada = 7,
        Confirmado = 8,
        /// <summary>
        /// The names CapturaPolizaDAO uses: the ordinary polizas (1 and 2, numbered together per
        /// month or year), a draft, and the year-end ones (numbered per year).
        /// </summary>
        Nueva = Ejercicio,
        Capturada = Dia,
        Borrador = 9,
        CierreAnual = Cierre,
        AperturaCuentasResultados = Apertura
    }

    public enum enumErrorVerificadorPoliza
    {
        Ninguno = 0,
        NoExisteCuentaContable = 1,
        NoCapturoCentroICG = 2,
        NoExisteCentroICG = 3,
        NoEsUltimoNivelCuentaContable = 4,
        NoEsUltimoNivelCentroICG = 5,
        /// <summary>
        /// Values from 1 to 9 each name one check a poliza can fail; 0 means no error.
        /// </summary>
        PolizaConDiferencia = 6,
        PolizaSinDetalle = 7,
        DetallePolizaSinCargosAbonos = 8,
        NoTieneCuentaContable = 9
    }

    public enum enumTipoReporteAnalisisVentaDia
    {
        Normal = 0,
        GrupoCliente = 1,
        Linea = 2,
        Vendedor = 3,
        GrupoAnualizado = 4,
        /// <summary>
        /// The names the sales-analysis queries (VentaDAO) give to the same reports: no grouping,
        /// by customer group, by line and by salesman.
        /// </summary>
        Ninguno = Normal,
        Predeterminado = Normal,
        porTotal = Normal,
        Grupo = GrupoCliente,
        porGrupo = GrupoCliente,
        LineaMayo = Linea,
        porLinea = Linea,
        Lineas = Linea,
        porVendedor = Vendedor,
        PorVendedor = Vendedor,
        /// <summary>
        /// Reports that only VentaDAO names; no caller gives their numbers, so they follow on from 4.
        /// </summary>
        GrupoXSucursalCliente = 5,
        ClienteCredito = 6,
        Departamento = 7,
        Agente = 8,
        porGrupoTipo = 9,
        Mostrador = 10,
        Directorio = 11,
        ParAltaVentaDia = 12,
        ParAltaVentaMes = 13,
        /// <summary>By branch only: subrptAnalisisVentaDia2 hides its group header, footer and branch line for it.</summary>
        Sucursal = 14
    }

    public enum enumTipoSaldoLotes
    {
        /// <summary>
        /// Starts at 1, so an unset value selects none of the filters.
        /// </summary>
        Todos = 1,
        ConSaldo = 2,
        SinSaldo = 3,
        EnRojo = 4
    }

    public enum enumOrdenadoLotesDisponibles
    {
        FechaCaducidad = 1,
        FechaRegistro = 2,
        /// <summary>
        /// The name is spelled Indentificador; it must be used as written.
        /// </summary>
        Indentificador = 3,
        FechaCaducidadAsc = 4,
        /// <summary>
        /// The orders below are named by the lot services and DAO (and by the stored setting
        /// DiversosProduccionOrdenadodeLotesEnSalida); their numbers follow on from 4.
        /// </summary>
        FIFO = 5,
        LoteMasViejo = 6,
        LoteMasNuevo = 7,
        UltimoMovimiento = 8,
        Clave = 9,
        MenorFechadeCaducidadRestanteMayorFechadeEntrada = 10,
        vieneDeRemision = 11
    }

    public enum enumTipoPresupuesto
    {
        Ventas = 1,
        Trabajos =2
    }

    public enum TipoEspecial
    {
        Articulo = 1,
        Persona = 2,
        Cliente = 3,
        Proveedor = 4,
        /// <summary>
        /// EspecialesDAO's name for the article placeholders.
        /// </summary>
        producto = Articulo
    }
}
