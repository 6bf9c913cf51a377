/*
 * Collects filters for a cancellation log report and asks the server to print it. The constructor
 * sets up the form according to the tipo passed in. For 1, the RFC boxes search Empresa and
 * Cliente, and the acceptance combo is hidden. Otherwise they search Proveedor and Empresa, the
 * note is shown, and the status combo is hidden while the acceptance combo takes its place. On
 * load both combos get fixed option lists whose Ids ObtenerSql tests. Clicking Aceptar builds a
 * where-clause fragment from the filled filters, sends it Base64-encoded with the report name and
 * tipo, and opens the report viewer on response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Configuracion;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupImpresionBitacoraCancelacion : Popup
    {
        /// <summary>
        /// Also sent as the "tipo" request parameter, and always the first condition of the
        /// fragment ObtenerSql returns.
        /// </summary>
        int _tipo; //1.- Emitidos, 2.- Recibidos

        public PopupImpresionBitacoraCancelacion(int tipo)
        {
            InitializeComponent();
            Loaded += PopupImpresionBitacoraCancelacion_Loaded;
            _tipo = tipo;
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // A single search service instance is shared by both key-down handlers attached below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            if (tipo == 1)//Emitidos
            {
                cboAceptadoRechazado.Visibility = Visibility.Collapsed;

                txtRfcEmisor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtRfcEmisor, true, null,"Rfc", 0, "",false,"","", null, "");
                };

                txtRfcReceptor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtRfcReceptor, true,null,"Rfc", 0, "");
                };
                // Returning here keeps cboEstado visible for Emitidos; only the Recibidos path
                // reaches the collapse and margin move after the if/else.
                return;
            }
            else//Recibidos
            {
                lblNota.Visibility = Visibility.Visible;

                txtRfcEmisor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtRfcEmisor, true,null, "Rfc", 0, "");
                };

                txtRfcReceptor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtRfcReceptor, true,null,"Rfc", 0, "");
                };
            }

            cboEstado.Visibility = Visibility.Collapsed;
            // Copying the margin places cboAceptadoRechazado in the slot the collapsed status
            // combo leaves.
            cboAceptadoRechazado.Margin = cboEstado.Margin;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The fragment is built from the control values at click time, before busy is set.
            string sql = ObtenerSql();
            busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Fiscal/ImprimirBitacoraCancelaciones",
                Params = new Dictionary<string, object>()
                {
                    { "nombreReporte", txtNombreReporte.Text },
                    { "query", Security.Base64Encode(sql) },
                    { "tipo",_tipo }
                },
                AjaxResponse = (s, a) =>
                {
                    // The response body is not read; whenever this callback runs it clears busy
                    // and opens the report viewer.
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }

        void PopupImpresionBitacoraCancelacion_Loaded(object sender, RoutedEventArgs e)
        {
            CargarCombos();

            txtNombreReporte.Foco(100);
        }

        void CargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "En proceso", Nombre = "En proceso", ClaveNombre = "En proceso" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Rechazado", Nombre = "Rechazado", ClaveNombre = "Rechazado" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Cancelado plazo vencido", Nombre = "Cancelado plazo vencido", ClaveNombre = "Cancelado plazo vencido" });
            lista.Add(new ConsultaGenerica() { Id = 4, Clave = "Cancelado aceptado", Nombre = "Cancelado aceptado", ClaveNombre = "Cancelado aceptado" });
            lista.Add(new ConsultaGenerica() { Id = 5, Clave = "Cancelado sin aceptacion", Nombre = "Cancelado sin aceptacion", ClaveNombre = "Cancelado sin aceptacion" });
            lista.Add(new ConsultaGenerica() { Id = 6, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstado.ItemsSource = lista;

            ListaConsultaGenerica lista2 = new ListaConsultaGenerica();
            lista2.Add(new ConsultaGenerica() { Id = 1, Clave = "Lo aceptamos", Nombre = "Lo aceptamos", ClaveNombre = "Lo aceptamos" });
            lista2.Add(new ConsultaGenerica() { Id = 2, Clave = "Lo rechazamos", Nombre = "Lo rechazamos", ClaveNombre = "Lo rechazamos" });
            lista2.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboAceptadoRechazado.ItemsSource = lista2;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL string literal, e.g. O'Neil
        /// becomes O''Neil; callers pass only non-empty text.
        /// </summary>
        string Escapar(string valor)
        {
            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Each non-empty filter appends an " and ..." condition. Example: _tipo 2, serie "A" and
        /// cboAceptadoRechazado Id 2 give " can.tipo=2 and can.serie = 'A' and can.rechazado = 1".
        /// </summary>
        string ObtenerSql()
        {
            string where = " can.tipo=" + _tipo;

            // UUID and both RFC filters use like with % on both sides, so partial text matches;
            // serie and folio must match exactly.
            if (!string.IsNullOrEmpty(txtUUID.Text))
            {
                where += " and can.uuid like '%" + Escapar(txtUUID.Text) + "%'";
            }
            if (!string.IsNullOrEmpty(txtSerie.Text))
            {
                where += " and can.serie = '" + Escapar(txtSerie.Text) + "'";
            }
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                where += " and can.folio = '" + Escapar(txtFolio.Text) + "'";
            }
            if (!string.IsNullOrEmpty(txtRfcEmisor.Text))
            {
                where += " and can.rfcEmisor like '%" + Escapar(txtRfcEmisor.Text) + "%'";
            }
            if (!string.IsNullOrEmpty(txtRfcReceptor.Text))
            {
                where += " and can.rfcReceptor like '%" + Escapar(txtRfcReceptor.Text) + "%'";
            }
            if (cboEstado.SelectedId > 0 && cboEstado.SelectedId != 6)
            {
                where += " and can.idEstadoCancelacion = " + cboEstado.SelectedId;
            }
            // Ids 0 and 3 add nothing; Id 1 requires can.aceptado = 1 and any other Id, that is 2,
            // requires can.rechazado = 1.
            if (cboAceptadoRechazado.SelectedId > 0 && cboAceptadoRechazado.SelectedId != 3)
            {
                if (cboAceptadoRechazado.SelectedId == 1)
                {
                    where += " and can.aceptado = 1";
                }
                else
                {
                    where += " and can.rechazado = 1";
                }
            }

            return where;
        }
    }
}
