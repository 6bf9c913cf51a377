/*
 * Lets the user remove budget years from an in-memory list passed in by the caller, either one
 * selected year or all of them, after a confirmation alert. No server call is made; every exit
 * path goes through MetodoCerrar, which closes the popup and raises CerrarVentana with the current
 * list as the sender. Removing one year changes the caller's list instance in place, while
 * removing all of them swaps in a new empty list, so callers should read the result from the event
 * sender. The year combo is filled from ListaPresupuestos on Loaded and again after each single
 * removal.
 */
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlPresupuestoEliminarAnio : Popup
    {
        #region "Variables"
        private IList<SuperADMINISTRADOR.UI.Core.Presupuesto> _ListaPresupuestos;
        private string _tituloFilset;
        #endregion

        #region "Constructores"
        /// <summary>
        /// Only stores the list and title and configures the toolbar; the combo is filled later, in
        /// the Loaded handler.
        /// </summary>
        public ctrlPresupuestoEliminarAnio(IList<SuperADMINISTRADOR.UI.Core.Presupuesto> listaPresupuestos, string tituloFilset)
            : base()
        {
            InitializeComponent();
            _ListaPresupuestos = listaPresupuestos;
            _tituloFilset = tituloFilset;
            this.Loaded += new RoutedEventHandler(ctrlPresupuestoEliminarAnio_Loaded);
            this.chkTodos.Click += new EventHandler(chkTodos_Click);
            btnBarraBotones.MostrarBoton(enumTipoBoton.Nuevo, false);
            btnBarraBotones.MostrarBoton(enumTipoBoton.Eliminar, true);
            btnBarraBotones.MostrarBoton(enumTipoBoton.Salir, true);
            btnBarraBotones.FocoBoton = enumTipoBoton.Eliminar;
            btnBarraBotones.btnEliminar_onClick += new EventHandler(btnBarraBotones_btnEliminar_onClick);
            btnBarraBotones.btnSalir_onClick += new EventHandler(btnBarraBotones_btnSalir_onClick);
            // After the "all" checkbox, focus moves to the toolbar.
            this.chkTodos.ControlSiguiente = btnBarraBotones;
        }

        void btnBarraBotones_btnSalir_onClick(object sender, EventArgs e)
        {
            MetodoCerrar();
        }

        void btnBarraBotones_btnEliminar_onClick(object sender, EventArgs e)
        {
            // An empty list shows an information alert, and its callback closes the popup, handing
            // back the empty list.
            if (ListaPresupuestos.Count > 0)
            {
                if (chkTodos.IsChecked)
                {
                    string mensaje = "Confirme ELIMINAR todos los años del " + this.TituloFilset;
                    VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuenciaBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.VerificarCancelar;
                    EventHandler evento = (s, a) => {
                        // The alert callback receives the pressed button's text as its sender;
                        // only "Aceptar" goes ahead, and any other answer leaves the list
                        // untouched.
                        if (s.ToString() == "Aceptar")
                        {
                            // Replaces the reference instead of clearing it, so the caller's
                            // original list keeps its items and the empty list is handed back only
                            // through CerrarVentana.
                            ListaPresupuestos = new List<Core.Presupuesto>();
                            MetodoCerrar();
                        }
                    };
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, tipoAlerta, secuenciaBotones, evento);
                }
                else
                {
                    // A SelectedId of 0 means no year is selected.
                    if (cboAnios.SelectedId != 0)
                    {
                        string mensaje = "Confirme ELIMINAR año " + cboAnios.Text + " del " + this.TituloFilset;
                        VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia;
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuenciaBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.VerificarCancelar;
                        EventHandler evento = (s, a) => {
                            // Cancelling puts focus back on the combo so that the user can pick
                            // another year.
                            if (s.ToString() == "Aceptar")
                                EliminarPresupuestoActual();
                            else
                                cboAnios.Foco(100);
                        };
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, tipoAlerta, secuenciaBotones, evento);
                    }
                    else
                    {
                        string mensaje = "Seleccione un Año a eliminar.";
                        VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion;
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuenciaBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Corta;
                        EventHandler evento = (s, a) => {
                            cboAnios.Foco(100);
                        };
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, tipoAlerta, secuenciaBotones, evento);
                    }
                }
            }
            else
            {
                string mensaje = "No existen años que eliminar.";
                VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuenciaBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Corta;
                EventHandler evento = (s, a) => {
                    MetodoCerrar();
                };
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, tipoAlerta, secuenciaBotones, evento);
            }
        }

        private void EliminarPresupuestoActual()
        {
            // Checks the selection again, because the user can change it while the confirmation
            // alert is open.
            if (cboAnios.SelectedId != 0)
            {
                IList<SuperADMINISTRADOR.UI.Core.Presupuesto> lp = this.ListaPresupuestos;
                // SelectedId holds a budget Id, not a year, because CargarcboAnios stores each
                // budget's Id as the item Id.
                foreach (var p in lp)
                {
                    if (p.Id == cboAnios.SelectedId)
                    {
                        // The break right after Remove is required: going on with the foreach over
                        // a modified List<T> would throw InvalidOperationException.
                        lp.Remove(p);
                        // lp is the same instance as the field, so the removal has already changed
                        // the list, and this assignment keeps it as it is.
                        this.ListaPresupuestos = lp;
                        //Limpiar combo
                        cboAnios.Text = "";
                        // Rebuilds the combo from the shortened list. Removing the last year
                        // closes the popup; otherwise the combo gets focus again.
                        CargarcboAnios();
                        if (lp.Count == 0)
                            MetodoCerrar();
                        else
                            cboAnios.Foco(100);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The popup closes before the event is raised, and the event fires only if someone has
        /// subscribed.
        /// </summary>
        private void MetodoCerrar()
        {
            this.Close();
            if (CerrarVentana != null) 
                this.CerrarVentana(this.ListaPresupuestos, new EventArgs());
        }

        private void ctrlPresupuestoEliminarAnio_Loaded(object sender, RoutedEventArgs e)
        {
            CargarcboAnios();
        }

        /// <summary>
        /// Checking "all" clears the selection and disables the combo. Unchecking only enables it
        /// again; the earlier year is not restored.
        /// </summary>
        private void chkTodos_Click(object sender, EventArgs e)
        {
            if (chkTodos.IsChecked)
            {
                cboAnios.SelectedId = 0;
                cboAnios.Text = "";
                cboAnios.Habilitar = false;
                cboAnios.IsEnabled = false;
            }
            else
            {
                cboAnios.Habilitar = true;
                cboAnios.IsEnabled = true;
            }
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Maps each budget to a combo item, with the year as both key and name and the budget Id
        /// as the item Id. For example, budget Id 7 for year 2020 becomes Clave "2020", Id 7.
        /// </summary>
        private void CargarcboAnios()
        {
            IList<ConsultaGenerica> listaPresupuestos = new List<ConsultaGenerica>();
            ConsultaGenerica itemListaPresupuesotos;
            foreach (var item in ListaPresupuestos)
            {
                itemListaPresupuesotos = new ConsultaGenerica
                {
                    Clave = item.Anio.ToString(),
                    Id = item.Id,
                    Nombre = item.Anio.ToString()
                };
                listaPresupuestos.Add(itemListaPresupuesotos);
            }
            cboAnios.ItemsSource = listaPresupuestos;
        }

        /// <summary>
        /// Raised by MetodoCerrar with ListaPresupuestos as the sender.
        /// </summary>
        public event EventHandler CerrarVentana;

        public IList<SuperADMINISTRADOR.UI.Core.Presupuesto> ListaPresupuestos
        {
            get { return _ListaPresupuestos; }
            set { _ListaPresupuestos = value; }
        }

        public string TituloFilset
        {
            get { return _tituloFilset; }
            set { _tituloFilset = value; }
        }
        #endregion
    }
}
