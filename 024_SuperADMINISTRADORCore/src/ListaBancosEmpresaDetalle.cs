/*
 * An observable collection of BancosEmpresaDetalle entries that raises CollectionChanged on each
 * add, remove or replace.
 */
using System.Collections.ObjectModel;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    public class ListaBancosEmpresaDetalle : ObservableCollection<BancosEmpresaDetalle>
    {
        public ListaBancosEmpresaDetalle()
        { }
    }
}
