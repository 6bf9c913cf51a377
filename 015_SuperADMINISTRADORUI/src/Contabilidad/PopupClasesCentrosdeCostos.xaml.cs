/*
 * Edits which cost-center classes are assigned to one accounting account. The constructor stores
 * the account and configures Pmanager. The first Loaded wires the handlers. When the request
 * manager raises FormComplete, the account becomes the entity and DataContext, and the grid shows
 * its ClaseCentroCosto list. After that, picking a class in the combo appends it to the grid, and
 * deleting a row re-sorts the grid; both then rebuild the combo's filter so listed classes are
 * excluded. Accept copies the grid list back into the account before raising popup_cerrar; Cancel
 * does not copy it.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Interactivity;
using Microsoft.Expression.Interactions.Media;

using VelleLio.Silverlight.Controls.Navigation;
using VelleLio.Silverlight.Navigation.Loaders;

using SuperADMINISTRADOR.UI.Servicio;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupClasesCentrosdeCostos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Nearest enclosing Popup found by AdministradorPersistencia. It can be null, so callers
        /// check it first.
        /// </summary>
        private VelleLio.Silverlight.Controls.Popup PaginaBase
        { get { return (VelleLio.Silverlight.Controls.Popup)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.Popup), this, ""); } }

        /// <summary>
        /// Makes the Loaded handler wire events only once, even if Loaded fires again.
        /// </summary>
        Boolean cargandoForma = true;
        CuentaContable _cuenta = new CuentaContable();

        public PopupClasesCentrosdeCostos(CuentaContable cuenta)
            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupClasesCentrosdeCostos_Loaded);
            EsCatalogo = false;
            _cuenta = cuenta;
            InicializarAP();

            gridClasesCentrosdeCostos.TipoEntidadCaptura = typeof(ClaseCentroCosto);
            gridClasesCentrosdeCostos.TipoEntidadCapturaLista = typeof(ListaClaseCentroCosto);
        }
        /// <summary>
        /// Raised with an object array { accepted flag, account entity } as the sender.
        /// </summary>
        public event EventHandler popup_cerrar;

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The entity is set before DataContext, and the grid is bound to the account's own
            // ClaseCentroCosto list.
            Pmanager.Entidad = _cuenta;
            LayoutRoot_Fuente.DataContext = (CuentaContable)Pmanager.Entidad;
            gridClasesCentrosdeCostos.FuenteDatos = ((CuentaContable)LayoutRoot_Fuente.DataContext).ClaseCentroCosto;
            RecargarClasesDisponibles();
            cboClasesDisponibles.Foco(200);
        }

        void PopupClasesCentrosdeCostos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
                btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
                cboClasesDisponibles.ElementoSeleccionado += new EventHandler(cboClasesDisponibles_ElementoSeleccionado);
                gridClasesCentrosdeCostos.DespuesEliminarRegistro += new EventHandler(gridClasesCentrosdeCostos_DespuesEliminarRegistro);

                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda08-01Contabilidad-Catalogo-Cuentas.htm";
                }
                cargandoForma = false;
            }
        }

        void gridClasesCentrosdeCostos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ListaClaseCentroCosto _lista = (ListaClaseCentroCosto)gridClasesCentrosdeCostos.ObtenerListaDatos();
            // Keeps rows ordered by the first column after a deletion, then frees the removed
            // class in the combo.
            gridClasesCentrosdeCostos.OrdenarPorColumna(0, System.ComponentModel.ListSortDirection.Ascending, -1);

            RecargarClasesDisponibles();
        }
        void cboClasesDisponibles_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 0 means no selection. The combo reload callback resets SelectedId to 0, so this
            // check keeps a blank class from being added.
            if (cboClasesDisponibles.SelectedId != 0)
            {
                // The current rows are copied into a new list, so the grid receives a fresh source
                // that includes the new class.
                ListaClaseCentroCosto _lista = new ListaClaseCentroCosto();
                foreach (ClaseCentroCosto item in (ListaClaseCentroCosto)gridClasesCentrosdeCostos.ObtenerListaDatos())
                {
                    _lista.Add(item);
                }
                ClaseCentroCosto clase = new ClaseCentroCosto((int)cboClasesDisponibles.SelectedId);
                // int.Parse throws if the combo item's Clave is not numeric. There is no duplicate
                // check here; it relies on RecargarClasesDisponibles filtering out classes already
                // listed.
                clase.Clave = int.Parse(((ConsultaGenerica)cboClasesDisponibles.SelectedItem).Clave);
                clase.Nombre = ((ConsultaGenerica)cboClasesDisponibles.SelectedItem).Nombre;
                _lista.Add(clase);
                gridClasesCentrosdeCostos.FuenteDatos = _lista;
                gridClasesCentrosdeCostos.OrdenarPorColumna(0, System.ComponentModel.ListSortDirection.Ascending, -1);
                RecargarClasesDisponibles();
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // AsignarDatos runs before Close so the account carries the grid's classes when it is
            // handed to the listener.
            AsignarDatos();
            Close();
            Pmanager.Entidad = (CuentaContable)LayoutRoot_Fuente.DataContext;
            if (popup_cerrar != null)
                popup_cerrar(new object[] { true, Pmanager.Entidad }, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Cancel skips AsignarDatos and passes the current Pmanager.Entidad.
            Close();
            if (popup_cerrar != null)
                popup_cerrar(new object[] { false, Pmanager.Entidad }, new EventArgs());
        }

        void AsignarDatos()
        {
            CuentaContable cuenta = (CuentaContable)LayoutRoot_Fuente.DataContext;
            // Replaces the account's class list with whatever the grid holds now.
            cuenta.ClaseCentroCosto = gridClasesCentrosdeCostos.ObtenerListaDatos();
            LayoutRoot_Fuente.DataContext = cuenta;
        }

        void RecargarClasesDisponibles()
        {
            String _recargar = string.Empty;
            ListaClaseCentroCosto _lista = gridClasesCentrosdeCostos.ObtenerListaDatos();
            // With an empty list the combo is not reloaded and keeps its current filter.
            if (_lista.Count > 0)
            {
                foreach (ClaseCentroCosto item in _lista)
                {
                    // For ids 3 and 7 this builds "Id != 3 and Id != 7 and ". The Substring then
                    // drops the trailing five characters " and ".
                    _recargar = _recargar + "Id != " + item.Id.ToString() + " and ";
                }
                _recargar = _recargar.Substring(0, _recargar.Length - 5);
                // After reloading, the selection is cleared and focus returns to the combo for the
                // next pick.
                cboClasesDisponibles.Recargar(_recargar, (s, a) => { cboClasesDisponibles.SelectedId = 0; cboClasesDisponibles.Foco(100); });
            }
        }

        void InicializarAP()
        {
            // Tells Pmanager which busy indicator to use, the entity and list types, the control
            // to focus, and that "Clave" is the key property.
            Pmanager.Busy = busy_ClasesCentrosCosto;
            Pmanager.TipoEntidad = typeof(CuentaContable);
            Pmanager.TipoEntidadLista = typeof(ListaCuentaContable);
            Pmanager.ControlFoco = "cboClasesDisponibles";
            Pmanager.PropiedadClave = "Clave";
        }
    }
}
