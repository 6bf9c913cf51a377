/*
 * Shows a fixed-asset depreciation breakdown in two grids: the annual list passed to the
 * constructor and the monthly detail of one annual item. On load the first item is shown. Clicking
 * an annual row swaps the monthly grid, the monthly total label and the fieldset title to that
 * item.
 */
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupDesgloseDepreciacion : Popup
    {
        #region Privados
        ListaActivoFijoDesgloseDepreciacion _lista;
        #endregion
        #region Constructores
        /// <summary>
        /// The list is stored here and bound in Loaded, where _lista[0] is read without a check, so
        /// the list must contain at least one item.
        /// </summary>
        public PopupDesgloseDepreciacion(ListaActivoFijoDesgloseDepreciacion lista)
        {
            InitializeComponent();
            _lista = lista;
            Loaded += new RoutedEventHandler(PopupDesgloseDepreciacion_Loaded);
            gridDepreciacionContableAnual.TipoEntidadCaptura=typeof(ActivoFijoDesgloseDepreciacion);
            gridDepreciacionContableAnual.TipoEntidadCapturaLista=typeof(ListaActivoFijoDesgloseDepreciacion);
            gridDepreciacionContableAnual.RenglonClic += (s, a) =>
                {
                    // The clicked row is taken from ItemSeleccionado and cast to the annual item
                    // type set as TipoEntidadCaptura above.
                    AsignarDetalle((ActivoFijoDesgloseDepreciacion)gridDepreciacionContableAnual.ItemSeleccionado);
                };
            gridDepreciacionContableMensual.TipoEntidadCaptura=typeof(ActivoFijoDesgloseDepreciacionDetalle);
            gridDepreciacionContableMensual.TipoEntidadCapturaLista = typeof(ListaActivoFijoDesgloseDepreciacionDetalle);
        }

       

        #endregion
        #region Funciones
        /// <summary>
        /// Keeps the monthly grid, the total label (DepreciacionRender) and the fieldset title in
        /// step for the chosen item.
        /// </summary>
        private void AsignarDetalle(ActivoFijoDesgloseDepreciacion afdd)
        {
            gridDepreciacionContableMensual.FuenteDatos = afdd.Detalle;
            lblTotalImporteMes.Text = afdd.DepreciacionRender;
            CambiarNombreFieldSet(afdd);
        }
        #endregion
        #region Eventos
        void PopupDesgloseDepreciacion_Loaded(object sender, RoutedEventArgs e)
        {
            gridDepreciacionContableAnual.FuenteDatos = _lista;
            gridDepreciacionContableMensual.FuenteDatos=_lista[0].Detalle;
            AsignarDetalle(_lista[0]);
            CambiarNombreFieldSet(_lista[0]);
        }

        private void CambiarNombreFieldSet(ActivoFijoDesgloseDepreciacion _item)
        {
            // The title reads "Depreciación Contable Mensual año " followed by the item's Clave.
            fieldDepreciacion.Etiqueta = string.Format("Depreciación Contable Mensual año {0}", _item.Clave);
        }
        #endregion
    }
}
