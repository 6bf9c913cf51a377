/*
 * Shows pending quote requests in a grid and lets the user mark exactly one of them. Accept reads
 * the grid's current rows and counts those with Seleccionado set. If exactly one is marked, it
 * closes and invokes CerroVentana with {true, Id}; otherwise it shows an alert and stays open.
 * Cancel closes and invokes it with {false}, passing null event args in both cases.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupPendientesCotizar : VelleLio.Silverlight.Controls.Popup
    {
        ListaPeticionCotizacion _lista;

        public EventHandler CerroVentana;

        public PopupPendientesCotizar(ListaPeticionCotizacion lista)
        {
            // Required to initialize variables
            InitializeComponent();
            _lista = lista;
            // The entity and list types are set before FuenteDatos so the grid knows which types
            // it holds when the data arrives.
            gridDetalle.TipoEntidadCaptura = typeof(PeticionCotizacion);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaPeticionCotizacion);
            gridDetalle.FuenteDatos = _lista;
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        #region Eventos
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Uses the grid's current data, which carries the user's selection marks, instead of
            // the _lista field.
            ListaPeticionCotizacion Entidad = gridDetalle.ObtenerListaDatos();
            int totalRegistrosSeleccionados = Entidad.Where(P => P.Seleccionado == true).Count();
            // Zero marked rows and several marked rows are both rejected by the same alert.
            if (totalRegistrosSeleccionados == 1)
            {
                this.Close();
                CerroVentana.Invoke(new object[] { true, Entidad.Where(P => P.Seleccionado == true).FirstOrDefault().Id }, null);
            }
            else
            {
                CajaAlerta.Mostrar("Debe de seleccionar una actividad de la lista para relacionarla al CRM.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
            }
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // The cancel array holds a single element, so handlers must check the first element
            // before reading a second one.
            CerroVentana.Invoke(new object[] { false }, null);
        }
        #endregion
    }
}
