namespace SuperADMINISTRADOR.UI.Contabilidad {
    
    
    /// <summary>
    /// Comentarios de enumTipoSubmitCapturaPoliza.
    /// </summary>
    public enum enumTipoSubmitCapturaPoliza   {
        
        /// <summary>
        /// Comentarios de Ninguno.
        /// </summary>
        Ninguno, 
        
        /// <summary>
        /// Comentarios de Nueva.
        /// </summary>
        Nueva, 
        
        /// <summary>
        /// Comentarios de Imprimir.
        /// </summary>
        Imprimir, 
        
        /// <summary>
        /// Comentarios de GuardarEncabezado.
        /// </summary>
        GuardarEncabezado, 
        
        /// <summary>
        /// Comentarios de BusquedaPorNumero.
        /// </summary>
        BusquedaPorNumero, 
        
        /// <summary>
        /// Comentarios de BusquedaGeneria.
        /// </summary>
        BusquedaGeneria, 
        
        /// <summary>
        /// Comentarios de ControlAtrasNumero.
        /// </summary>
        ControlAtrasNumero, 
        
        /// <summary>
        /// Comentarios de ControlAtrasFecha.
        /// </summary>
        ControlAtrasFecha, 
        
        /// <summary>
        /// Comentarios de BarraBotonesNavegacion.
        /// </summary>
        BarraBotonesNavegacion, 
        
        /// <summary>
        /// Comentarios de GuardarPoliza.
        /// </summary>
        GuardarPoliza, 
    }
}
namespace SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias {
    
    
    /// <summary>
    /// Comentarios de TipoSubmitActivoFijo.
    /// </summary>
    public enum TipoSubmitActivoFijo   {
        
        /// <summary>
        /// Comentarios de Ninguno.
        /// </summary>
        Ninguno, 
        
        /// <summary>
        /// Comentarios de Grabar.
        /// </summary>
        Grabar, 
        
        /// <summary>
        /// Comentarios de Eliminar.
        /// </summary>
        Eliminar, 
    }
}
namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
    
    
    /// <summary>
    /// Comentarios de enumTipoConcepto.
    /// </summary>
    public enum enumTipoConcepto 
{
        
        /// <summary>
        /// Comentarios de Ingreso.
        /// </summary>
        Ingreso = 1, 
        
        /// <summary>
        /// Comentarios de Egreso.
        /// </summary>
        Egreso = 2, 
    }
    
    
    /// <summary>
    /// Comentarios de enumTipoPantalla.
    /// </summary>
    public enum enumTipoPantalla 
 {
        
        /// <summary>
        /// Comentarios de CXC.
        /// </summary>
        CXC = 1, 
        
        /// <summary>
        /// Comentarios de CXP.
        /// </summary>
        CXP = 2, 
        
        /// <summary>
        /// Comentarios de CircularCXC.
        /// </summary>
        CircularCXC = 3, 
        
        /// <summary>
        /// Comentarios de CircularCXP.
        /// </summary>
        CircularCXP = 4, 
        
        /// <summary>
        /// Comentarios de SaldoCXC.
        /// </summary>
        SaldoCXC = 5, 
        
        /// <summary>
        /// Comentarios de SaldoCXP.
        /// </summary>
        SaldoCXP = 6, 
    }
}
namespace SuperADMINISTRADOR.UI.Fiscal {
    
    
    /// <summary>
    /// Comentarios de EnumPagina.
    /// </summary>
    public enum EnumPagina 
 {
        
        /// <summary>
        /// Comentarios de Siguiente.
        /// </summary>
        Siguiente = 1, 
        
        /// <summary>
        /// Comentarios de Anterior.
        /// </summary>
        Anterior = 2, 
    }
    
    /// <summary>
    /// Comentarios de enumTipoVistaResultadoValidacion.
    /// </summary>
    internal enum enumTipoVistaResultadoValidacion 
 {
        Todos = 0, 
        Validos = 1, 
        Rechazados = 2, 
    }
}
namespace SuperADMINISTRADOR.UI.Home {
    
    
    /// <summary>
    /// Comentarios de enumTipoNotificacion.
    /// </summary>
    public enum enumTipoNotificacion 
 {
        
        /// <summary>
        /// Comentarios de Reunion.
        /// </summary>
        Reunion = 1, 
        
        /// <summary>
        /// Comentarios de Llamada.
        /// </summary>
        Llamada = 2, 
        
        /// <summary>
        /// Comentarios de Tarea.
        /// </summary>
        Tarea = 3, 
    }
    
    
    /// <summary>
    /// Tipos de vista que pueden tomarse en cuenta.
    /// </summary>
    public enum enumVistas 
{
        
        /// <summary>
        /// Ninguna vista en especial.
        /// </summary>
        ninguna, 
        
        /// <summary>
        /// Vista espećializada en nombre.
        /// </summary>
        nombre, 
        
        /// <summary>
        /// Vista espećializada en icono y nombre.
        /// </summary>
        iconoNombre, 
        
        /// <summary>
        /// Vista espećializada en icono, nombre y servidor.
        /// </summary>
        iconoNombreServidor, 
    }
}
namespace SuperADMINISTRADOR.UI.Produccion {
    
    
    /// <summary>
    /// Comentarios de enumTipoSaldo.
    /// </summary>
    public enum enumTipoSaldo 
{
        Todos = 1, 
        ConSaldo = 2, 
        SinSaldo = 3, 
        EnRojo = 4, 
    }
}
namespace SuperADMINISTRADOR.UI.ServicioValidarSesion {
    
    
    /// <summary>
    /// Comentarios de ValidarSesionSoap.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServicioValidarSesion.ValidarSesionSoap")]
    public interface ValidarSesionSoap {
        
        // CODEGEN: Se está generando el contrato de mensaje, ya que el nombre de elemento EsServidorActivoRequest del espacio de nombres http://tempuri.org/ no está marcado para nil en la hoja de estilos.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/EsServidorActivo", ReplyAction="*")]
        System.IAsyncResult BeginEsServidorActivo(SuperADMINISTRADOR.UI.ServicioValidarSesion.EsServidorActivoRequest request, System.AsyncCallback callback, object asyncState);
        
        SuperADMINISTRADOR.UI.ServicioValidarSesion.EsServidorActivoResponse EndEsServidorActivo(System.IAsyncResult result);
        
        // CODEGEN: Se está generando el contrato de mensaje, ya que el nombre de elemento RecuperarSesionRequest del espacio de nombres http://tempuri.org/ no está marcado para nil en la hoja de estilos.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RecuperarSesion", ReplyAction="*")]
        System.IAsyncResult BeginRecuperarSesion(SuperADMINISTRADOR.UI.ServicioValidarSesion.RecuperarSesionRequest request, System.AsyncCallback callback, object asyncState);
        
        SuperADMINISTRADOR.UI.ServicioValidarSesion.RecuperarSesionResponse EndRecuperarSesion(System.IAsyncResult result);
        
        // CODEGEN: Se está generando el contrato de mensaje, ya que el nombre de elemento TerminarSesionRequest del espacio de nombres http://tempuri.org/ no está marcado para nil en la hoja de estilos.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TerminarSesion", ReplyAction="*")]
        System.IAsyncResult BeginTerminarSesion(SuperADMINISTRADOR.UI.ServicioValidarSesion.TerminarSesionRequest request, System.AsyncCallback callback, object asyncState);
        
        SuperADMINISTRADOR.UI.ServicioValidarSesion.TerminarSesionResponse EndTerminarSesion(System.IAsyncResult result);
    }
}
namespace SuperADMINISTRADOR.UI.Tesoreria {
    
    
    /// <summary>
    /// Comentarios de MovTesFoco.
    /// </summary>
    public enum MovTesFoco {
        
        /// <summary>
        /// Comentarios de Ninguno.
        /// </summary>
        Ninguno = 0, 
        
        /// <summary>
        /// Comentarios de TipoPoliza.
        /// </summary>
        TipoPoliza = 1, 
        
        /// <summary>
        /// Comentarios de Numero.
        /// </summary>
        Numero = 2, 
        
        /// <summary>
        /// Comentarios de Fecha.
        /// </summary>
        Fecha = 3, 
        
        /// <summary>
        /// Comentarios de Grid.
        /// </summary>
        Grid = 4, 
    }
    
    
    /// <summary>
    /// Comentarios de enumTipoPantalla.
    /// </summary>
    public enum enumTipoPantalla 
{
        
        /// <summary>
        /// Comentarios de CXC.
        /// </summary>
        CXC = 1, 
        
        /// <summary>
        /// Comentarios de CXP.
        /// </summary>
        CXP = 2, 
        
        /// <summary>
        /// Comentarios de CircularCXC.
        /// </summary>
        CircularCXC = 3, 
        
        /// <summary>
        /// Comentarios de CircularCXP.
        /// </summary>
        CircularCXP = 4, 
        
        /// <summary>
        /// Comentarios de SaldoCXC.
        /// </summary>
        SaldoCXC = 5, 
        
        /// <summary>
        /// Comentarios de SaldoCXP.
        /// </summary>
        SaldoCXP = 6, 
    }
}
namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias {
    
    
    /// <summary>
    /// Comentarios de enumConNoConTodos.
    /// </summary>
    public enum enumConNoConTodos 
{
        
        /// <summary>
        /// Comentarios de Conciliados.
        /// </summary>
        Conciliados = 1, 
        
        /// <summary>
        /// Comentarios de NoConciliados.
        /// </summary>
        NoConciliados = 2, 
        
        /// <summary>
        /// Comentarios de Todos.
        /// </summary>
        Todos = 3, 
    }
    
    
    /// <summary>
    /// Comentarios de tipoBanco.
    /// </summary>
    public enum tipoBanco 
{
        
        /// <summary>
        /// Comentarios de Banamex.
        /// </summary>
        Banamex = 1, 
        
        /// <summary>
        /// Comentarios de Bancomer.
        /// </summary>
        Bancomer = 2, 
        
        /// <summary>
        /// Comentarios de Banorte.
        /// </summary>
        Banorte = 3, 
        
        /// <summary>
        /// Comentarios de Banregio.
        /// </summary>
        Banregio = 4, 
        
        /// <summary>
        /// Comentarios de HSBC.
        /// </summary>
        HSBC = 5, 
        
        /// <summary>
        /// Comentarios de Santander.
        /// </summary>
        Santander = 6, 
        
        /// <summary>
        /// Comentarios de Bancomer2.
        /// </summary>
        Bancomer2 = 7, 
        
        /// <summary>
        /// Comentarios de Scotiabank.
        /// </summary>
        Scotiabank = 8, 
        
        /// <summary>
        /// Comentarios de Banorte2.
        /// </summary>
        Banorte2 = 9, 
        
        /// <summary>
        /// Comentarios de Santander2.
        /// </summary>
        Santander2 = 10, 
        
        /// <summary>
        /// Comentarios de Banorte3.
        /// </summary>
        Banorte3 = 11, 
        
        /// <summary>
        /// Comentarios de Bajio.
        /// </summary>
        Bajio = 12, 
        
        /// <summary>
        /// Comentarios de HSBC2.
        /// </summary>
        HSBC2 = 13, 
        
        /// <summary>
        /// Comentarios de Banregio2.
        /// </summary>
        Banregio2 = 14, 
        
        /// <summary>
        /// Comentarios de Banorte4.
        /// </summary>
        Banorte4 = 15, 
        
        /// <summary>
        /// Comentarios de Bancomer3.
        /// </summary>
        Bancomer3 = 16, 
    }
}
namespace SuperADMINISTRADOR.UI.Ventas {
    
    
    /// <summary>
    /// Comentarios de TipoDireccion.
    /// </summary>
    public enum TipoDireccion 
 {
        
        /// <summary>
        /// Comentarios de DireccionEpedicion.
        /// </summary>
        DireccionEpedicion = 1, 
        
        /// <summary>
        /// Comentarios de DireccionFiscal.
        /// </summary>
        DireccionFiscal = 2, 
        
        /// <summary>
        /// Comentarios de Direccion.
        /// </summary>
        Direccion = 3, 
    }
    
    
    /// <summary>
    /// Comentarios de enumTipoAutorizacionVentana.
    /// </summary>
    public enum enumTipoAutorizacionVentana 
 {
        
        /// <summary>
        /// Comentarios de Ninguno.
        /// </summary>
        Ninguno = 0, 
        
        /// <summary>
        /// Comentarios de Credito.
        /// </summary>
        Credito = 1, 
        
        /// <summary>
        /// Comentarios de Cancelacion.
        /// </summary>
        Cancelacion = 2, 
        
        /// <summary>
        /// Comentarios de Eliminar.
        /// </summary>
        Eliminar = 3, 
        
        /// <summary>
        /// Comentarios de Costos.
        /// </summary>
        Costos = 4, 
        
        /// <summary>
        /// Comentarios de Precios.
        /// </summary>
        Precios = 5, 
    }
    
    
    /// <summary>
    /// Comentarios de enumTipoImpuesto.
    /// </summary>
    public enum enumTipoImpuesto 
{
        
        /// <summary>
        /// Comentarios de IVATrasladado.
        /// </summary>
        IVATrasladado = 1, 
        
        /// <summary>
        /// Comentarios de IVARetenido.
        /// </summary>
        IVARetenido = 2, 
        
        /// <summary>
        /// Comentarios de ISRRetenido.
        /// </summary>
        ISRRetenido = 3, 
        
        /// <summary>
        /// Comentarios de IEPS.
        /// </summary>
        IEPS = 4, 
        
        /// <summary>
        /// Comentarios de ImpuestoLocalTrasladado.
        /// </summary>
        ImpuestoLocalTrasladado = 5, 
        
        /// <summary>
        /// Comentarios de Ninguo.
        /// </summary>
        Ninguo = 6, 
    }
    
    
    /// <summary>
    /// Comentarios de enumTipoPersona.
    /// </summary>
    public enum enumTipoPersona 
 {
        
        /// <summary>
        /// Comentarios de Fisica.
        /// </summary>
        Fisica = 1, 
        
        /// <summary>
        /// Comentarios de Moral.
        /// </summary>
        Moral = 2, 
        
        /// <summary>
        /// Comentarios de Ninguno.
        /// </summary>
        Ninguno = 3, 
    }
}
namespace SuperADMINISTRADOR.UI.Ventas.PopupsCorteGlobal {
    
    
    /// <summary>
    /// Comentarios de EnumTipoDetalleCorte.
    /// </summary>
    public enum EnumTipoDetalleCorte 
 {
        
        /// <summary>
        /// Comentarios de SaldoAnterior.
        /// </summary>
        SaldoAnterior = 1, 
        
        /// <summary>
        /// Comentarios de EntregasParciales.
        /// </summary>
        EntregasParciales = 2, 
        
        /// <summary>
        /// Comentarios de PorComprobarDiasAnteriores.
        /// </summary>
        PorComprobarDiasAnteriores = 3, 
        
        /// <summary>
        /// Comentarios de PagadosDiasAnteriores.
        /// </summary>
        PagadosDiasAnteriores = 4, 
        
        /// <summary>
        /// Comentarios de SaldoCajera.
        /// </summary>
        SaldoCajera = 5, 
    }
}
namespace SuperADMINISTRADOR.UI.WS_FOTO {
    
    
    /// <summary>
    /// Comentarios de FotoSoap.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS_FOTO.FotoSoap")]
    public interface FotoSoap {
        
        // CODEGEN: Se está generando el contrato de mensaje, ya que el nombre de elemento GuardarFotoRequest del espacio de nombres http://tempuri.org/ no está marcado para nil en la hoja de estilos.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GuardarFoto", ReplyAction="*")]
        System.IAsyncResult BeginGuardarFoto(SuperADMINISTRADOR.UI.WS_FOTO.GuardarFotoRequest request, System.AsyncCallback callback, object asyncState);
        
        SuperADMINISTRADOR.UI.WS_FOTO.GuardarFotoResponse EndGuardarFoto(System.IAsyncResult result);
    }
}
namespace SuperADMINISTRADOR.UI.WS_Socket {
    
    
    /// <summary>
    /// Comentarios de SocketServiceSoap.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS_Socket.SocketServiceSoap")]
    public interface SocketServiceSoap {
        
        // CODEGEN: Se está generando el contrato de mensaje, ya que el nombre de elemento ObtenerMensajeSocketRequest del espacio de nombres http://tempuri.org/ no está marcado para nil en la hoja de estilos.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ObtenerMensajeSocket", ReplyAction="*")]
        System.IAsyncResult BeginObtenerMensajeSocket(SuperADMINISTRADOR.UI.WS_Socket.ObtenerMensajeSocketRequest request, System.AsyncCallback callback, object asyncState);
        
        SuperADMINISTRADOR.UI.WS_Socket.ObtenerMensajeSocketResponse EndObtenerMensajeSocket(System.IAsyncResult result);
    }
}
