/*
 * Declares plain integer enums without attributes that serve as type codes for accounts, levels,
 * report kinds, cash movements, shifts, lot ordering, policy states, commission states and
 * promissory-note roles. Every value is set explicitly. Several enums leave 0 unused, so the
 * default value of those types is not a named member: enumTipoNivel, TipoEspecial,
 * enumMovimientoCaja, enumTipoPresupuesto, enumTurno, enumOrdenadoLotesDisponibles,
 * enumTipoProductoProduccion and EnumEstadoComisionVenta.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public enum enumTipoItemCuentaContable
    {
        Ninguno = 0,
        Empresa = 1,
        CuentaContable = 2,
        CuentaContableRelacionada = 3,
    }
    #region enumTipoNivel
    /// <summary>
    /// Values are sparse. Ninguno is 6, not 0. Empresa, Sucursal and Usuario sit at 90 to 92. The
    /// header variants use 109, 999 and 998 next to 9, 99 and 98, so the values don't form a
    /// contiguous range.
    /// </summary>
    public enum enumTipoNivel
        {
            Linea = 1,
            Puesto = 2,
            CentroCosto = 3,
            CuentaContable = 4,
            ConceptoGasto = 5,
            Ninguno = 6,
            CuentaTesoreriaNivel = 7,
            ActivoFijo = 8,
            LineaComision = 9,
            LineaComisionEncabezado = 109,
            Empresa = 90,
            Sucursal = 91,
            Usuario = 92,
            //Tipo de nivel para la generacion de polizas
            PolizaGenerar = 99,
            PolizaGenerarEncabezado= 999,
            AsientoContablePoliza = 98,
            AsientoContableEncabezado = 998,
        }
    #endregion

    #region enumRubro add 12042011
        public enum TipoEspecial
        {
            Articulo = 1,
            Persona = 2,
            Cliente = 3,
            Proveedor = 4
            
        }
        /// <summary>
        /// Ninguno = 0 is the default. Balance uses 6 after the result components numbered 2 to 5.
        /// </summary>
        public enum enumTipoConfEdoRes
        {
            Ninguno = 0,
            EstadoResultado = 1,
            //componentes de estao de resultados
            Rubro = 2,
            SubRubro = 3,
            SubSubRubro = 4,
            CuentaContable = 5,
            Balance = 6
        }
    #endregion enumRubro
    public enum enumMovimientoCaja
    {
        IngresoFacturacion = 1,
        OtroIngreso = 2,
        Egreso = 3
    }

    public enum enumTipoPresupuesto
    {
        Ventas = 1,
        Trabajos = 2
    }

    #region enumMovimientoTesoreria
    public enum enumContrasenaEstado
    {
        Ninguno = 0,
        Vigente = 1,
        Utilizada = 2,
        Cancelada = 3
    }
    #endregion

    #region enumTurno
    public enum enumTurno
    {
        Matutino = 1,
        Vespertino = 2,
        Nocturno = 3
    }
    #endregion

    #region enumOrdenadoLotesDisponibles
    public enum enumOrdenadoLotesDisponibles
    {
        FechaCaducidad = 1,
        FechaRegistro = 2,
        Indentificador = 3
    }
    #endregion
    
    #region enumEstadoPoliza
    public enum enumEstadoPoliza
    {
        Ninguno = 0,
        Ejercicio = 1,
        Dia = 2,
        Modelo = 3,
        Apertura = 4,
        Cierre = 5,
        ExtraLibro = 6
    }
    #endregion

    #region enumTipoReporteAnalisisVentaDia
    public enum enumTipoReporteAnalisisVentaDia
    {
        Normal = 0,
        GrupoCliente = 1,
        Linea = 2,
        Vendedor = 3,
        GrupoAnualizado = 4
    }
    #endregion
    #region proyectos
    public enum enumTipoReporteComisionesVentasEntregadas
    {
        Ninguno = 0,
        Local = 1,
        Foranea = 2,
        CargasAdicionales = 3
    }
    public enum enumTipoReporteDiarioCF
    {
        Ninguno = 0,
        Emitido = 1,
        Recibido = 2
    }

    #endregion
    /// <summary>
    /// Origen is 0, so an unassigned value of this type reads as Origen.
    /// </summary>
    public enum enumTipoCuentaOrigenDestino
    {
        Origen = 0,
        Destino = 1
    }

    public enum enumTipoProductoProduccion
    {
        Insumos = 1,
        MateriaPrima = 2,
        ProductoTerminado = 3
    }

    /// <summary>
    /// Cancelada is 99, which leaves 3 to 98 unused between it and Pagada.
    /// </summary>
    public enum EnumEstadoComisionVenta
    {
        NoPagada = 1,
        Pagada = 2,
        Cancelada = 99
    }

    public enum enumTipoPersonaPagare
    {
        Ninguno = 0,
        Beneficiario = 1,
        Deudor = 2,
        Aval = 3
    }

    /// <summary>
    /// Nada = 0 is the default, and Cancelado and Pagado take 1 and 2.
    /// </summary>
    public enum enumTipoEstatusPagare
    {
        Nada = 0,
        Cancelado = 1,
        Pagado = 2
    }


}
