/*
 * Declares two empty ObservableCollection subclasses, giving change-notifying list types for
 * OtroIngresoEgresoCaja and OtroIngresoEgresoCajaDetalle.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaOtroIngresoEgresoCaja : ObservableCollection<OtroIngresoEgresoCaja> { };
    public class ListaOtroIngresoEgresoCajaDetalle : ObservableCollection<OtroIngresoEgresoCajaDetalle> { };
    
}
