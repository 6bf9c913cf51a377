using System.ComponentModel;

namespace SuperADMINISTRADOR.UI.Core
{
    #region TipoImpuestoTraslado
    /// <summary>
    /// Values start at 0, so an unset field reads as IEPS rather than as no tax.
    /// </summary>
    public enum TipoImpuestoTraslado
    {
        /// <summary>
        /// IEPS
        /// </summary>
        [Description("IEPS")]
        IEPS = 0,
        /// <summary>
        /// IVA
        /// </summary>
        [Description("IVA")]
        IVA = 1        
    };
    #endregion
    #region TipoImpuestoRetencion
    /// <summary>
    /// Values start at 0, so an unset field reads as ISR.
    /// </summary>
    public enum TipoImpuestoRetencion
    {
        /// <summary>
        /// ISR
        /// </summary>
        [Description("ISR")]
        ISR = 0,
        /// <summary>
        /// IVA
        /// </summary>
        [Description("IVA")]
        IVA = 1

    };
    #endregion
    #region EstatusDoc
    public enum EstatusDoc
    {
        /// <summary>
        /// Todos
        /// </summary>
        [Description("Todos")]
        Todos = 0,  
        /// <summary>
        /// Pagado
        /// </summary>
        /// 
        [Description("Pagado")]
        Pagado =1,
        /// <summary>
        /// Cancelado
        /// </summary>
        /// 
        [Description("Cancelado")]
        Cancelado = 2, 
        /// <summary>
        /// Vigente
        /// </summary>
        [Description("Vigente")]
        Vigente = 3,
        /// <summary>
        /// Rechazado
        /// </summary>
        [Description("Rechazado")]
        Rechazado = 4,
        /// <summary>
        /// Impreso
        /// </summary>
        [Description("Impreso")]
        Impreso = 5,
        /// <summary>
        /// Entregado
        /// </summary>
        [Description("Entregado")]
        Entregado= 6,
        /// <summary>
        /// Recibido
        /// </summary>
        [Description("Recibido")]
        Recibido = 7,
        /// <summary>
        /// Aprobado
        /// </summary>
        [Description("Aprobado")]
        Aprobado= 8
    }
    #endregion
    #region EstatusFaltante
    /// <summary>
    /// Pedido is 0, so a new record with no status set reads as "Creado", the text its Description
    /// gives.
    /// </summary>
    public enum EstatusFaltante
    {
        /// <summary>
        /// Pedido
        /// </summary>
        [Description("Creado")]
        Pedido = 0,
        /// <summary>
        /// Surtido parcialmente
        /// </summary>
        /// 
        [Description("Surtido parcialmente")]
        SurtidoParcial = 1,
        /// <summary>
        /// Surtido totalmente
        /// </summary>
        /// 
        [Description("Surtido totalmente")]
        SurtidoTotal = 2,
        /// <summary>
        /// De baja
        /// </summary>
        [Description("De baja")]
        Baja = 3    
    }
    #endregion
    #region TipoOrigenDestino
    /// <summary>
    /// Ambos is 0, so the default means both directions.
    /// </summary>
    public enum TipoOrigenDestino
    {
        /// <summary>
        /// Ambos
        /// </summary>
        [Description("Ambos")]
        Ambos = 0,
        /// <summary>
        /// Origen
        /// </summary>
        [Description("Origen")]
        Origen = 1,
        /// <summary>
        /// Destino
        /// </summary>
        [Description("Destino")]
        Destino = 2
    }
    #endregion
    #region CargaVehiculoEstados
    public enum CargaVehiculoEstados
    {
        /// <summary>
        /// Ninguno
        /// </summary>
        Ninguno = 0,
        /// <summary>
        /// Cargando
        /// </summary>
        /// 
        Cargando = 1,
        /// <summary>
        /// Cargado
        /// </summary>
        /// 
        Cargado= 2,
        /// <summary>
        /// Cancelado
        /// </summary>
        Cancelado = 3
    }
    #endregion
    #region EnumTipoComprobante
    public enum TipoComprobante
    {
        /// <summary>
        /// Todos
        /// </summary>
        [Description("Todos")]
        Todos = 0,
        /// <summary>
        /// Ingreso
        /// </summary>
        /// 
        [Description("Ingreso")]
        ingreso = 1,
        /// <summary>
        /// Egreso
        /// </summary>
        /// 
        [Description("Egreso")]
        egreso = 2,
        /// <summary>
        /// Traslado
        /// </summary>
        [Description("Traslado")]
        traslado = 3,
         [Description("Pago")]
        pago = 5,
        [Description("Retención")]
       retencion = 6,
         [Description("Nómina")]
       nomina = 7 
    }

    /// <summary>
    /// Ninguno is 0, the default when no kind has been chosen.
    /// </summary>
    public enum EnumTipoComprobanteEmitir
    {
        /// <summary>
        /// Ninguno
        /// </summary>
        Ninguno = 0,
        /// <summary>
        /// CFD
        /// </summary>
        CFD = 1,
        /// <summary>
        /// CFDI
        /// </summary>
        CFDI = 2
    }
    #endregion


}
