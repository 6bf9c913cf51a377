/*
 * Lets the user manage the five authorization signature slots of one client, held in the client's
 * FirmaAutorizacion1 to FirmaAutorizacion5. When loaded, the five text boxes show the stored file
 * names. Each pick button opens a single PNG, writes its file name onto the client and keeps its
 * open stream in ImagenesStream at the matching index. Each remove link blanks a name, and each
 * view link asks the server where the image is and opens it in a browser window. Accept raises
 * CerroVentana with the stream array and closes, while Cancel only closes; pick and remove also
 * call ModificarBarra(true) on the button bar.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Printing;
    using Divelements.SilverlightTools.Validators;
    using Microsoft.Maps.MapControl;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Utilidades;
    using SuperADMINISTRADOR.UI.Home;
    using Lite.Library;
    using SLVisifire.Charts;
    public partial class PopupFirmasAutorizacion : Popup
    {
        public event EventHandler CerroVentana;
        /// <summary>
        /// Index 0 to 4 matches slots 1 to 5; an entry stays null unless a file was picked for that
        /// slot while this popup was open.
        /// </summary>
        private Stream[] ImagenesStream = new Stream[5];
        private string[] ImagenLogotipo = new string[5];
        private PaginaBase _paginaBase;
        private Cliente _cliente = null;
        private BarraBotones _barraBotones;


        /// <summary>
        /// The base popup is given the application's RootVisual as its container. The client must
        /// not be null, because the Loaded handler and every link handler read it.
        /// </summary>
        public PopupFirmasAutorizacion(Cliente ClienteActual, SuperADMINISTRADOR.UI.Home.Principal p = null, PaginaBase paginaBase = null, BarraBotones barra = null)
            : base(System.Windows.Application.Current.RootVisual as UserControlContainer)
        {
            this.InitializeComponent();
            _paginaBase = paginaBase;
            _cliente = ClienteActual;
            _barraBotones = barra;
            this.Loaded += new RoutedEventHandler(PopupFirmasAutorizacion_Loaded);
            this.Closed += new EventHandler(PopupFirmasAutorizacion_Closed);
        }
        /// <summary>
        /// Runs on both Accept and Cancel, handing focus back to the owning page when one was
        /// supplied.
        /// </summary>
        private void PopupFirmasAutorizacion_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }
        private void PopupFirmasAutorizacion_Loaded(object sender, RoutedEventArgs e)
        {

            // A null name is shown as empty text, and the client field itself is left unchanged.
            txtFirmaAut1.Text = _cliente.FirmaAutorizacion1 == null ? "" : _cliente.FirmaAutorizacion1;
            txtFirmaAut2.Text = _cliente.FirmaAutorizacion2 == null ? "" : _cliente.FirmaAutorizacion2;
            txtFirmaAut3.Text = _cliente.FirmaAutorizacion3 == null ? "" : _cliente.FirmaAutorizacion3;
            txtFirmaAut4.Text = _cliente.FirmaAutorizacion4 == null ? "" : _cliente.FirmaAutorizacion4;
            txtFirmaAut5.Text = _cliente.FirmaAutorizacion5 == null ? "" : _cliente.FirmaAutorizacion5;

        }
        /// <summary>
        /// Handles slot 1. If the dialog is cancelled nothing changes. Picking again replaces the
        /// name and the array entry with the new file.
        /// </summary>
        private void btnLogotipo_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog archivo1 = new OpenFileDialog();
            archivo1.Multiselect = false;
            archivo1.Filter = "Logotipos PNG(*.png)|*.png";

            // ShowDialog returns a nullable bool, and its Value is true only when the user
            // confirmed a file.
            if (archivo1.ShowDialog().Value == true)
            {
                _barraBotones.ModificarBarra(true);
                txtFirmaAut1.Text = archivo1.File.Name;
                // The stream is opened here but not read; it is handed on through CerroVentana.
                // Only the bare file name, with no path, is stored on the client.
                Stream StreamLogo = archivo1.File.OpenRead();
                _cliente.FirmaAutorizacion1 = archivo1.File.Name;
                ImagenesStream[0] = StreamLogo;

            }


        }
        /// <summary>
        /// Same flow as slot 1, for slot 2 and array index 1.
        /// </summary>
        private void btnLogoTiquetera_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog archivo2 = new OpenFileDialog();
            archivo2.Multiselect = false;
            archivo2.Filter = "Logotipos PNG(*.png)|*.png";

            if (archivo2.ShowDialog().Value == true)
            {
                _barraBotones.ModificarBarra(true);
                txtFirmaAut2.Text = archivo2.File.Name;
                Stream StreamLogo = archivo2.File.OpenRead();
                _cliente.FirmaAutorizacion2 = archivo2.File.Name;
                ImagenesStream[1] = StreamLogo;

            }
        }
        /// <summary>
        /// Same flow as slot 1, for slot 3 and array index 2.
        /// </summary>
        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog archivo3 = new OpenFileDialog();
            archivo3.Multiselect = false;
            archivo3.Filter = "Logotipos PNG(*.png)|*.png";

            if (archivo3.ShowDialog().Value == true)
            {
                _barraBotones.ModificarBarra(true);
                txtFirmaAut3.Text = archivo3.File.Name;
                Stream StreamLogo = archivo3.File.OpenRead();
                _cliente.FirmaAutorizacion3 = archivo3.File.Name;
                ImagenesStream[2] = StreamLogo;

            }
        }
        /// <summary>
        /// Same flow as slot 1, for slot 4 and array index 3.
        /// </summary>
        private void boton2_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog archivo4 = new OpenFileDialog();
            archivo4.Multiselect = false;
            archivo4.Filter = "Logotipos PNG(*.png)|*.png";

            if (archivo4.ShowDialog().Value == true)
            {
                _barraBotones.ModificarBarra(true);
                txtFirmaAut4.Text = archivo4.File.Name;
                Stream StreamLogo = archivo4.File.OpenRead();
                _cliente.FirmaAutorizacion4 = archivo4.File.Name;
                ImagenesStream[3] = StreamLogo;

            }
        }
        /// <summary>
        /// Same flow as slot 1, for slot 5 and array index 4.
        /// </summary>
        private void boton3_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog archivo5 = new OpenFileDialog();
            archivo5.Multiselect = false;
            archivo5.Filter = "Logotipos PNG(*.png)|*.png";

            if (archivo5.ShowDialog().Value == true)
            {
                _barraBotones.ModificarBarra(true);
                txtFirmaAut5.Text = archivo5.File.Name;
                Stream StreamLogo = archivo5.File.OpenRead();
                _cliente.FirmaAutorizacion5 = archivo5.File.Name;
                ImagenesStream[4] = StreamLogo;

            }
        }
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            CerrarVentana();
        }
        /// <summary>
        /// Closes without raising CerroVentana, so picked streams are not passed on. Names already
        /// written to or cleared on the client object stay as they are, because the handlers change
        /// the client directly.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void CerrarVentana()
        {
            // The sender argument is the ImagenesStream array, not this popup, so subscribers must
            // treat sender as Stream[]. The event is raised before Close, so it runs before the
            // Closed handler moves focus.
            CerroVentana(ImagenesStream, new EventArgs());
            this.Close();
        }

        /// <summary>
        /// Acts only when slot 1 holds a name. The name is set to an empty string rather than null.
        /// ImagenesStream[0] is not touched, so a stream picked earlier in this session stays in
        /// the array.
        /// </summary>
        private void txtQuitarFirmaAutorizacion1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion1 != null && !string.IsNullOrEmpty(_cliente.FirmaAutorizacion1))
            {
                _cliente.FirmaAutorizacion1 = "";
                txtFirmaAut1.Text = string.Empty;
                _barraBotones.ModificarBarra(true);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 2.
        /// </summary>
        private void txtQuitarFirmaAutorizacion2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion2 != null && !string.IsNullOrEmpty(_cliente.FirmaAutorizacion2))
            {
                _cliente.FirmaAutorizacion2 = "";
                txtFirmaAut2.Text = string.Empty;
                _barraBotones.ModificarBarra(true);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 3.
        /// </summary>
        private void txtQuitarFirmaAutorizacion3_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion3 != null && !string.IsNullOrEmpty(_cliente.FirmaAutorizacion3))
            {
                _cliente.FirmaAutorizacion3 = "";
                txtFirmaAut3.Text = string.Empty;
                _barraBotones.ModificarBarra(true);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 4.
        /// </summary>
        private void txtQuitarFirmaAutorizacion4_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion4 != null && !string.IsNullOrEmpty(_cliente.FirmaAutorizacion4))
            {
                _cliente.FirmaAutorizacion4 = "";
                txtFirmaAut4.Text = string.Empty;
                _barraBotones.ModificarBarra(true);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 5.
        /// </summary>
        private void txtQuitarFirmaAutorizacion5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion5 != null && !string.IsNullOrEmpty(_cliente.FirmaAutorizacion5))
            {
                _cliente.FirmaAutorizacion5 = "";
                txtFirmaAut5.Text = string.Empty;
                _barraBotones.ModificarBarra(true);
            }
        }
        /// <summary>
        /// Sends a request asynchronously and returns before any answer arrives. The request
        /// carries the file name, company id, branch id and client key. A successful, non-empty
        /// result is read as a path and opened in a new browser window. Errors and empty results
        /// are dropped with no message, and an empty file name sends nothing.
        /// </summary>
        private void MostrarImagen(string nombreArchivo, int IdEmpresa, int IdSucursal, int clave)
        {
            if (!string.IsNullOrEmpty(nombreArchivo))
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "CuentasPorCobrar/MostrarImagen";
                request.Params = new Dictionary<string, object>();
                request.Params.Add("nombre", nombreArchivo);
                request.Params.Add("idEmpresa", IdEmpresa);
                request.Params.Add("idSucursal", IdSucursal);
                request.Params.Add("clave", clave);

                request.AjaxResponse += (s, args) =>
                {
                    if (args.Error == null)
                    {
                        if (args.Result != "")
                        {

                            // The server separates path parts with '|', and Replace(char, char)
                            // swaps every one of them, so "a|b|c.png" becomes "a/b/c.png".
                            string RutaDiagramaF = args.Result.Replace('|', '/');
                            RutaDiagramaF = RutaDiagramaF.Replace('|', '/');
                            RutaDiagramaF = RutaDiagramaF.Replace('|', '/');
                            RutaDiagramaF = RutaDiagramaF.Replace('|', '/');
                            RutaDiagramaF = RutaDiagramaF.Replace('|', '/');
                            RutaDiagramaF = RutaDiagramaF.Replace('|', '/');
                            // The path is appended directly to Tools.ServerUri(), and the page's
                            // window.open is called with a resizable 540x160 window that has a
                            // menu bar.
                            HtmlPage.Window.Invoke("open", Tools.ServerUri() + RutaDiagramaF, "", "menubar=1,resizable=1,width=540,height=160");
                        }
                    }
                };
                // The response handler is attached above, before the request is sent.
                request.Request(null);
            }

        }
        /// <summary>
        /// Asks the server only when the slot 1 name is not blank after trimming, passing the
        /// client's Empresa.Id, Sucursal.Id and Clave.
        /// </summary>
        private void txtVerAutorizacion1_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion1.Trim() != "")
            {
                MostrarImagen(_cliente.FirmaAutorizacion1, _cliente.Empresa.Id, _cliente.Sucursal.Id, _cliente.Clave);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 2.
        /// </summary>
        private void txtVerAutorizacion2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion2.Trim() != "")
            {
                MostrarImagen(_cliente.FirmaAutorizacion2, _cliente.Empresa.Id, _cliente.Sucursal.Id, _cliente.Clave);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 3.
        /// </summary>
        private void txtVerAutorizacion3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion3.Trim() != "")
            {
                MostrarImagen(_cliente.FirmaAutorizacion3, _cliente.Empresa.Id, _cliente.Sucursal.Id, _cliente.Clave);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 4.
        /// </summary>
        private void txtVerAutorizacion4_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion4.Trim() != "")
            {
                MostrarImagen(_cliente.FirmaAutorizacion4, _cliente.Empresa.Id, _cliente.Sucursal.Id, _cliente.Clave);
            }
        }

        /// <summary>
        /// Same as slot 1, for slot 5.
        /// </summary>
        private void txtVerAutorizacion5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_cliente.FirmaAutorizacion5.Trim() != "")
            {
                MostrarImagen(_cliente.FirmaAutorizacion5, _cliente.Empresa.Id, _cliente.Sucursal.Id, _cliente.Clave);
            }
        }
    }
}
