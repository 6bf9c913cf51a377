/*
 * Gives each cut detail and row type a named collection type by subclassing ObservableCollection
 * without adding members. Bound lists therefore raise CollectionChanged when items are added,
 * removed, replaced or cleared.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaDetalleSaldoActualCajera : ObservableCollection<DetalleSaldoActualCajera>
    {

    }

    public class ListaDetallePorComprobarCajaGeneralDiasAnteriores : ObservableCollection<DetallePorComprobarCajaGeneralDiasAnteriores>
    {

    }

    public class ListaDetalleDepositosDiasAnterioresCajaGeneral : ObservableCollection<DetalleDepositosDiasAnterioresCajaGeneral>
    {

    }

    public class ListaDetalleEntregasParcialesaCajaGeneral : ObservableCollection<DetalleEntregasParcialesaCajaGeneral>
    {

    }

    public class ListaSaldoAnteriorCorteGlobal : ObservableCollection<SaldoAnteriorCorteGlobal>
    {

    }

    public class ListaCorteGlobalModificacion : ObservableCollection<CorteGlobalModificacion>
    {

    }

    public class ListaCorteGlobalDetalle : ObservableCollection<CorteGlobalDetalle>
    {

    }

    /// <summary>
    /// Type of DetalleEntregasParcialesaCajaGeneral.DetalleUtilizado, holding the used portions of
    /// one hand-over.
    /// </summary>
    public class ListaEntregasParcialesaCajaGeneralUtilizado : ObservableCollection<EntregasParcialesaCajaGeneralUtilizado>
    {

    }
}
