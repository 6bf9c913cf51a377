/*
 * Shows a list of tasks in an editable grid so the user can pick at most two to relate to a visit.
 * The result goes back through CerroVentana after the popup closes, as an object array passed in
 * the sender slot. On accept the array holds true and the selected Tarea list; on cancel it holds
 * only false.
 */
using System;
using System.Collections.Generic;using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupRelacionarTareaVisita : Popup
    {
        private ListaTarea _lista;
        public EventHandler CerroVentana;
        public PopupRelacionarTareaVisita(ListaTarea lista)
        {
            InitializeComponent();
            _lista = lista;

            gridDetalle.TipoEntidadCaptura = typeof(Tarea);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaTarea);

            gridDetalle.FuenteDatos = _lista;

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The selection is read from the grid's current data, so checks made in the grid are
            // counted. Zero, one or two selected tasks are accepted, while three or more keep the
            // popup open and show an alert.
            ListaTarea temp=gridDetalle.ObtenerListaDatos();
            var tempTotal = temp.Where(P => P.Seleccionado == true).Count();

            if (tempTotal <= 2)
            {
                this.Close();

                CerroVentana(new object[] { true, temp.Where(P => P.Seleccionado == true).Cast<Tarea>().ToList() }, null);
            }
            else if (tempTotal > 2)
            {
                CajaAlerta.Mostrar("No debe de seleccionar mas de 2 tareas por visita, 1 para cobranza y 1 para revisión", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.BotonesAceptarSiNoCancelar);
            }
        }

        /// <summary>
        /// Cancel reports false with no list, so handlers must check the first element before
        /// reading a second one.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            CerroVentana(new object[] { false }, null);
        }
    }
}
