/*
 * Shows a popup form for entering or editing a partial-construction address record: permit number,
 * street, exterior and interior numbers, neighborhood, locality, municipality, state, postal code
 * and reference. The constructor loads a fixed list of 32 states into the combo, copies an
 * existing record into the fields when one is given, and then attaches the key and button
 * handlers. Pressing Enter in the postal code box starts an asynchronous server lookup, which
 * fills the state, municipality and locality. Accept checks the required fields, closes the popup
 * and raises CerroVentana with an array holding true and the new record. Cancel closes it and
 * raises CerroVentana with an array holding only false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.Complementos
{
    public partial class PopupParcialesConstruccion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised after the popup closes. The sender is an object array, not the popup: element 0
        /// is a bool that is true when the user accepted, and element 1 holds the built record only
        /// in that case.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupParcialesConstruccion(ParcialesConstruccion complemento)
        {
            InitializeComponent();
            // The combo has to be filled before the SelectByProperty call below, because that call
            // looks for an existing item whose Clave matches.
            CargarCombo();

            // A null record opens the form blank for a new entry. Otherwise each field starts with
            // the record's values.
            if (complemento != null)
            {
                txtNumPer.Text = complemento.NumPerLicAut;
                txtCP.Text = complemento.CodigoPostal;
                txtCalle.Text = complemento.Calle;
                txtNoExt.Text = complemento.NoExterior;
                txtNoInt.Text = complemento.NoInterior;
                txtColonia.Text = complemento.Colonia;
                txtLocalidad.Text = complemento.Localidad;
                txtMunicipio.Text = complemento.Municipio;
                // The state is matched on each item's Clave property, the two-digit string code,
                // not on its numeric Id.
                cboEstados.SelectByProperty("Clave", complemento.Estado);
                txtReferencia.Text = complemento.Referencia;
            }
            // Focus starts on the permit number, which is also the first field Accept checks.
            txtNumPer.Foco();
            // Only the postal code box has a key handler. The other fields are filled by hand or
            // by the lookup.
            txtCP.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCP_CajaTexto_KeyDown);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        /// <summary>
        /// The postal code is cut to its first five characters before it is sent; for example
        /// "123456" becomes "12345". The code and the country value are sent to the server action.
        /// The reply is handled asynchronously, so the call returns before the fields change.
        /// </summary>
        private void BuscarCodigoPostal(string CP, int Pais)
        {
            if (CP.Length > 5)
            {
                CP = CP.Substring(0, 5);
            }

            AjaxRequest ajax;
            ajax = new AjaxRequest();
            ajax.Uri = "Control/ObtenerInfoEMCCP2";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("codigoPostal", CP);
            ajax.Params.Add("pais", Pais);
            // The handler is attached before Request is called so that no reply can be missed. If
            // the call fails or returns an empty string, the form is left unchanged.
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    if(a.Result != "")
                    {
                        // The reply is pipe-delimited. Index 0 is the state id, index 2 the
                        // municipality and index 3 the locality; index 1 is not read. These values
                        // overwrite whatever the user had already typed in those fields.
                        string[] infoCP = a.Result.Split('|');
                        // The id is matched against the Id values 1–32 that CargarCombo assigns.
                        // The Clave strings are not used here.
                        cboEstados.SelectedId = Convert.ToInt32(infoCP[0]);
                        txtMunicipio.Text = infoCP[2];
                        txtLocalidad.Text = infoCP[3];
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Checks run in this order: permit number, street, municipality, state, postal code. At
        /// the first failure an alert appears, and its callback puts focus back on that field. The
        /// method then returns and the popup stays open. Exterior, interior, neighborhood, locality
        /// and reference may be empty.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNumPer.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar el Número de Permiso/Licencia/Autorización.", enumTipoAlerta.CAFF, enumTipoSecuenciaBotones.Aceptar, (ss, a) => { txtNumPer.Foco(); });
                return;
            }
            if (string.IsNullOrEmpty(txtCalle.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la calle.", enumTipoAlerta.CAFF, enumTipoSecuenciaBotones.Aceptar, (ss, a) => { txtCalle.Foco(); });
                return;
            }
            if (string.IsNullOrEmpty(txtMunicipio.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar el Municipio.", enumTipoAlerta.CAFF, enumTipoSecuenciaBotones.Aceptar, (ss, a) => { txtMunicipio.Foco(); });
                return;
            }
            // A SelectedId of 0 means no state has been chosen, since the items loaded into the
            // combo use ids 1–32.
            if (cboEstados.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar el Estado.", enumTipoAlerta.CAFF, enumTipoSecuenciaBotones.Aceptar, (ss, a) => { cboEstados.Foco(); });
                return;
            }
            if (string.IsNullOrEmpty(txtCP.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar el Código Postal.", enumTipoAlerta.CAFF, enumTipoSecuenciaBotones.Aceptar, (ss, a) => { txtCP.Foco(); });
                return;
            }

            // The popup is closed first. The record is then built from the field values, which are
            // still readable after closing.
            Close();
            ParcialesConstruccion pc = new ParcialesConstruccion();
            pc.NumPerLicAut = txtNumPer.Text;
            pc.CodigoPostal = txtCP.Text;
            pc.Calle = txtCalle.Text;
            pc.NoExterior = txtNoExt.Text;
            pc.NoInterior = txtNoInt.Text;
            pc.Colonia = txtColonia.Text;
            pc.Localidad = txtLocalidad.Text;
            pc.Municipio = txtMunicipio.Text;
            pc.Estado = cboEstados.Text;
            pc.Referencia = txtReferencia.Text;
            // The record goes to subscribers as element 1 of the sender array, with true in
            // element 0.
            CerroVentana(new object[] { true, pc }, new EventArgs());
        }

        /// <summary>
        /// Builds the state list in memory, with no server call. Each item has a numeric Id (1–32),
        /// used by SelectedId and by the postal code lookup. It also has a two-digit Clave, used by
        /// the constructor's SelectByProperty, and a ClaveNombre that combines the code and the
        /// name.
        /// </summary>
        private void CargarCombo()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "01", Nombre = "Aguascalientes", ClaveNombre = "01 Aguascalientes" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "02", Nombre = "Baja California", ClaveNombre = "02 Baja California" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "03", Nombre = "Baja California Sur", ClaveNombre = "03 Baja California Sur" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 4, Clave = "04", Nombre = "Campeche", ClaveNombre = "04 Campeche" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 5, Clave = "05", Nombre = "Chiapas", ClaveNombre = "05 Chiapas" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 6, Clave = "06", Nombre = "Chihuahua", ClaveNombre = "06 Chihuahua" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 7, Clave = "07", Nombre = "Ciudad de México", ClaveNombre = "07 Ciudad de México" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 8, Clave = "08", Nombre = "Coahuila de Zaragoza", ClaveNombre = "08 Coahuila de Zaragoza" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 9, Clave = "09", Nombre = "Colima", ClaveNombre = "09 Colima" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 10, Clave = "10", Nombre = "Durango", ClaveNombre = "10 Durango" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 11, Clave = "11", Nombre = "Guanajuato", ClaveNombre = "11 Guanajuato" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 12, Clave = "12", Nombre = "Guerrero", ClaveNombre = "12 Guerrero" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 13, Clave = "13", Nombre = "Hidalgo", ClaveNombre = "13 Hidalgo" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 14, Clave = "14", Nombre = "Jalisco", ClaveNombre = "14 Jalisco" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 15, Clave = "15", Nombre = "México", ClaveNombre = "15 México" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 16, Clave = "16", Nombre = "Michoacán de Ocampo", ClaveNombre = "16 Michoacán de Ocampo" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 17, Clave = "17", Nombre = "Morelos", ClaveNombre = "17 Morelos" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 18, Clave = "18", Nombre = "Nayarit", ClaveNombre = "18 Nayarit" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 19, Clave = "19", Nombre = "Nuevo León", ClaveNombre = "19 Nuevo León" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 20, Clave = "20", Nombre = "Oaxaca", ClaveNombre = "20 Oaxaca" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 21, Clave = "21", Nombre = "Puebla", ClaveNombre = "21 Puebla" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 22, Clave = "22", Nombre = "Querétaro", ClaveNombre = "22 Querétaro" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 23, Clave = "23", Nombre = "Quintana Roo", ClaveNombre = "23 Quintana Roo" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 24, Clave = "24", Nombre = "San Luis Potosí", ClaveNombre = "24 San Luis Potosí" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 25, Clave = "25", Nombre = "Sinaloa", ClaveNombre = "25 Sinaloa" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 26, Clave = "26", Nombre = "Sonora", ClaveNombre = "26 Sonora" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 27, Clave = "27", Nombre = "Tabasco", ClaveNombre = "27 Tabasco" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 28, Clave = "28", Nombre = "Tamaulipas", ClaveNombre = "28 Tamaulipas" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 29, Clave = "29", Nombre = "Tlaxcala", ClaveNombre = "29 Tlaxcala" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 30, Clave = "30", Nombre = "Veracruz de Ignacio de la Llave", ClaveNombre = "30 Veracruz de Ignacio de la Llave" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 31, Clave = "31", Nombre = "Yucatán", ClaveNombre = "31 Yucatán" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 32, Clave = "32", Nombre = "Zacatecas", ClaveNombre = "32 Zacatecas" });
            // Replaces the combo's item source with this list.
            cboEstados.ItemsSource = lista;
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // On cancel the sender array holds only false, so subscribers must check element 0
            // before reading element 1.
            CerroVentana(new object[] { false }, new EventArgs());
        }

        /// <summary>
        /// Only the Enter key triggers a lookup. Every other key is ignored here.
        /// </summary>
        private void txtCP_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // The sender's ToString result is used as the postal code text. The lookup is
                // skipped when that text is empty or exactly "0", so those values never reach the
                // server.
                if ((sender.ToString() != "0") && (!string.IsNullOrEmpty(sender.ToString())))
                {
                    // The country argument is always the constant 1 here.
                    BuscarCodigoPostal(sender.ToString(), 1);
                }
            }
        }
    }
}
