/*
 * Shows a cheque's read-only audit details in a popup: who created and who last modified it, when
 * each happened, and how many applications it has. The constructor only stores the values it is
 * given. When the popup's Loaded event fires, both user combos are reloaded with users of the same
 * company and branch. The matching user and date are filled in from each reload's callback.
 */
using System;
using VelleLio.Silverlight.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class PopupInformacionCheque : VelleLio.Silverlight.Controls.Popup
    {
        private int _idEmpresa;
        private int _idSucursal;
        private int _idElaboro;
        private int _idModifico;
        private int _numeroAplicaciones;
        private DateTime? _fechaElaboro;
        private DateTime? _fechaModifico;
        /// <summary>
        /// The values are kept in fields and only shown once Loaded fires, because the combos must
        /// be reloaded before a user id can be selected in them.
        /// </summary>
        public PopupInformacionCheque(int idEmpresa,
                                      int idSucursal,
                                      int idElaboro,
                                      int idmodifico,
                                      int numeroAplicaciones,
                                      DateTime? fechaElaboro,
                                      DateTime? fechaModifico)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idElaboro = idElaboro;
            _idModifico = idmodifico;
            _fechaElaboro = fechaElaboro;
            _fechaModifico = fechaModifico;
            _numeroAplicaciones = numeroAplicaciones;
            Loaded += new RoutedEventHandler(PopupCalculoCostos_Loaded);
        }

        private void PopupCalculoCostos_Loaded(object sender, RoutedEventArgs e)
        {
            // Both combos use the same filter text built from the company and branch ids. The
            // selection is made in the callback passed to Recargar, not right after the call.
            this.cboUsuarios.Recargar("entidad.Empresa.Id=" + _idEmpresa.ToString() + " and entidad.Sucursal.Id=" + _idSucursal.ToString(), (s, a) =>
            {
                this.cboUsuarios.SelectedId = _idElaboro;
                // A null date leaves the date control at its default.
                if (_fechaElaboro.HasValue) this.cfFechaElabora.Fecha = _fechaElaboro.Value;
            });
            this.cboUsuarioMod.Recargar("entidad.Empresa.Id=" + _idEmpresa.ToString() + " and entidad.Sucursal.Id=" + _idSucursal.ToString(), (s, a) =>
            {
                this.cboUsuarioMod.SelectedId = _idModifico;
                if (_fechaModifico.HasValue) this.cfFechaModifico.Fecha = _fechaModifico.Value;
            });
            // This runs straight away and does not wait for either reload callback.
            this.txtNumeroAplicaciones.Text = _numeroAplicaciones.ToString();
        }
    }
}
