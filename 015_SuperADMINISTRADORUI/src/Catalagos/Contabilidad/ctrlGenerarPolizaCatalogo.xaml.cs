/*
 * Edits one GenerarPolizaCatalogo in a Silverlight user control. Cargar copies the object's
 * company, branch, policy, policy type, concepts and flags into the combos, text boxes and
 * checkboxes, and Obtener writes the control values back into that same object and returns it.
 * CatalogoActual is the state the two share, so Obtener changes whatever object Cargar received
 * last. Choosing a company reloads the branch combo, filtered by that company, and a branch can
 * only be selected once that reload finishes. The generate checkbox enables or disables the other
 * inputs, and the day and fiscal-year checkboxes are kept opposite.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI;



namespace SuperADMINISTRADOR.UI.Catalagos.Contabilidad
{
    public partial class ctrlGenerarPolizaCatalogo : UserControl
    {

        bool _loaded;
        /// <summary>
        /// Starts as an empty instance so Obtener has an object to fill even if Cargar is never
        /// called; Cargar replaces it.
        /// </summary>
        GenerarPolizaCatalogo CatalogoActual;
        Principal _principal = null;

        public ctrlGenerarPolizaCatalogo()
        {
            InitializeComponent();
            this.Loaded += ctrlGenerarPolizaCatalogo_Loaded;
            _loaded = false;
            CatalogoActual = new GenerarPolizaCatalogo();
            cboEmpresa.Hipervinculo_onClick += (s, a) => {
                this.Principal.AbrirPantalla("Empresas");
            };
            // Focus moves to the branch combo only inside the reload callback, after the branches
            // for the chosen company have arrived.
            cboEmpresa.ElementoSeleccionado += (s, a) => {
                cboEmpresas_Cambio((ss, aa) => {
                    cboSucursal.Foco();
                });
            };
            cboSucursal.Hipervinculo_onClick += (s, a) => {
                this.Principal.AbrirPantalla("Sucursales");
            };
            
            cboTipoPoliza.Hipervinculo_onClick += (s, a) =>
            {
                // When the policy-type catalogue closes, the combo reloads with its current filter
                // so any newly added types appear, and then it takes focus.
                ServiciosTipoPoliza.AbrirCatalogoTipoPoliza((ss, aa) => {
                    cboTipoPoliza.Recargar(cboTipoPoliza.FiltroHQL, (sss, aaa) => {
                        cboTipoPoliza.Foco();
                    }, null, "0");
                });
            };

            cboPoliza.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCapturaPoliza.AbrirCatalogoPolizasGenerar(cboPoliza);
            };

            chkGenerarPoliza.Click += (s, a) => {
                CambiarEstado(chkGenerarPoliza.IsChecked);
            };
           Navegacion.AsignarNavegacion(LayoutRoot);

           // Either click forces the pair into opposite states, so clicking the box that is
           // already checked leaves it checked.
           chkPolizaDia.Click += (s, a) =>
           {
               MetodoCheckClick(true);
           };
           chkPolizaEjercicio.Click += (s, a) =>
           {
               MetodoCheckClick(false);
           };

           lnkLimpiarDatos.Hipervinculo_onClick += (s, a) =>
           {
               this.Limpiar();
           };

           

        }

        void ctrlGenerarPolizaCatalogo_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                _loaded = true;
            }
        }

        //Metodos

        public void Cargar(GenerarPolizaCatalogo catalogo)
        {
            // Clearing first keeps values from an earlier catalogue from surviving in fields this
            // one leaves null.
            Limpiar();
            CatalogoActual = catalogo;
            chkGenerarPoliza.IsChecked = CatalogoActual.Generar;
            CambiarEstado(CatalogoActual.Generar);
            if (CatalogoActual.Empresa != null)
            {
                cboEmpresa.SelectedId = CatalogoActual.Empresa.Id;
                // The branch is selected inside the callback because the branch combo has no items
                // until the filtered reload completes; for Empresa.Id = 5 the filter is
                // "entidad.Empresa.Id=5".
                if (CatalogoActual.Empresa.Id > 0)
                {
                    cboEmpresas_Cambio((s, a) =>
                    {
                        if (CatalogoActual.Sucursal != null)
                        {
                            cboSucursal.SelectedId = CatalogoActual.Sucursal.Id;
                        }
                    });
                }
            }
            if (CatalogoActual.PolizaGenerar != null)
            {
                cboPoliza.SelectedId = CatalogoActual.PolizaGenerar.Id;
            }

            if (CatalogoActual.TipoPoliza != null)
            {
                cboTipoPoliza.SelectedId = CatalogoActual.TipoPoliza.Id;
            }
            // A null or empty concept shows as an empty box.
            txtConceptoGeneral.Text = !string.IsNullOrEmpty(CatalogoActual.ConceptoGeneral) ? CatalogoActual.ConceptoGeneral : "";
            txtConceptoRenglon.Text = !string.IsNullOrEmpty(CatalogoActual.ConceptoRenglon) ? CatalogoActual.ConceptoRenglon : "";
            
            chkOpcional.IsChecked = CatalogoActual.Opcional;

            // Only PolizaDelDia is read, and the fiscal-year box is set to its opposite.
            MetodoCheckClick(CatalogoActual.PolizaDelDia);
        }

        public GenerarPolizaCatalogo Obtener()
        {
            // For each combo, an id of 0 or less stores null. A positive id stores a new object
            // carrying only that Id, which replaces any fuller object Cargar received.
            if (cboEmpresa.SelectedId > 0)
            {
                CatalogoActual.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId };
            }
            else
            {
                CatalogoActual.Empresa = null;
            }

            if (cboSucursal.SelectedId > 0)
            {
                CatalogoActual.Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId };
            }
            else
            {
                CatalogoActual.Sucursal = null;
            }

            if (cboPoliza.SelectedId > 0)
            {
                CatalogoActual.PolizaGenerar = new PolizaGenerar() { Id = cboPoliza.SelectedId };
            }
            else
            {
                CatalogoActual.PolizaGenerar = null;
            }

            if (cboTipoPoliza.SelectedId > 0)
            {
                CatalogoActual.TipoPoliza = new TipoPoliza() { Id = cboTipoPoliza.SelectedId };
            }
            else
            {
                CatalogoActual.TipoPoliza = null;
            }
            // Text is stored as typed, so an empty box saves "" rather than null.
            CatalogoActual.ConceptoGeneral = txtConceptoGeneral.Text;
            CatalogoActual.ConceptoRenglon = txtConceptoRenglon.Text;

            CatalogoActual.PolizaDelDia = chkPolizaDia.IsChecked;
            
            CatalogoActual.PolizaDelEjercicio = chkPolizaEjercicio.IsChecked;
            CatalogoActual.Generar = chkGenerarPoliza.IsChecked;
            CatalogoActual.Opcional = chkOpcional.IsChecked;
            
            
            return CatalogoActual;
        }

        //propiedades

        public string Titulo
        {
            get { return fsTitulo.Etiqueta; }
            set { fsTitulo.Etiqueta = value; }
        }

        /// <summary>
        /// The setter discards its value. The getter asks AdministradorPersistencia.ObtenerPadre
        /// for a Principal ancestor each time it is read.
        /// </summary>
        public Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } set { } }

        /// <summary>
        /// The checked and enabled states of chkGenerarPoliza and chkOpcional stay untouched. Day
        /// and year end up as year checked and day unchecked.
        /// </summary>
        public void Limpiar()
        {
            cboPoliza.SelectedId = 0;
            cboEmpresa.SelectedId = 0;
            cboSucursal.SelectedId = 0;
            cboTipoPoliza.SelectedId = 0;
            txtConceptoGeneral.Text = "";
            txtConceptoRenglon.Text = "";
            MetodoCheckClick(false);
        }
        #region "Metodos Privados"

        /// <summary>
        /// Keeps the invariant that exactly one of the two checkboxes is checked.
        /// </summary>
        private void MetodoCheckClick(bool delDia)
        {
            chkPolizaDia.IsChecked = delDia;
            chkPolizaEjercicio.IsChecked = !delDia;
        }


        /// <summary>
        /// The branch filter is built by appending the selected company id to the text. The
        /// optional callback runs after the reload, with this control as the sender.
        /// </summary>
        private void cboEmpresas_Cambio(EventHandler _callback = null)
        {
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, (ss, aa) =>
            {
                if (_callback != null)
                {
                    _callback(this, new EventArgs());
                }
            }, null, "0");
        }
        /// <summary>
        /// When generating is off, every input except the generate checkbox is disabled, and the
        /// clear-data link is collapsed instead of disabled.
        /// </summary>
        private void CambiarEstado(bool generar)
        {
            cboEmpresa.IsEnabled = generar;
            cboSucursal.IsEnabled = generar;
            cboPoliza.IsEnabled = generar;
            cboTipoPoliza.IsEnabled = generar;
            txtConceptoGeneral.IsEnabled = generar;
            txtConceptoRenglon.IsEnabled = generar;
            chkPolizaDia.IsEnabled = generar;
            chkPolizaEjercicio.IsEnabled = generar;
            chkOpcional.IsEnabled = generar;
            lnkLimpiarDatos.Visibility = generar ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }
        #endregion
    }
}
