/*
 * Code-behind for a popup that creates or edits a TipoCajaChica belonging to one company and
 * branch, driven by the AdministradorPersistencia control ctrlAP. The constructor stores both ids
 * and configures ctrlAP once. On Loaded, the popup subscribes to FormComplete and to selection
 * changes in the company and branch combos. When the form completes, ctrlAP loads the entity for
 * those ids, and a new one (Id 0) gets the combos preset. Choosing a company reloads its branches.
 * Choosing a branch reloads the key combo filtered by both, auto-selecting when only one item
 * comes back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Collections;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupTipoCajaChica : Popup
    {

        private IEnumerable Elementos;
        private int _idEmpresa;
        private int _idSucursal;

        public PopupTipoCajaChica(int idEmpresa, int idsucursal)
        {
            this._idEmpresa = idEmpresa;
            this._idSucursal = idsucursal;
            // InitializeComponent has to run first, because InicializarAP sets properties on
            // controls declared in XAML, such as ctrlAP.
            InitializeComponent();
            InicializarAP();
            this.Loaded += new RoutedEventHandler(PopupResumenConcepto_Loaded);            
        }

        #region Propiedades
        /// <summary>
        /// Field initializers run before the constructor body, so this is already true when the
        /// constructor calls InicializarAP; it then drops to false so the setup runs only once.
        /// </summary>
        private bool _cargar = true;
        #endregion Propiedades

        #region Paginas Accedidas
        /// <summary>
        /// Each read calls ObtenerPadre again; the result is not stored.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }

        #endregion Paginas Accedidas

        /// <summary>
        /// Closes the popup without any save call of its own.
        /// </summary>
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region RequestManager
        private void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            // Focus goes to the key combo from a one-shot 500 ms timer instead of directly inside
            // Loaded.
            Tools.TimerUnaSolaVez(500, (aa, ss) =>
            {
                cboClave.Foco(1);
            });

             cboEmpresas.ElementoSeleccionado +=new EventHandler(cboEmpresas_ElementoSeleccionado);
             cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The filter is a query fragment built by concatenation; for example, company 3 and
            // branch 7 give " entidad.Empresa.Id = 3 and entidad.Sucursal.Id = 7". When exactly
            // one key comes back, it is selected and focus moves to txtNombres; otherwise focus
            // stays on cboClave.
            cboClave.Recargar(" entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, (ssa, asa) =>
            {
                if (((ListaConsultaGenerica)cboClave.ItemsSource).Count == 1)
                {
                    cboClave.SeleccionarPrimerItem();
                    txtNombres.Foco(1);
                    return;
                }
                cboClave.Foco(1);
            });


          
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Clearing cboClave first drops the keys of the previous company before its branches
            // are reloaded.
            cboClave.ItemsSource = null;
          cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}",cboEmpresas.SelectedId),(ss,aa)=>
          {
              // Only a single-branch result is auto-selected, with focus then moving to cboClave;
              // when there are several branches, the user picks one.
              if (((ListaConsultaGenerica)cboSucursales.ItemsSource).Count == 1)
              {
                  cboSucursales.SeleccionarPrimerItem();
                  cboClave.Foco(0);
              }
          });

       
        }
        #endregion RequestManager

        #region AdministradorPersistencia
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The key expression joins its parts with pipes; for example, company 2 and branch 5
            // give "Empresa.Id=2|Sucursal.Id=5|Clave". An Id of 0 marks a new record, so the
            // combos are preset to the constructor's ids. The branch is selected only after the
            // branch list has reloaded for that company.
            ctrlAP.ObtenerEntidad(0, 0, "Empresa.Id=" + this._idEmpresa + "|Sucursal.Id=" + this._idSucursal + "|Clave", busy_tipo_caja_chica, (s, a) =>
            {
                if (((TipoCajaChica)ctrlAP.Entidad).Id == 0)
                {
                    cboEmpresas.SelectedId = _idEmpresa;
                    cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", _idEmpresa), (ss, aa) =>
                    {
                        cboSucursales.SelectedId = _idSucursal;
                    }
                        );
                }
            }, 0);
        }

        private void InicializarAP()
        {
            if (_cargar)
            {
                // These strings name controls of this popup, so renaming one of them in XAML
                // leaves its string here stale.
                ctrlAP.Busy = busy_tipo_caja_chica;
                ctrlAP.TipoEntidad = typeof(TipoCajaChica);
                ctrlAP.TipoEntidadLista = typeof(ListaTipoCajaChica);
                ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
                ctrlAP.ControlFoco = "txtNombres";
                ctrlAP.ControlValidarDuplicado = "txtNombres";
                ctrlAP.ControlClave = "cboClave";
                ctrlAP.PropiedadClave = "Clave";
                ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
                {
                    // The generic search opens with the sending AdministradorPersistencia and a
                    // fixed caption path.
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Caja Chica-Tipo Caja Chica");
                };
                ctrlAP.ResultadoClaveSiguiente += (s, a) =>
                {
                    txtNombres.Focus();
                };
                ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

                _cargar = false;
            }
        }


        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Setting the fetched entity as DataContext refreshes the bound fields. An Id of 0
            // starts the txtNuevo animation to mark a new record, and any other Id stops it.
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

            if (((TipoCajaChica)ctrlAP.Entidad).Id == 0)
            {
                txtNuevo.IniciarAnimacion();
            }
            else
            {
                txtNuevo.FinalizarAnimacion();
            }
        }
        #endregion AdministradorPersistencia
    }
}
