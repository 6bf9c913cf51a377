/*
 * User control that registers a new article from the purchases module. Save checks seven required
 * selections in a fixed order, copies the form values into the public Articulo object, posts it as
 * JSON to Compras/GuardarArticuloEnCompra and hides the control at once. The server's message is
 * shown in an alert when the response arrives. Cancel only hides the control, and Loaded links the
 * first fields for keyboard navigation.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlRegistroArticulo : UserControl
    {
        /// <summary>
        /// This public field is reused across saves. Each save overwrites the members assigned in
        /// btnGuardar_Boton_Click, while members the save does not touch keep whatever value they
        /// already had.
        /// </summary>
        public ArticuloServicio Articulo = new ArticuloServicio();

        public ctrlRegistroArticulo()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ctrlRegistroArticulo_Loaded);            
            btnGuardar.Boton_Click += new EventHandler(btnGuardar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
        }

        void btnGuardar_Boton_Click(object sender, EventArgs e)
        {
            // Each check treats 0 as no selection and stops at the first missing one, focusing
            // that control after the alert closes. The order is unit, inventory account, type,
            // line, tax, category, currency. Clave and Nombre are not checked and are sent as
            // typed, even when empty.
            if (cmbUnidadMedidaCompra.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de capturar la Unidad de medida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    this.cmbUnidadMedidaCompra.Foco(1);
                });
                return;
            }

            if (cboCuentaSA.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de capturar la cuenta de inventario.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { this.cboCuentaSA.Foco(1); });
                return;
            }

            if (cmbTipo.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de capturar el tipo de Artículo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { this.cmbTipo.Foco(1); });
                return;
            }

            // The line comes from the level selector rather than a plain combo, and the same call
            // is made again when Linea is assigned.
            if (controlNivelArt.ObtenerIdSeleccionado(true) == 0)
            {
                CajaAlerta.Mostrar("Debe de capturar la linea.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { this.controlNivelArt.Foco(1); });
                return;
            }

            if (cboImpuestoLista.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de capturar el tipo de impuesto.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { this.cboImpuestoLista.Foco(1); });
                return;
            }

            if (cmbCategoria.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de capturar la categoría.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { this.cmbCategoria.Foco(1); });
                return;
            }

            if (cboMonedaPrecio.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de capturar la Moneda.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { this.cboMonedaPrecio.Foco(1); });
                return;
            }

            Articulo.Clave = this.txtClave.Text;
            Articulo.Nombre = this.txtNombre.Text;
            // Related entities are sent as stubs that carry only their Id.
            Articulo.UnidadMedidaCompra = new UnidadMedida() { Id = cmbUnidadMedidaCompra.SelectedId };
            // The article class comes from the checkbox: checked gives id 1, unchecked gives id 2.
            Articulo.ClaseArticulo = new ClaseArticulo { Id = chkEsInventariable.IsChecked ? 1 : 2 };
            Articulo.ImpuestoLista = new ArticuloImpuestoAplicable() { Id = this.cboImpuestoLista.SelectedId };
            Articulo.Categoria = new CategoriaArticulo() { Id = this.cmbCategoria.SelectedId };
            Articulo.CuentaSAInventario = new CuentaInventario() { Id = this.cboCuentaSA.SelectedId };
            Articulo.TipoArticulo = new TipoArticulo() { Id = this.cmbTipo.SelectedId };
            Articulo.Linea = new Linea() { Id = this.controlNivelArt.ObtenerIdSeleccionado(true) };
            Articulo.MonedaDelPrecio = new Moneda() { Id = this.cboMonedaPrecio.SelectedId };
            // The whole article is serialized into a single Articulo parameter.
            AjaxRequest requestGuardarArticulo = new AjaxRequest()
            {
                Uri = "Compras/GuardarArticuloEnCompra",
                Params = new Dictionary<string, object>()
                    {
                        { "Articulo", JsonManager.ConvertObjectToJSON(Articulo) }
                    },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object se, UploadStringCompletedEventArgs ar)
                {
                    // Whatever the outcome, the server's message is shown with the Error alert
                    // type and a callback that does nothing.
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                    CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs ss)
                    {

                    });
                })
            };

            requestGuardarArticulo.Request();
            // The control is hidden right after the request starts, without waiting for the
            // response, so the alert appears after the form is already gone.
            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        void ctrlRegistroArticulo_Loaded(object sender, RoutedEventArgs e)
        {           
            // These assignments build a forward chain Clave to Nombre to the unit-of-measure
            // combo, with matching back links, for ControlSiguiente and ControlAnterior
            // navigation.
            this.txtClave.ControlSiguiente = this.txtNombre;
            this.txtNombre.ControlAnterior = this.txtClave;
            this.txtNombre.ControlSiguiente = this.cmbUnidadMedidaCompra;
            this.cmbUnidadMedidaCompra.ControlAnterior = this.txtNombre;
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Cancel leaves Articulo and the form contents unchanged and only hides the control.
            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void cboImpuestoLista_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
