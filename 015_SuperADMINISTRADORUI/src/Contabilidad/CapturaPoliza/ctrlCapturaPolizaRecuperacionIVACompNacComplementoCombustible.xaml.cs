/*
 * Lists the fuel-statement concepts tied to one uuid in a grid and lets the user pick one by
 * double-clicking a row. The list is fetched through ServiciosCapturaPoliza once the popup loads.
 * A pick raises Selecciono and closes the popup, unless the concept's ProveedorId is 0; in that
 * case an alert asks the user to register a provider with that RFC first, and the popup stays
 * open.
 */
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class ctrlCapturaPolizaRecuperacionIVACompNacComplementoCombustible : Popup
    {
        string _uuid;
        public event EventHandler Selecciono;

        public ctrlCapturaPolizaRecuperacionIVACompNacComplementoCombustible(string uuid)
        {
            InitializeComponent();
            Loaded += ctrlCapturaPolizaRecuperacionIVACompNacComplementoCombustible_Loaded;

            _uuid = uuid;
            gridLista.TipoEntidadCaptura = typeof(ConceptoEstadoCuentaCombustible);
            gridLista.TipoEntidadCapturaLista = typeof(ListaConceptoEstadoCuentaCombustible);
            gridLista.RenglonDobleClic += (s, a) =>
            {
                Convert.ToInt32(s);
                ConceptoEstadoCuentaCombustible item = (ConceptoEstadoCuentaCombustible)gridLista.ItemSeleccionado;

                if (item.ProveedorId == 0)
                {
                    CajaAlerta.Mostrar("Primero debe Dar de Alta un Proveedor con este RFC.");
                    return;
                }

                // The chosen concept itself is passed as the event sender, so handlers cast it
                // back to ConceptoEstadoCuentaCombustible.
                Selecciono(item, new EventArgs());
                this.Close();
            };
        }

        private void ctrlCapturaPolizaRecuperacionIVACompNacComplementoCombustible_Loaded(object sender, RoutedEventArgs e)
        {
            ServiciosCapturaPoliza.ObtenerListaConceptoEstadoCuentaCombustible(_uuid, (s, a) =>
            {
                ListaConceptoEstadoCuentaCombustible lista = (ListaConceptoEstadoCuentaCombustible)s;
                gridLista.FuenteDatos = lista;
            });
        }
    }
}
