using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupServicioRealizado : Popup
    {
        #region "---Constructores---"
        /// <summary>
        /// Constructor con fecha parametros
        /// </summary>
        /// <param name="fecha">Fecha a cargar</param>
        public PopupServicioRealizado(DateTime? fecha, int odometro, decimal costo, string notas, int horometro = 0)
        {
            InitializeComponent();

            //Asignamos los parametros a captura
            this.txtFecha.Fecha = fecha;
            // Numbers are shown with ToString and read back with Parse, both in the current
            // culture, so the values round-trip in the same format.
            this.txtOdometro.Text = odometro.ToString();
            this.txtCosto.Text = costo.ToString();
            this.txtNotas.Text = notas;
            // horometro is optional and shows 0 when the caller omits it.
            this.txtHorometro.Text = horometro.ToString();
            
            //Eventos
            this.Loaded += new RoutedEventHandler(PopupServicioRealizado_Loaded);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }


        #endregion

        #region "---Propiedades---"

        /// <summary>
        /// Evento que se dispara al cerrar
        /// </summary>
        public event EventHandler CerroVentana;


        #endregion

        #region "---Eventos---"

        /// <summary>
        /// Evento que ocurre al dar clic sobre el boton aceptar
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            //Validamos el que se indique la fecha
            if (string.IsNullOrEmpty(this.txtFecha.Text))
            {
                //Mostramos mensaje
                CajaAlerta.Mostrar("Debe de indicar la fecha del servicio.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    txtFecha.Foco();
                });

                // Returning here keeps the popup open and does not raise CerroVentana.
                return;
            }

            //Validamos que exista un odometro,sino ponemos cero
            this.Close();
            //Llamamos al evento de cerrado
            this.CerroVentana(new object[] { true,this.txtFecha.Fecha.Value
            ,string.IsNullOrEmpty(this.txtOdometro.Text)?0:int.Parse(this.txtOdometro.Text) 
            ,decimal.Parse(string.IsNullOrEmpty(this.txtCosto.Text)?"0":this.txtCosto.Text)
            ,this.txtNotas.Text,string.IsNullOrEmpty(this.txtHorometro.Text)?0:int.Parse(this.txtHorometro.Text)}, new EventArgs());
        }
        /// <summary>
        /// Evento que ocurre al presionar click sobre el boton cancelar
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Cancel sends a one-element array { false }. Aceptar sends { true, fecha, odometro,
            // costo, notas, horometro }, with empty odometer, cost or hour meter becoming 0.
            // Handlers must check element 0 before reading the rest.
            this.Close();
            //Llamamos al evento de cerrado
            this.CerroVentana(new object[] { false }, new EventArgs());
        }
        /// <summary>
        /// Evento que ocurre al cargar el control
        /// </summary>
        void PopupServicioRealizado_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, the date passed to the constructor is replaced with today's date, so the
            // fecha argument never shows.
            this.txtFecha.Fecha = DateTime.Today;
            this.txtFecha.Foco();
        }
        #endregion
    }
}
