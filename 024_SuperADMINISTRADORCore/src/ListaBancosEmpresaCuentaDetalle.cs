/*
 * An observable list of per-account bank lines, used as BancosEmpresaDetalle.Detalle. Adding or
 * removing a line raises CollectionChanged.
 */
using System.Collections.ObjectModel;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    public class ListaBancosEmpresaCuentaDetalle : ObservableCollection<BancosEmpresaCuentaDetalle>
    {
        public ListaBancosEmpresaCuentaDetalle()
        { }
    }
}
