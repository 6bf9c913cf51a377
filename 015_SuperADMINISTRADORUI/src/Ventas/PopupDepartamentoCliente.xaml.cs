/*
 * Popup that lets the user choose a department of one client and enter purchase-order and
 * requisition texts, then reports the result through CerroVentana. The constructor stores the
 * incoming values and starts an asynchronous reload of the department combo, filtered by client.
 * Its callback then applies those values to the controls. Accept and Cancel both close the popup
 * before raising the event, and only the sender argument differs between them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Classes;
using VelleLio.Silverlight.Base.Integration;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Sistema;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDepartamentoCliente : Popup
    {
        #region Campos

        /// <summary>
        /// Starting values, kept in fields so the reload callback can apply them once the combo has
        /// its items; an id of 0 or less means no preselection.
        /// </summary>
        private int _idDepartamento;
        private string _ordenCompra = "";
        private string _requisicion = "";

        #endregion
        
        #region Constructores
        
        public event EventHandler CerroVentana;
        
        public PopupDepartamentoCliente(int idDepartamento, string ordenCompra, string requisicion, int idCliente)
        {
            InitializeComponent();

            _idDepartamento = idDepartamento;
            _ordenCompra = ordenCompra;
            _requisicion = requisicion;

            // The busy indicator stays on until the reload callback runs. The filter is built by
            // concatenation, so idCliente 7 gives "entidad.IdCliente = 7".
            busy.IsBusy = true;
            cboDepartamento.Recargar("entidad.IdCliente = " + idCliente, (_aa, ss) =>
                {
                    busy.IsBusy = false;
                    // Only a positive id and non-empty texts overwrite the controls; other inputs
                    // leave the defaults in place.
                    if (_idDepartamento > 0) cboDepartamento.SelectedId = _idDepartamento;
                    if (!string.IsNullOrEmpty(_ordenCompra)) txtOrdenCompra.Text = _ordenCompra;
                    if (!string.IsNullOrEmpty(_requisicion)) txtRequisicion.Text = _requisicion;
                    cboDepartamento.Foco(50);

                }, null, "0");

            btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);

            Loaded += new RoutedEventHandler(PopupDepartamentoCliente_Loaded);

            btnCancelar.Boton_Click += new System.EventHandler(btnCancelar_Boton_Click);
        }
        #endregion

        #region Eventos

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // The result travels as the sender: an object[] holding the selected id, the order
            // text and the requisition text, in that order, which subscribers must cast to read.
            CerroVentana(new object[]{cboDepartamento.SelectedId, txtOrdenCompra.Text, txtRequisicion.Text}, new EventArgs());
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // Cancel raises the same event with a null sender, which is how listeners tell it
            // apart from Accept.
            CerroVentana(null, new EventArgs());
        }
        
        private void PopupDepartamentoCliente_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #endregion
    }
}
