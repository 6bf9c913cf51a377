/*
 * A popup for picking a region from cboRegiones, with an optional region given to the constructor
 * preselected. Relacionar requires a selected id above zero. It builds a new Region from that id
 * and the selected item's Nombre, raises Click_Relacionar with the region as sender, and closes.
 * Region exposes the current selection to callers.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class MapasDetalle : Popup
    {
        public MapasDetalle(Core.Region region = null)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(MapasDetalle_Loaded);

            _region = region;


            btnRelacionar.Boton_Click += (s, a) =>
            {

                // An id of zero or less counts as no selection and shows an alert instead.
                if (cboRegiones.SelectedId > 0)
                {
                    // A new Region replaces whatever was passed in, so Region afterwards reflects
                    // the user's choice.
                    _region = new Core.Region
                    {
                        Id = cboRegiones.SelectedId,
                        Nombre = ((ConsultaGenerica)cboRegiones.SelectedItem).Nombre
                    };

                    if (Click_Relacionar != null)
                        Click_Relacionar(_region, new EventArgs());


                    Close();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe indicar una Región a relacionar.", VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Defecto, (ss, aa) =>
                    {

                        cboRegiones.Focus();
                    }, string.Empty);
                }
            };

            btnCancelar.Boton_Click += (s, a) => Close();

        }

        public event EventHandler Click_Relacionar;


        private void MapasDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            // The preselection waits for PopupBase.RequestManager's FormComplete rather than
            // running directly in Loaded.
            PopupBase.RequestManager.FormComplete += (s, a) =>
            {
                if (_region != null)
                    cboRegiones.SelectedId = _region.Id;

                cboRegiones.Focus();

            };
        }


        private Core.Region _region;

        /// <summary>
        /// Holds the constructor's region until Relacionar replaces it.
        /// </summary>
        public Core.Region Region
        {
            get
            {
                return _region;
            }
            set { _region = value; }
        }

    }
}
