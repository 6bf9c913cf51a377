/*
 * Shows a print dialog for the accounting-entries report of sales or purchases. The constructor
 * sets the title from the tipo, wires the button bar and fills the two option combos. On Print,
 * the three filter boxes and the combo captions go to ServiciosImpresionGenerica, which first
 * produces filter and order strings and then records them with the report name and entity.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Reportes;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionAsientosContables : Popup
    {
        #region "Variables"
        /// <summary>
        /// Written only by the constructor; the Print handler reads it to choose between the
        /// purchase and sale entity.
        /// </summary>
        private int Tipo;
        private string _modulo;
        #endregion
        #region "Constructor"
        public PopupImpresionAsientosContables(int tipo, Home.Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual) 
        {
            this.Tipo = tipo;
            InitializeComponent();

            // Only tipo 1 is titled VENTAS; any other value is titled COMPRAS.
            _modulo = (tipo == 1) ? "VENTAS" : "COMPRAS";
            
            this.Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            bbCuentaVentas.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbCuentaVentas.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            // The module name fills both placeholders; tipo 1 gives "VENTAS - ASIENTOS CONTABLES
            // DE VENTAS".
            txtNombreReporte.Text = string.Format("{0} - ASIENTOS CONTABLES DE {0}", _modulo);

            // The combos are filled here, so their defaults are already in place before Loaded
            // runs.
            cargarCombos();
        }
        #endregion

        #region "Eventos Barra Boton"
        void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtros, ordenes;
            IList<object> campos = new List<object>();
            campos.Add(this.txtFiltroAsientoContable);
            campos.Add(this.txtFiltroSubasiento);
            campos.Add(this.txtFiltroNombre);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            // Only tipo 2 prints the purchase entity AsientoContableCompra; every other value,
            // including 1, prints AsientoContableVenta.
            if (this.Tipo == 2)
            {
                // The combos' Text, not their Id, is passed, so the service receives the captions
                // "Completo"/"Clave y Nombre" and "Numérico"/"Alfabético". The filters and orders
                // filled in here feed the next call.
                servicios.ObtenerFiltros(out filtros, out ordenes, "AsientoContableCompra", cboTipoReporte.Text, cboOrdenPor.Text, campos, false, "ent", "", false, 0, "", false, false, false);
                servicios.GrabarParametrosCatalago(filtros, ordenes, txtNombreReporte.Text, cboTipoReporte.Text,
                    "AsientoContableCompra", "Asiento Contable de Compra", "Asientos Contables de Compras", 1, 3, "", 0, 0, 0);
            }
            else
            {
                servicios.ObtenerFiltros(out filtros, out ordenes, "AsientoContableVenta", cboTipoReporte.Text, cboOrdenPor.Text, campos, false, "ent", "", false, 0, "", false, false, false);
                 servicios.GrabarParametrosCatalago(filtros, ordenes, txtNombreReporte.Text, cboTipoReporte.Text,
                    "AsientoContableVenta", "Asiento Contable de Venta", "Asientos Contables de Ventas",1 , 3, "", 0, 0, 0);
            }
        }

        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Imprimir, false);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Reordenar, true);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.CampoPersonalizado, true);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Ayuda, true);
            txtNombreReporte.Foco(1000);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Builds two fixed two-item lists, so the defaults are Id 1: "Completo" for report type
        /// and "Numérico" for ordering.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lstTipoReporte = new ListaConsultaGenerica
            {
                new ConsultaGenerica {
                    Id = 1,
                    Clave = "Completo",
                    Nombre = "Completo",
                    ClaveNombre = "Completo"
                },
                new ConsultaGenerica {
                    Id = 2,
                    Clave = "Clave y Nombre",
                    Nombre = "Clave y Nombre",
                    ClaveNombre = "Clave y Nombre"
                }
            };
            this.cboTipoReporte.ItemsSource = lstTipoReporte;
            this.cboTipoReporte.SelectedId = 1;

            ListaConsultaGenerica lstOrdenPor = new ListaConsultaGenerica
            {
                new ConsultaGenerica {
                    Id = 1,
                    Clave = "Numérico",
                    Nombre = "Numérico",
                    ClaveNombre = "Numérico"
                },
                new ConsultaGenerica {
                    Id = 2,
                    Clave = "Alfabético",
                    Nombre = "Alfabético",
                    ClaveNombre = "Alfabético"
                }
            };
            this.cboOrdenPor.ItemsSource = lstOrdenPor;
            this.cboOrdenPor.SelectedId = 1;
        }
        #endregion
    }
}
