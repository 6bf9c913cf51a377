/*
 * Popup that prints cheques or transfers for a given company, branch, payment type and checkbook.
 * The constructor keeps these ids, sets the titles from tipo (1 for cheques, any other value for
 * transfers) and wires the print button. On click, the folio filter becomes an HQL condition
 * through ServiciosImpresionGenerica and is passed with the stored ids to
 * ServiciosCheque.ImprimirCheques. The busy indicator and the _imprimiendo flag stay on until that
 * call's callback clears them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class PopupImpresionCheques : Popup
    {
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoPago;
        private int _idChequera;
        private int _tipo;
        /// <summary>
        /// Set while a print request is pending, so repeated clicks are ignored.
        /// </summary>
        private bool _imprimiendo;

        public PopupImpresionCheques(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, int tipo)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._idTipoPago = idTipoPago;
            this._idChequera = idChequera;
            this._tipo = tipo;
            this._imprimiendo = false;
            btnImprimircheques.Boton_Click += new EventHandler(btnImprimir_Boton_Click);
            this.Titulo = tipo == 1 ? "Impresión de Cheques" : "Impresión de Transferencias";
            fieldSet1.Etiqueta = tipo == 1 ? "Seleccion de Folios de Cheques" : "Seleccion de Folios de Transferencia";
            txtFiltroFolio.Foco();
        }

        private void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            if (_imprimiendo) return;
            // An empty folio filter shows a warning instead, and focus returns to the filter box
            // once the alert closes.
            if (!string.IsNullOrEmpty(txtFiltroFolio.Text))
            {
                IList<object> list;
                string strHQLAux;
                string strHQLMostrar;
                list = new List<object>();
                list.Add(txtFiltroFolio);
                ServiciosImpresionGenerica _servImpresion = new ServiciosImpresionGenerica();
                _servImpresion.ObtenerFiltros(out strHQLAux, out strHQLMostrar, "", "", "", list, true, "c", "", true, 0, "", false, false, false);
                // Removes the leading " where" so only the conditions are passed on to
                // ImprimirCheques.
                strHQLAux = strHQLAux.Replace(" where", " ");
                SuperADMINISTRADOR.UI.Servicios.ServiciosCheque.ImprimirCheques(_idEmpresa, _idSucursal, _idTipoPago, _idChequera, strHQLAux, _tipo, (s, a) => { _imprimiendo = false; busy_impresion.IsBusy = false; });
                _imprimiendo = true;
                busy_impresion.IsBusy = true;
            }
            else
                CajaAlerta.Mostrar("Debe Seleccionar por lo menos un Folio de Cheque.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarATodo, (cerroc, rptac) => { txtFiltroFolio.Foco(1); });
        }
    }
}
