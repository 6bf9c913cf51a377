/*
 * Lists, in a grid, the comprobantes of one kind taken from the given list, with a title naming
 * that kind.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupDetalleComprobantes : Popup
    {
        public PopupDetalleComprobantes(ListaComprobante comps, int tipo)
        {
            // Inicia Propiedades del Control
            InitializeComponent();

            Titulo = string.Format("Listado de {0} para darse de ALTA", tipo == 1 ? "Facturas y Notas de Cargo" : "Notas de Crédito");
            // tipo 1 keeps type 1 entries; any other tipo, e.g. 3, keeps type 2 like tipo 2.
            var filtrados = (from P in comps where (int)P.TipoDeComprobante == (tipo == 1 ? 1 : 2) select P).Cast<Comprobante>().ToList();

            this.dgComps.ItemsSource = filtrados;
        }

    }
}
