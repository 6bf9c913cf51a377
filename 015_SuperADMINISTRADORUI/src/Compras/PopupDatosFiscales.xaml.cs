/*
 * Modal popup that collects three fiscal selections (payment method, payment form and CFDI use)
 * and hands them back through the CerroVentana event. The constructor stores the incoming ids,
 * marks the popup busy and fills the method combo. Once the request manager reports the form
 * complete, the stored ids are preselected and the busy flag is cleared. Accept validates each
 * combo in turn and, like Cancel, closes the popup before raising CerroVentana.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupDatosFiscales : Popup
    {
        /// <summary>
        /// Ids supplied by the caller are held here until FormComplete, when they become the
        /// initial selections.
        /// </summary>
        int _idmetodo;
        int _idforma;
        int _iduso;

        /// <summary>
        /// Raised on both exit paths, with the sender carrying the result: an object array of
        /// method, form and use ids on Accept, and null on Cancel, so handlers tell the two apart
        /// by checking sender.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupDatosFiscales(int idMetodo, int idForma, int idUso)
        {
            InitializeComponent();
            busy.IsBusy = true;
            _idmetodo = idMetodo;
            _idforma = idForma;
            _iduso = idUso;

            CargarComboFormaPago();
            // The FormComplete subscription is made in the Loaded handler, so preselection cannot
            // run before the popup has loaded.
            this.Loaded += PopupDatosFiscales_Loaded;
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // A SelectedId of 0 counts as nothing chosen. The checks run in the order method,
            // form, use and stop at the first gap, focusing that combo once the alert is
            // acknowledged.
            if (cboMetodo.SelectedId == 0) 
            {
                CajaAlerta.Mostrar("Debe de indicar el Método de Pago.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) 
                { 
                    cboMetodo.Foco(50); 
                });
                return;
            }

            if (cboForma.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Forma de Pago.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    cboForma.Foco(50);
                });
                return;
            }

            if (cboUsoCfdi.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Uso de CFDI.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    cboUsoCfdi.Foco(50);
                });
                return;
            }

            this.Close();
            
            // For example, method PUE (id 1), form id 3 and use id 5 yield the sender {1, 3, 5},
            // always in that fixed order.
            CerroVentana(new object[] { cboMetodo.SelectedId, cboForma.SelectedId, cboUsoCfdi.SelectedId }, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            CerroVentana(null, new EventArgs());

        }

        void PopupDatosFiscales_Loaded(object sender, RoutedEventArgs e)
        {
            this.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            // The ids are applied only after FormComplete. cboMetodo holds only ids 1 and 2 from
            // CargarComboFormaPago, so only those method ids can match one of its items.
            cboMetodo.SelectedId = _idmetodo;
            cboForma.SelectedId = _idforma;
            cboUsoCfdi.SelectedId = _iduso;
            cboMetodo.Foco(50);
        }

        void CargarComboFormaPago()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lst = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lst = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            // Two fixed entries go into cboMetodo: PUE as id 1 and PPD as id 2. Nombre and
            // ClaveNombre hold the same text.
            lst.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "PUE", Nombre = "Pago en una sola Exhibición", ClaveNombre = "Pago en una sola Exhibición" });
            lst.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "PPD", Nombre = "Pago en parcialidades o diferido", ClaveNombre = "Pago en parcialidades o diferido" });
            this.cboMetodo.ItemsSource = lst;
        }
    }
}
