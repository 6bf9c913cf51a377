/*
 * A Silverlight popup that shows four prefilled text fields (model, material, grams and code) for
 * an addenda detail. On accept it requires the code and the model to be non-empty. It then reports
 * the edited values through CerroVentana and closes. On cancel it raises the same event with no
 * data and closes.
 */
namespace SuperADMINISTRADOR.UI.Ventas.Addendas{
    //* Using Generales
    using System;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    //* Using Vellelio
    using VelleLio.Silverlight.Controls;

    public partial class PopupDetalleAddendaWellario : Popup
    {
        /// <summary>
        /// This event is raised on both accept and cancel. The sender is an object array of model,
        /// material, grams and code on accept, or null on cancel, so handlers tell the outcome by
        /// the sender.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupDetalleAddendaWellario( string modelo, string material, string gramos, string codigo)
        {
            InitializeComponent();
            this.txtModelo.Foco(0);

            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            this.txtModelo.Text = modelo;
            this.txtMaterial.Text = material;
            this.txtGramos.Text = gramos;
            this.txtCodigo.Text = codigo;

            // This chains navigation Modelo → Material → Gramos → Código → Aceptar. Modelo has no
            // previous control.
            this.txtModelo.ControlSiguiente = this.txtMaterial;

            this.txtMaterial.ControlAnterior = this.txtModelo;
            this.txtMaterial.ControlSiguiente = this.txtGramos;

            this.txtGramos.ControlAnterior = this.txtMaterial;
            this.txtGramos.ControlSiguiente = this.txtCodigo;

            this.txtCodigo.ControlAnterior = this.txtGramos;
            this.txtCodigo.ControlSiguiente = this.btnAceptar;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The code is checked before the model, so when both are empty only the code alert
            // appears. Material and grams may stay empty.
            if(string.IsNullOrEmpty(this.txtCodigo.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Código Wellario.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.AceptarSiNoCancelar, (s, a) =>{ this.txtCodigo.Foco(50); });
                return;
            }

            if(string.IsNullOrEmpty(this.txtModelo.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Módelo.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.AceptarSiNoCancelar, (s, a) => { this.txtModelo.Foco(50); });
                return;
            }

            // The array follows the constructor's parameter order, so a caller can feed the values
            // straight back in to reopen the popup.
            this.CerroVentana(new object[] { this.txtModelo.Text, this.txtMaterial.Text, this.txtGramos.Text, this.txtCodigo.Text }, new EventArgs());
            this.Close();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.CerroVentana(null, new EventArgs());
            this.Close();
        }
    }
}
