namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Clase que almacena distintos enumeradores del sistema
    /// </summary>
    public enum EnumTipoBusquedaComprobante
    {
        /// <summary>
        /// In this enum Ninguno is 2, while in enumTipoReporteDiarioCF it is 0 and Emitido is 1.
        /// Convert between them by name, not by number.
        /// </summary>
        Emitido = 0,
        Recibido = 1,
        Ninguno = 2,
        /// <summary>Los ids son de ventas (idDocumento del comprobante emitido), como los envía el envío masivo de ventas.</summary>
        VentasMasivas = 3,
        /// <summary>Comprobantes recibidos que están cancelados.</summary>
        Recibido_Cancelado = 4
    }

    public enum EnumTipoAccionImportarTabla
    {
        Agregar = 0,
        Actualizar = 1,
        AgregarYActualizar = 2,
        Ninguno = 3
    }

    public enum enumTipoReporteDiarioCF
    {
        Ninguno = 0,
        Emitido = 1,
        Recibido = 2
    }

    /// <summary>
    /// There is no zero member, so default(enumTipoComprobante) matches no named value.
    /// </summary>
    public enum enumTipoComprobante
    {
        Emitido = 1,
        Recibido = 2
    }

    public enum EnumTipoArchivo
    {        
        PDF = 0,
        XML = 1,
        PDF_XML = 2,
        Ninguno = 3
    }

    public enum EnumTipoParche
    {
        Ninguna = 0,
        Fuente = 1,
        Destino = 2
    }

    /// <summary>
    /// The numbers may be stored, so add new values at the end and do not renumber.
    /// </summary>
    public enum EnumTipoMovimiento
    {
        Ninguno = 0,
        Alta = 1,
        Cambio = 2,
        Baja = 3,
        Descarga = 4,
        EnvioCorreo = 5,
        Login = 6,
        Impresion = 7,
        EjecucionConsulta = 8,
        RevocarCancelacion = 9,
        EliminaSesionUsuario = 10,
        Cancelacion = 11,
        AnularAplicacion = 12
    }
}
