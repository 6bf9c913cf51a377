namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase para el detalle de metodo de pago de transacciones
    /// Creado:19-Marzo-2019
    /// </summary>
    public class ListaCapturaPolizaDetalleOtroMetodoPago : System.Collections.ObjectModel.ObservableCollection<CapturaPolizaDetalleOtroMetodoPago>
    { }
}
