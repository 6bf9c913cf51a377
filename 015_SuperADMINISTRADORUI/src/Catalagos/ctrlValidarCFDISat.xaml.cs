/*
 * Checks a comma-separated list of CFDI ids against their SAT status and lists the ones found
 * cancelled. When the popup loads, it first starts reading the session's socket, whose pushed text
 * updates the progress label. It then sends the verification request. The callback fills the grid
 * with the result, sets the count to complete and writes a summary legend. The Principal passed in
 * supplies the session id.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Sockets;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlValidarCFDISat : Popup
    {
        string _ids;
        int _count;
        SuperADMINISTRADOR.UI.Home.Principal _principal;
        public ctrlValidarCFDISat(string ids, SuperADMINISTRADOR.UI.Home.Principal  principal)
        {
            InitializeComponent();
            _ids = ids;
            // The total is the number of comma-separated parts, so "10,11,12" gives 3. An empty
            // string still gives 1, because Split returns one element.
            _count = _ids.Split(',').Length;
            _principal = principal;
            this.Loaded += new RoutedEventHandler(ctrlValidarCFDISat_Loaded);
            btnAceptarCancelados.Boton_Click += (s, a) => { this.Close(); };
        }
        void ctrlValidarCFDISat_Loaded(object sender, RoutedEventArgs e)
        {
            // The listener starts before the request so that progress text pushed during
            // verification can reach lblValidacion.
            LeerSocketValidador(this._principal._datosConexion.SessionId);
            lblLeyenda.Text = "";
            lblValidacion.Text = "0 de " + _count;
            ServiciosComprobanteXML.VerificaEstadoCFDIenSAT(_ids, (s, a) =>
            {
                // The callback's sender is the list of CFDI reported as cancelled, and the grid
                // shows it as returned.
                ListaComprobante listaComprobantes = (ListaComprobante)s;
                grdResultadoCancelados.FuenteDatos = listaComprobantes;
                lblValidacion.Text = _count + " de " + _count;
                if (listaComprobantes.Count > 0)
                {
                    // The verb and noun are pluralized only when more than one is cancelled: 1
                    // gives "1 está cancelado", 3 gives "3 están cancelados".
                    lblLeyenda.Text = "De los CFDI verificados, " + listaComprobantes.Count + " está" + (listaComprobantes.Count > 1 ? "n" : "") + " cancelado"+(listaComprobantes.Count >1 ? "s":"")+" en el SAT, clic en aceptar ====>";
                }
                else
                {
                    lblLeyenda.Text = "Todos los CFDI están vigentes en el SAT, clic en aceptar ====>";
                }
                lblValidacion.Text = _count + " de " + _count;
            });
        }
        /// <summary>
        /// Finds the enclosing Principal by walking up from this control, rather than using the
        /// _principal given to the constructor.
        /// </summary>
        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        private void LeerSocketValidador(string sessionId)
        {
            (new SocketService()).IniciarLecturaSocket(sessionId, (sender, a) =>
            {
                // Empty socket messages are ignored. Any other text replaces the progress label,
                // and an exception from setting it is swallowed.
                if (!string.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        lblValidacion.Text = sender.ToString();
                    }
                    catch { }
                }
            });
        }
    }
}
