/*
 * Handles the item/service page's key-code box, its new, print and after-save buttons, and the
 * form's startup loading. The code is one part of the partial ArticulosServicios page and shares
 * page fields with the other parts, such as ArticuloActual, the capture mask and the
 * company/branch catalog ids. Key presses in txtClave either request a server-generated
 * consecutive code, open a search filtered by company and branch, or format the typed key with the
 * mask and look the item up. Form completion loads configuration values through callbacks and then
 * runs the first lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {
        #region Obtener Consecutivo
        /// <summary>
        /// Asks the server for the next consecutive number for the given prefix, but only while the
        /// current item is unsaved (Id 0). The reply is appended to the prefix and written to both
        /// the textbox and the entity, so prefix "AB" and result 15 give "AB15".
        /// </summary>
        private void ObtenerConsecutivo(string clave)
        {
            if (ArticuloActual.Id == 0)
            {
                VelleLio.Silverlight.Base.AjaxRequest request = new VelleLio.Silverlight.Base.AjaxRequest();
                request.Uri = "Inventarios/ObtenerConsecutivo";
                request.Params = new Dictionary<string, object>() { 
            { "prefijo", clave}
            };
                request.AjaxResponse = ((s, a) =>
                {
                    txtClave.Text = clave + a.Result;
                    ArticuloActual.Clave = clave + a.Result;
                });
                request.Request();
            }
        }
        #endregion

        private void txtClave_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F9 passes the sender's string form as the prefix and returns, so the other key
            // branches do not run for this keystroke.
            if (e.Key == Key.F9 && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                ObtenerConsecutivo(sender.ToString());
                return;
            }

            if (e.Key.Equals(Key.F9) && (Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control)
            {
                AsignarSiguienteNivel(txtClave.Valor);
            }

            if (e.Key.Equals(Key.F2))//Mostrar todas barr
            {
                // The filter uses the combo selections only when both catalog ids are 0. Otherwise
                // it uses the stored ids. With company 3 and branch 1 it reads " and
                // (tblA.idEmpresa = 3 and tblA.idSucursal = 1)".
                string CondicionSegundaTabla = "";
                //vverificar si se obtienen los cat o no para que busque articulos con la empresa/sucursal seleccionada en los combos
                if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                {
                    CondicionSegundaTabla = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", cboEmpresas.SelectedId, cboSucursales.SelectedId);
                }
                else
                {
                    CondicionSegundaTabla = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
                }
                string condicionAdicional = "||||" + CondicionSegundaTabla;
                ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(adminP, "Inventarios-ArticulosServicios", "", null, condicionAdicional);
            }

            if (e.Key.Equals(Key.Escape))
            {
                // Setting _isLostFocus makes the next check skip the lookup for this keystroke. It
                // is reset at the end of the handler.
                _buscandoArticulo = false;
                _isLostFocus = true;
            }

            if (!_isLostFocus && Tools.teclaNavegacionSiguiente(e))
            {
                // The typed key is rebuilt from the capture mask loaded at form completion, then
                // written back to Text and Valor before the lookup.
                string claveArticulo = ServiciosArticulo.ArmarClaveFromMascara(txtClave.Valor.ToString(), _mascaraCapturaClave);
                txtClave.Text = claveArticulo;
                txtClave.Valor = claveArticulo;
                BuscarArticuloServicio(false);
            }
            _isLostFocus = false;
        }

        private void br_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // The sender must be a boxed bool, or the cast throws. The two branches differ only in
            // the fourth argument passed to ArticuloNuevo.
            bool copiando = (bool)sender;
            if (copiando)
            {
                ArticuloNuevo(cboEmpresas.SelectedId, cboSucursales.SelectedId, " ", true, false);
                txtClave.Foco(0);
            }
            else
            {
                ArticuloNuevo(cboEmpresas.SelectedId, cboSucursales.SelectedId, " ", false, false);
                txtClave.Foco(0);
            }
        }

        private void br_btnNuevo_onClick(object sender, EventArgs e)
        {
            CapturaRapidaPredefiniendoValores();

            tabGenerales.IsSelected = true;
        }

        /// <summary>
        /// Hacer la impresión de la forma 'Ficha'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Null or empty _EsClaveNumerica leaves the flag false. Any other value must parse as
            // "True" or "False", or Convert.ToBoolean throws.
            bool _Esl = false;

            if (!string.IsNullOrEmpty(_EsClaveNumerica))
            {
                _Esl = Convert.ToBoolean(_EsClaveNumerica);
            }

            new PopupImpresionArticulo(null, _Esl).Show();
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(PaginaPrincipal.PermisosUsuario.CategoriasPermiso))
            {
                // The category combo is limited to the keys listed in the user's category
                // permission string, placed inside an IN clause.
                cmbCategoria.Recargar("entidad.Clave in( " + PaginaPrincipal.PermisosUsuario.CategoriasPermiso + ")", (s, a) => { }, null);
            }
            ServiciosArticulo.ObtenerValorXCampo(PaginaPrincipal._datosConexion.idEmpresa, PaginaPrincipal.DatosConexion.idSucursal, "DiversosInventariosManejaCentrodeCostos",
            (send, args) =>
            {
                // A null or empty reply keeps the current cost-center setting.
                if (send != null && send.ToString() != "")
                {
                    _manejaCEntrodeCostosEnArticuloNuevo = Convert.ToBoolean(send.ToString());
                }
            },false);   

            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });

            ServiciosArticulo.DardeAltaArticuloNuevoEntodaslasSucursales((send, args) =>
            {
                // An empty reply disables the question about adding the new item in every branch.
                // Any other reply is parsed as a boolean.
                if (send.ToString() == "")
                {
                    _preguntarDardeAltaArticuloNuevoEntodaslasSucursales = false;
                }
                else
                {
                    _preguntarDardeAltaArticuloNuevoEntodaslasSucursales = Convert.ToBoolean(send.ToString());
                }
            });

            BuscarArticuloServicio(true);

            txtClave.Foco(1);
            
            controlNivel.AutoCargar = false;

        }

        private void adminP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // A nonzero Id means the record was stored. Only then is the total refreshed, the
            // images uploaded under the saved company, branch and item ids, and the item reloaded.
            if (((SuperADMINISTRADOR.UI.Core.ArticuloServicio)sender).Id != 0)//Se guardoa el registro
            {
                var entidadVieja = (SuperADMINISTRADOR.UI.Core.ArticuloServicio)sender;

                tabGenerales.IsSelected = true;

                adminP.TotalRegistros();
                UploadFileImagenes(entidadVieja.Empresa.Id, entidadVieja.Sucursal.Id, entidadVieja.Id);

                BuscarArticuloServicio(false);

            }
        }

        private bool EsSOLTEDEX()
        {
            // Returns true only when the selected company's name matches this exact literal. The
            // comparison is case-sensitive.
            if (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresas.SelectedItem).Nombre.Equals("CENTRO DE ACEROS DE OCCIDENTE, S.A. DE C.V."))
            {
                return true;
            }

            return false;
        }
    }
}
