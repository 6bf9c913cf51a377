/*
 * Lets the user edit one Diot declaration in a popup and send it back to the server. The
 * constructor receives the declaration, configures the ctrlAP entity control and wires the events.
 * When the popup's RequestManager raises FormComplete, the declaration is bound to the form and
 * the company and branch combos are loaded from it. Typing a supplier key or picking one with F2
 * looks the supplier up for the selected company and branch and copies its data into the
 * declaration. Accept posts the bound entity to Tesoreria/ActualizarDeclaracion. Closing raises
 * CerroVentana with the accepted or cancelled outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Calculos;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.CollectionDataGrid;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Diot
{
    public partial class PopupEdicionMantenimientoDeclaracion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// While true, the next changed lost-focus on txtProveedor skips validation and lookup, and
        /// only clears this flag.
        /// </summary>
        bool _navegarAtrasProv = false;
        private int _idEmpresa;
        private int _idSucursal;
        private Core.Diot diot;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// Set by the Accept and Cancel handlers before Close, and read by the Closed handler to
        /// choose which result CerroVentana reports.
        /// </summary>
        private bool _esAceptar;
        Cheque cheque;
        public event EventHandler CerroVentana;
        /// <summary>
        /// Last supplier key that txtProveedor_LostFocus acted on, kept alongside the text box's
        /// own ValorAnterior.
        /// </summary>
        string _valorAntProve = "";




        /// <summary>
        /// Walks up from this popup with AdministradorPersistencia.ObtenerPadre to the first
        /// ancestor of type PaginaBase.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }

        public PopupEdicionMantenimientoDeclaracion(Core.Diot Diot)
        {
            InitializeComponent();
            // ctrlAP is configured before the declaration is stored, and the declaration is only
            // bound later in RequestManager_FormComplete.
            InicializarAP();
            diot = Diot;
            _idEmpresa = Diot.Empresa.Id;
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            this.Closed += new EventHandler(PopupChequePendientesProgramados_Closed);
            // Form binding waits for FormComplete, so the controls exist before data is pushed
            // into them.
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaProveedor();
            }
        }

        /// <summary>
        /// Opens the generic search over Proveedor entities keyed by Clave, and fills the key and
        /// name fields from the entity the user picks.
        /// </summary>
        private void ObtenerBusquedaProveedor()
        {
            AdministradorPersistencia ApProveedor = new AdministradorPersistencia()
            {
                TipoEntidad = typeof(Proveedor),
                TipoEntidadLista = typeof(ListaProveedor),
                PropiedadClave = "Clave",
            };

            ApProveedor.ResultadoBusqueda += (s, a) =>
                                       {
                                           Proveedor Proveedor = (Proveedor)ApProveedor.Entidad;
                                           txtProveedor.Text = Proveedor.Clave.ToString();
                                           lblNombreProveedor.Text = Proveedor.Nombre;
                                       };
            ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores", "");
        }




        /// <summary>
        /// CerroVentana receives an object array as its sender: true with "Aceptar" after Accept,
        /// otherwise false with "Cancelado".
        /// </summary>
        private void PopupChequePendientesProgramados_Closed(object sender, EventArgs e)
        {
            if (_esAceptar == true)
                CerroVentana(new object[] { true, "Aceptar" }, new EventArgs());
            else
                CerroVentana(new object[] { false, "Cancelado" }, new EventArgs());
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = true;
            // This local reads the entity bound in ctrlAP and hides the diot field, so it
            // serialises whatever the form has edited.
            Core.Diot diot = (Core.Diot)ctrlAP.Entidad;
            busy_mantenimiento_Declaracion.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Tesoreria/ActualizarDeclaracion",
                Params = new Dictionary<string, object> { 
                    { "diot", JsonManager.ConvertObjectToJSON(diot) }
                },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                    }
                }
            }.Request();
       
            // Close runs right after the request is issued, not inside the response handler, so
            // the Closed event reports "Aceptar" without waiting for the server.
            this.Close();
        }

        public void ActualizarMovDiot()
        {

        }

        /// <summary>
        /// ctrlAP uses txtRFC as the control for its duplicate check.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_mantenimiento_Declaracion;
            ctrlAP.TipoEntidad = typeof(Core.Diot);
            ctrlAP.TipoEntidadLista = typeof(ListaDiot);
            ctrlAP.ControlValidarDuplicado = "txtRFC";
        }

        /// <summary>
        /// Binds the declaration, selects its supplier company and then reloads the branches
        /// filtered by that company id.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {  
            ctrlAP.Entidad = diot;
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            cboEmpresas.SelectedId = diot.EmpresaProv.Id;
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", diot.EmpresaProv.Id), (s, a) => 
            {
                // The entity and DataContext are set again after the branch list has loaded, and
                // only then is the branch id selected.
                ctrlAP.Entidad = diot;
                cboSucursales.SelectedId = diot.SucursalProv.Id;
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                // When the RFC matches this literal, IvaGrabado goes only to the foreign field,
                // otherwise only to txtIvaGravado.
                if (((Core.Diot)ctrlAP.Entidad).ProveedorRFC == "XEXX010101000")
                { 
                    // With comma grouping, an IvaGrabado of 1234.5 displays as "1,234.50".
                    txtIvaGravadoExtrangero.Text = ((Core.Diot)ctrlAP.Entidad).IvaGrabado.ToString("#,##0.00");
                }
                else
                { 
                    txtIvaGravado.Text = ((Core.Diot)ctrlAP.Entidad).IvaGrabado.ToString("#,##0.00");
                }

                txtIvaTasa0.Text = ((Core.Diot)ctrlAP.Entidad).SubtotalTasa0.ToString("#,##0.00");
                txtIvaExento.Text = ((Core.Diot)ctrlAP.Entidad).SubtotalExento.ToString("#,##0.00");

            });
        }

        /// <summary>
        /// Changing the company reloads its branches.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresas.SelectedId), (s, a) =>
            {
                // When exactly one branch comes back, it is selected automatically.
                if (((ListaConsultaGenerica)cboSucursales.ItemsSource).Count == 1)
                {
                    cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                }
            });
        }

        /// <summary>
        /// Requests scheduled payments for the supplier key, company and branch. When inicial is
        /// true, the response handler also restores the company to _idEmpresa and reloads its
        /// branches.
        /// </summary>
        private void ObtenerPagosProgramados(Boolean inicial = false)
        {
            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerPagosProgramados",
                Params = new Dictionary<string, object> { 
                            { "claveProveed", txtProveedor.Text },
                            { "empresa", cboEmpresas.SelectedId },
                            { "sucursal", cboSucursales.SelectedId }
                },
                AjaxResponse = (s, a) =>
                {
                    if (inicial)
                    {
                        cboEmpresas.SelectedId = _idEmpresa;
                        cboSucursales.Recargar(@"entidad.Empresa.Id = " + _idEmpresa, (ss, ee) => 
                        {
                            cboSucursales.Foco(1);
                        }, null, "0");
                    }
             
                    // The payments are deserialised into a local ListaChequeDetalle.
                    ListaChequeDetalle list = (ListaChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaChequeDetalle), a.Result);

                }
            }.Request();
        }

        /// <summary>
        /// Validates and resolves the supplier key whenever it has changed.
        /// </summary>
        private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {

            // The block runs if the text differs from either ValorAnterior or _valorAntProve, so
            // it only skips when both match.
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() || txtProveedor.Text != _valorAntProve)
            {
                _valorAntProve = txtProveedor.Text;
                
                if (!_navegarAtrasProv)
                {
                    
                    // A lookup is only allowed once both a company and a branch are selected.
                    if (EsCombinacionValida())
                    {
                        if (!string.IsNullOrEmpty(txtProveedor.Text))
                        {
                            BuscarProveedor();
                        }
                        else
                        {
                            lblNombreProveedor.Text = "";
                            // An empty key clears the name and requests scheduled payments without
                            // a supplier filter.
                            ObtenerPagosProgramados(false);
                        }

                    }
                    else
                    {
                        // The key is cleared and focus goes to whichever combo is missing,
                        // checking the company first.
                        txtProveedor.Text = "";
                        if (cboEmpresas.SelectedId == 0)
                            CajaAlerta.Mostrar("Debe seleccionar la Empresa.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.A, (ss, ee) => { cboEmpresas.Foco(1); });
                        else
                            CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.A, (ss, ee) => { cboSucursales.Foco(1); });
                            
                    }
                }
                else
                {
                    _navegarAtrasProv = false;
                }
            }
            
        }

        /// <summary>
        /// Fetches the supplier by key, company and branch. A non-empty reply is copied into the
        /// labels, txtRFC and the diot field.
        /// </summary>
        private void BuscarProveedor()
        {
            new AjaxRequest()
            {
                    Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                    Params = new Dictionary<string, object>
                    {
                        {"claveProveedor", (txtProveedor.Text == "") ? 0 : int.Parse(txtProveedor.Text)},
                        {"empresa", cboEmpresas.SelectedId},
                        {"sucursal", cboSucursales.SelectedId}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            _proveedor = (ProveedorDTO) JsonManager.ConvertJsonToObject(typeof (ProveedorDTO), a.Result);
                            lblNombreProveedor.Text = _proveedor.Nombre;
                            txtRFC.Text = _proveedor.Rfc;
                            
                            diot.Proveedor = _proveedor;
                            diot.ProveedorClave = _proveedor.Clave;
                            diot.ProveedorNombre = _proveedor.Nombre;
                        }
                        else
                        {
                            // An empty reply shows an error. Once it is acknowledged, the key and
                            // name are cleared and focus returns to the key box.
                            CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Error,
                                              enumTipoSecuenciaBotones.A, (ss, aa) =>
                                              {
                                                 
                                                  txtProveedor.Text = "";
                                                  lblNombreProveedor.Text = "";
                                                  txtProveedor.Foco(1);
                                              });
                        }
                    }
            }.Request();
        }

        /// <summary>
        /// True only when both ids are positive. For example, company 3 with branch 0 gives false.
        /// </summary>
        private bool EsCombinacionValida()
        {
            if (cboEmpresas.SelectedId > 0 && cboSucursales.SelectedId > 0)
                return true;
            else
                return false;
        }

    }
}
