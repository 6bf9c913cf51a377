/*
 * Drives a popup where the user ties a credit note on a purchase to the documents it affects. The
 * constructor wires the combos, the detail grid and the buttons. Once RequestManager reports the
 * form complete, the compra is bound and its saved serie, folio and detail rows are restored.
 * Entering a folio fetches the supplier invoice through an AJAX request and can seed a grid row
 * carrying the original total, while cell edits fill sucursal, serie and supplier invoice per row
 * and ActualizarImporte keeps the captured total on screen. On close the choices are written into
 * the compra, and CerroVentana reports an accepted flag with either the edited compra or the copy
 * taken at construction.
 */
using System;
using System.Windows.Controls;
using System.Windows.Browser;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using System.Linq;

using System.Net;

namespace SuperADMINISTRADOR.UI.Compras { 
	public partial class PopupComprasNotaCredito : Popup { 
		/// <summary>
		/// _compra is edited in place and bound as the form's DataContext; _compraOriginal is
		/// rebuilt in the constructor from a JSON round trip of it and is what the close handler
		/// reports when the popup was not accepted.
		/// </summary>
		private Compra _compra, _compraOriginal;
		/// <summary>
		/// _esConsulta makes the form read-only once it has loaded; _esAceptar is set by Aceptar
		/// and decides which compra the close handler reports.
		/// </summary>
		private bool _esConsulta, _esAceptar;

        /// <summary>
        /// Raised from the Closed handler with the sender set to an object array: element 0 is the
        /// accepted flag and element 1 the compra to use.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupComprasNotaCredito(Compra c, bool esConsulta = false)
        {
			InitializeComponent();
			
			_compra = c;
            _esConsulta = esConsulta;
            // The snapshot is taken before the form binds to _compra, so it holds the values the
            // compra had when the popup opened.
            _compraOriginal = (Compra)(JsonManager.ConvertJsonToObject(typeof(Compra), JsonManager.ConvertObjectToJSON(_compra)));


			// Binding, restoring saved values and the consulta lockdown all wait for this event
			// rather than running in the constructor.
			RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

			// Grid rows are CompraAfecta items held in a ListaCompraAfecta, and the casts in the
			// handlers below rely on these types.
			gridDetalle.TipoEntidadCaptura = typeof(CompraAfecta);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCompraAfecta);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            txtFolio.OnControlAdelante += new EventHandler(txtFolio_OnControlAdelante);


            // Sucursales are filtered by the compra's company, and the compra's sucursal is
            // selected only in the reload callback, once the combo has items.
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id={0}", _compra.Empresa.Id), delegate(object aas, EventArgs ass)
            {
                cboSucursal.SelectedId = _compra.Sucursal.Id;
            });

            // After a comprobante is picked, the series are reloaded for that company, sucursal
            // and comprobante; a lone series is selected automatically, otherwise focus goes to
            // the series combo so the user can choose.
            cboComprobante.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                lblTotal.Focus();
                RecargarSeries(delegate(object ss, EventArgs aa)
                {
                    if (cboSerie.Count == 1)
                        cboSerie.SeleccionarPrimerItem();
                    else
                        cboSerie.Foco();
                });
            };

            // Each time a grid edit starts, the sucursal column combo is refilled for the company
            // and the totals are refreshed, which may also prefill the remaining amount.
            gridDetalle.InicioEdicion += delegate(object s, EventArgs a)
            {
                ((ComboText)gridDetalle.ObtenerControlColumna(0)).Recargar(string.Format("entidad.Empresa.Id={0}", _compra.Empresa.Id));
                ActualizarImporte();
            };

            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                Close();
            };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            // Closed fires however the popup closes, and the handler uses _esAceptar to choose
            // what to report.
            Closed += new EventHandler(PopupFacturasNotaCredito_Closed);
        }

        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminoEditarCelda(sender);
        }

        /// <summary>
        /// The sender is an object array: element 0 is the edited cell's control and element 1 its
        /// column index. Column 0 is sucursal, 1 serie and 2 folio, with the folio lookup writing
        /// into column 3; any other column does nothing.
        /// </summary>
        private void TerminoEditarCelda(object sender)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());
            switch (columna)
            {
                case 0:
                    ComboText c = (ComboText)((object[])sender)[0];
                    if (c.SelectedItem != null)
                    {
                        // Fields are copied only when the selected item is not a bare object,
                        // because Id and Clave are read from it by reflection.
                        if (c.SelectedItem.GetType().ToString() != (new Object()).GetType().ToString())
                        {
                            // A Sucursal carrying the selected Id is created only when the row has
                            // none; an existing sucursal keeps its Id and only its Clave is
                            // overwritten.
                            if (((CompraAfecta)gridDetalle.ItemSeleccionado).Sucursal == null)
                            {
                                ((CompraAfecta)gridDetalle.ItemSeleccionado).Sucursal = new Sucursal();
                                ((CompraAfecta)gridDetalle.ItemSeleccionado).Sucursal.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", c.SelectedItem, false).ToString());
                            }

                            ((CompraAfecta)gridDetalle.ItemSeleccionado).Sucursal.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", c.SelectedItem, false).ToString());
                        }

                        ((ComboText)gridDetalle.ObtenerControlColumna(1)).Recargar(string.Format("entidad.Sucursal.Id={0}",((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId), delegate(object aas, EventArgs ssaa){
                            ((ComboText)gridDetalle.ObtenerControlColumna(1)).Foco();
                        }); 
                    }

                    
                    break;

                // The serie column stores both the series Id and its Clave text on the selected
                // row.
                case 1:
                    c = (ComboText)((object[])sender)[0];
                    ((CompraAfecta)gridDetalle.ItemSeleccionado).IdSerie = int.Parse(Tools.ObtenerValorPropiedad("Id", c.SelectedItem, false).ToString());
                    ((CompraAfecta)gridDetalle.ItemSeleccionado).Serie = Tools.ObtenerValorPropiedad("Clave", c.SelectedItem, false).ToString();
                    break;

                case 2:
                    var txt = (CajaTexto)((object[])sender)[0];
                    
                    if (!string.IsNullOrEmpty(txt.Text))
                    {
                        // Looks up the supplier invoice from the row's sucursal, serie and folio
                        // together with the popup's comprobante, and puts the response text into
                        // column 3 when it arrives.
                        AjaxRequest ar = new AjaxRequest();
                        ar.Uri = "Compras/ObtenerFacturaProveedor";
                        ar.Params = new Dictionary<string, object>
                        {
                            {"idEmpresa", _compra.Empresa.Id},
                            {"idSucursal", ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId},
	                        {"idComp", cboComprobante.SelectedId},
							{"serie", ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text},
							{"folio", ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text}

						};
                        ar.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            var facturaProveedor = a.Result;
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = facturaProveedor;
                        };

                        ar.Request();
                        
                    }
                    else
                        CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { txtFolio.Foco(); });

                   

                    break;
                default:  // Nada.
                    break;
            }
        }

        /// <summary>
        /// Header folio entry, running the same lookup as grid column 2 but with the header combos;
        /// the response can build the first detail row.
        /// </summary>
        private void txtFolio_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                AjaxRequest ar = new AjaxRequest();
                ar.Uri = "Compras/ObtenerFacturaProveedor";
                ar.Params = new Dictionary<string, object>
						{
							{"idEmpresa", _compra.Empresa.Id},
							{"idSucursal", cboSucursal.SelectedId},
							{"idComp", cboComprobante.SelectedId},
							{"serie", cboSerie.Text},
							{"folio", txtFolio.Text}

						};
                ar.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    var facturaProveedor = a.Result;
                    int indiceActual = 0;

                    // A single row built from the header fields is set as the grid source when the
                    // grid has no source, when its list is empty, or when the list is non-empty
                    // but ObtenerListaDatos returns no rows and the folio is positive. Example:
                    // original total 1500 and folio 42 give one row with Importe 1500 and Folio
                    // 42.
                    if (gridDetalle.FuenteDatos != null)
                    {
                        if (((ListaCompraAfecta)gridDetalle.FuenteDatos).Count > 0)
                        {

                            if(long.Parse(txtFolio.Text) >0)
                            if ((int)gridDetalle.ObtenerListaDatos().Count == 0)
                            {

                                gridDetalle.FuenteDatos = new ListaCompraAfecta
                                {
                                    new CompraAfecta{ 
                                    
                                        // The sucursal Clave is parsed from the combo's displayed
                                        // text, so int.Parse throws if that text is not a whole
                                        // number.
                                        Sucursal = 
                                        new Sucursal{ Id= cboSucursal.SelectedId, Clave= int.Parse(cboSucursal.Text)},
                                        IdSerie = cboSerie.SelectedId,
                                        Serie = cboSerie.Text,
                                        Folio = long.Parse(txtFolio.Text),
                                        Importe = _compraOriginal.Total,
                                        FacturaProveedor = facturaProveedor
                                    }
                                };

                                // Totals are refreshed after the source is replaced so the labels
                                // include the new row's amount.
                                ActualizarImporte();
                            }
                        }
                        else
                        {
                            if (indiceActual == 0)
                            {

                                gridDetalle.FuenteDatos = new ListaCompraAfecta{ 
                                    new CompraAfecta{ 
                                    
                                        Sucursal = 
                                        new Sucursal{ Id= cboSucursal.SelectedId, Clave= int.Parse(cboSucursal.Text)},
                                        IdSerie = cboSerie.SelectedId,
                                        Serie = cboSerie.Text,
                                        Folio = long.Parse(txtFolio.Text),
                                        Importe = _compraOriginal.Total,
                                        FacturaProveedor = facturaProveedor
                                    }
                                };

                                ActualizarImporte();
                            }
                        }
                    }
                    else
                        if (indiceActual == 0)
                        {
                            gridDetalle.FuenteDatos = new ListaCompraAfecta{ 
                                    new CompraAfecta{ 
                                    
                                        Sucursal = 
                                        new Sucursal{ Id= cboSucursal.SelectedId, Clave= int.Parse(cboSucursal.Text)},
                                        IdSerie = cboSerie.SelectedId,
                                        Serie = cboSerie.Text,
                                        Folio = long.Parse(txtFolio.Text),
                                        Importe = _compraOriginal.Total,
                                        FacturaProveedor = facturaProveedor
                                    }
                                };
                            ActualizarImporte();
                        }
                

                };

                ar.Request();
            }
            else
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { txtFolio.Foco(); });
        }
       
        /// <summary>
        /// With no grid source, Aceptar only shows an alert. Otherwise _esAceptar is set and stays
        /// set, so a later close through Cancelar after choosing to go back still reports
        /// acceptance.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (gridDetalle.FuenteDatos != null)
            {
                _esAceptar = true;
                decimal importe = ActualizarImporte();
                // Example: total 1000 and rows of 600 and 300 sum to 900, so the prompt shows
                // 1,000.00; the affirmative answer closes and the negative one restarts grid
                // editing at 1.
                if (importe != _compra.Total)
                {
                    CajaAlerta.Mostrar("Los importes capturados son diferentes al total de la Nota de Crédito (" + _compra.Total.ToString("#,##0.00") + "). ¿desea continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AfirmativaNegativa, delegate(object s, EventArgs a)
                    {
                        if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.ClickAfirmativo)
                            this.Close();
                        else
                            gridDetalle.IniciarEdicion(1);
                    
                    });
                }
                else
                    this.Close();
            }
            else
	            CajaAlerta.Mostrar("Debe de capturar por lo menos un detalle.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { });
        }

        /// <summary>
        /// On acceptance the header choices and the grid rows are written into _compra before
        /// raising CerroVentana; the account Id taken from cboCuentaCXC goes into CuentaCXPAfecta.
        /// Otherwise the snapshot is reported with false.
        /// </summary>
        private void PopupFacturasNotaCredito_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                _compra.CuentaCXPAfecta = new CuentaDeCuentaPorPagar
                {
                    Id = cboCuentaCXC.SelectedId
                };
                _compra.TipoComprobanteAfecta = new TipoComprobanteCompraDTO
                {
                    Id = cboComprobante.SelectedId
                };
                _compra.AfectaSerie = cboSerie.Text;

                _compra.CompraAfecta = gridDetalle.ObtenerListaDatos();

                CerroVentana(new Object[] { true, _compra }, new EventArgs());
            }
            else
                CerroVentana(new Object[] { false, _compraOriginal }, new EventArgs());
        }

        /// <summary>
        /// Binds the compra, then in consulta mode disables the header inputs and grid editing and
        /// hides Aceptar. It also restores the serie text, folio text and detail rows saved on the
        /// compra.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = _compra;

            if (_esConsulta)
            {
                cboComprobante.IsEnabled = false;
                cboCuentaCXC.IsEnabled = false;
                cboSerie.IsEnabled = false;
                txtFolio.IsEnabled = false;
                gridDetalle.EsEditor = false;
                btnAceptar.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (!string.IsNullOrEmpty(_compra.AfectaSerie))
            {
                cboSerie.Text = _compra.AfectaSerie.ToString();
            }
            // AfectaFolio is tested through its text form, so any value whose string is not empty
            // is copied into txtFolio.
            if (!string.IsNullOrEmpty(_compra.AfectaFolio.ToString()))
            {
                txtFolio.Text = _compra.AfectaFolio.ToString();
            }
            gridDetalle.FuenteDatos = _compra.CompraAfecta;
        }
  
        /// <summary>
        /// Sums Importe over the grid rows, refreshes both labels and returns the sum; Aceptar uses
        /// that return value for its comparison, while the other callers use it only to refresh the
        /// display.
        /// </summary>
        private decimal ActualizarImporte()
        {
            decimal importeAcumulado = 0;

            foreach (CompraAfecta ca in gridDetalle.ObtenerListaDatos())
                importeAcumulado += ca.Importe;

            lblTotalFactura.Text = "Total Nota de Crédito: " + _compra.Total.ToString("#,##0.00");
            lblTotal.Text = "Total capturado: " + importeAcumulado.ToString("#,##0.00");

            // The branch runs when IndiceSeleccionado equals the row count plus one. Example:
            // total 1000, two rows summing 700 and index 3 put 300.00 into column 3; when the sum
            // reaches or passes the total, editing ends and focus moves to Aceptar.
            if (gridDetalle.IndiceSeleccionado - 1 == gridDetalle.ObtenerListaDatos().Count)
            {
                decimal restante = _compra.Total - importeAcumulado;
                if (restante > 0)
                {
                    ((dynamic)gridDetalle.ObtenerControlColumna(3)).Text = restante.ToString("0.00");
                }
                else
                {
                    gridDetalle.TerminarEdicion(false);
                    btnAceptar.Foco();
                }
            }

            return importeAcumulado;
        }

        /// <summary>
        /// CancelarNavegacion is set on the comprobante combo before the series reload, which
        /// filters by company, sucursal and comprobante; the callback runs after the series have
        /// loaded, with a null sender.
        /// </summary>
        private void RecargarSeries(EventHandler callback = null)
        {
            cboComprobante.CancelarNavegacion = true;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", _compra.Empresa.Id, cboSucursal.SelectedId, cboComprobante.SelectedId), (object sende, EventArgs args) => { callback(null, new EventArgs()); });
        }

        /// <summary>
        /// Only refreshes the totals through ActualizarImporte.
        /// </summary>
        private void CargarPrimeraVez()
        {
            ActualizarImporte();
        }
	}
}	
