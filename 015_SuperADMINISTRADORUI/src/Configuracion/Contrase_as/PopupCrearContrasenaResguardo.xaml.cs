/*
 * Generates a temporary four-digit password and sends it to the server to authorize a document
 * identified by company, branch, voucher type, series and folio. The constructor stores the preset
 * company and branch and turns on the busy indicator. After the form's data requests complete, the
 * company is selected, branches reload and reselect the preset branch, then voucher types reload.
 * Picking a voucher type reloads the series filtered by all three selections. Saving checks each
 * field in screen order, hashes the current password with MD5 and posts everything; on success it
 * shows the generated password and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Messaging;
using System.Collections.Generic;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Configuracion.Sucursal;
using VelleLio.Silverlight.Controls.MultiColumnCombo;


namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    public partial class PopupCrearContrasenaResguardo : Popup
    {
        #region Instancia

        /// <summary>
        /// Preset company and branch. RecargarSucursal reselects _idSucursal after every branch
        /// reload, including reloads caused by changing the company.
        /// </summary>
        int _idEmpresa = 0, _idSucursal = 0;

        #endregion

        #region Constructor

        public PopupCrearContrasenaResguardo(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            Loaded += new RoutedEventHandler(PopupCrearContrasenaResguardo_Loaded);
            // Stays on until the load chain in RequestManager_FormComplete or the series reload
            // turns it off.
            busy.IsBusy = true;
        }

        #endregion

        #region Eventos

        void PopupCrearContrasenaResguardo_Loaded(object sender, RoutedEventArgs e)
        {
            //Eventos que reciben los FormRequest.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            //Evento para Recargar las dependencias de las cajas
            cboEmpresa.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                RecargarSucursal();
            };

            cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);

            //Eventos de lso controles.
            btnCrearContrasena.Boton_Click += new EventHandler(btnCrearContrasena_Boton_Click);

            btnGenerarRandom.Boton_Click += delegate(object s, EventArgs a)
            {
                GenerarRandom();
            };
            // A password is generated at load so the field starts filled; the button only replaces
            // it with a new one.
            GenerarRandom();

            



            txtContrasenaActual.Foco(100);
        }
                
        //Evento que recibe el Resultado de FormRequest. Cuando acaba de cargar todos los datos en Caja o Combos
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = _idEmpresa;

            // The nested callbacks keep the order: branches reload before voucher types, and
            // voucher types before series, because each filter uses the previous selection.
            RecargarSucursal(delegate
            {
                cboComprobante.Recargar("entidad.Tipo.Clave = 30", delegate
                {
                    // With several voucher types the user chooses one. With exactly one, it is
                    // selected and the selection handler is called directly so the series reload
                    // still runs.
                    if (cboComprobante.NumeroRegistros > 1)
                    {
                        busy.IsBusy = false;
                        cboComprobante.Foco(10);
                    }                    
                    else if (cboComprobante.NumeroRegistros == 1)
                    {
                            cboComprobante.SelectedId = (int)cboComprobante.ObtenerPrimerId();
                            cboComprobante_ElementoSeleccionado(null, new EventArgs()); 
                    }
                });
            });
        }

        void btnCrearContrasena_Boton_Click(object sender, EventArgs e)
        {
            GuardarContrasena();
        }
        
        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // The series query is built by joining the current company, branch and voucher type
            // ids into the filter text.
            cboSerie.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId + " and entidad.Sucursal.Id = " + cboSucursal.SelectedId + " and entidad.TipoComprobante.Id = " + cboComprobante.SelectedId, delegate
            {
                // Clears any series text left over from a previous voucher type.
                cboSerie.Text = "";
                busy.IsBusy = false;
                // With several series, focus goes to the combo so the user can choose. With
                // exactly one, it is selected and focus jumps straight to the folio.
                if (cboSerie.NumeroRegistros > 1)
                {                    
                    cboSerie.Foco(1);
                }
                else if (cboSerie.NumeroRegistros == 1)
                {                    
                    cboSerie.SelectedId = (int)cboSerie.ObtenerPrimerId();
                    txtFolio.Foco(50);
                }
            });
        }


        #endregion

        #region Metodos y funciones

        
        void GuardarContrasena()
        {
            // The checks run in screen order and stop at the first missing value, focusing that
            // control. A SelectedId of 0 means nothing is selected.
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, delegate { cboEmpresa.Foco(10); });
                return;
            }
            else if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, delegate { cboSucursal.Foco(10); });
                return;
            }
            else if (cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, delegate { cboComprobante.Foco(10); });
                return;
            }
            else if (cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, delegate { cboSerie.Foco(10); });
                return;
            }
            
            // An empty folio stays 0 and gets the same message as a folio typed as 0.
            int folio = 0;
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                folio = int.Parse(txtFolio.Text);
            }            

            if (folio == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, delegate { txtFolio.Foco(10); });
                return;
            }


            if (string.IsNullOrEmpty(txtContrasenaActual.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la contraseña actual.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, delegate { txtContrasenaActual.Foco(10); });
                return;
            }

            busy.IsBusy = true;
            // The token is the generated password in clear text, while the current password is
            // sent only as its MD5 hash. Serie is sent as the combo's text, not its id.
            var ajax = new AjaxRequest()
            {
                Uri = "Configuracion/AutorizarResguardoFactura",
                Params = new Dictionary<string, object>()             
                {
                 {"idEmp", cboEmpresa.SelectedId },
                 {"idSuc", cboSucursal.SelectedId },
                 {"idTipoComp", cboComprobante.SelectedId },
                 {"serie", cboSerie.Text },
                 {"folio", txtFolio.Text },
                 {"token", txtContraseña.Text },
                 {"contrasenaActual",MD5.GetMd5String(txtContrasenaActual.Text) }                 
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // The reply is parsed as ServerResult. On success it shows the token and
                    // closes the popup when the alert is accepted. On failure it shows the
                    // server's message and leaves the popup open.
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        CajaAlerta.Mostrar("Se Generó la Contraseña Temporal " + txtContraseña.Text + " para Autorizar.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, delegate { Close(); });
                    }
                    else
                    {                        
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR);
                    }
                }
            };
            ajax.Request();





        }

        void GenerarRandom()
        {            
            // Four random bytes become an unsigned 32-bit value, which is reduced to the range
            // 1..9998 and padded to four digits. For example, 20000 % 9998 = 4, plus 1 gives 5,
            // which is formatted as 0005.
            byte[] bytes = new byte[4];
            new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(bytes);
            uint valor = BitConverter.ToUInt32(bytes, 0);
            txtContraseña.Text = ((int)(valor % 9998) + 1).ToString("000#");
        }

        void RecargarSucursal(EventHandler cb = null)
        {
            // The optional callback lets RequestManager_FormComplete continue its chain once the
            // branch list and preset branch are in place. The company selection handler passes no
            // callback.
            cboSucursal.Recargar("entidad.Empresa.Id =" + cboEmpresa.SelectedId, delegate(object sss, EventArgs aaa)
            {
                cboSucursal.SelectedId = _idSucursal;

                if (cb != null)
                {
                    cb(null, new EventArgs());
                }
            });
        
        }

        #endregion

    }
}
