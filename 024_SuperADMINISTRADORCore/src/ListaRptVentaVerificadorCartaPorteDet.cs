/*
 * Observable collection of RptVentaVerificadorCartaPorteDet rows that raises change notifications
 * for bound list controls.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Collections.ObjectModel;

    public class ListaRptVentaVerificadorCartaPorteDet : ObservableCollection<RptVentaVerificadorCartaPorteDet>
    {
        public ListaRptVentaVerificadorCartaPorteDet()
        {
        }
    }
}
