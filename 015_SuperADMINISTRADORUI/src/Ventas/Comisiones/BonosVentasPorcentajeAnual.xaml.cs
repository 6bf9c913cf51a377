/*
 * Edits a BonoMensualPorcentaje in a popup by placing it in the DataContext of LayoutRoot_Fuente.
 * When Aceptar is pressed, AceptoBono is raised with the edited object and the popup closes.
 * Cancelar only closes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class BonosVentasPorcentajeAnual : Popup
    {
        /// <summary>
        /// The sender is the bound bonus object, not this popup.
        /// </summary>
        public event EventHandler AceptoBono;

        public BonosVentasPorcentajeAnual(BonoMensualPorcentaje bono)
        {
            InitializeComponent();

            //Eventos
            this.Loaded += new RoutedEventHandler(BonosVentasPorcentajeAnual_Loaded);

            //Bono Seleccionado
            this.BonoActual = bono;

            //Eventos
            this.btnAceptar.Boton_Click +=new EventHandler(btnAceptar_Boton_Click);
            this.btnCancelar.Boton_Click += (s, a) => this.Close();
        }

        void BonosVentasPorcentajeAnual_Loaded(object sender, RoutedEventArgs e)
        {
            // A one-shot timer of 100 defers focusing the target field until after Loaded has
            // finished.
            Tools.TimerUnaSolaVez(100, (s, a) => this.txtMetaVenta.Focus());
        }

        /// <summary>
        /// Reads and writes the DataContext directly, so it returns the same object that the
        /// bindings are editing.
        /// </summary>
        public BonoMensualPorcentaje BonoActual
        {
            get
            {
                return (BonoMensualPorcentaje)this.LayoutRoot_Fuente.DataContext;
            }
            set
            {
                this.LayoutRoot_Fuente.DataContext = value;
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // With no subscribers, accepting just closes the popup.
            if (AceptoBono != null)
                AceptoBono(BonoActual, new EventArgs());

            this.Close();
        }
    }
}
