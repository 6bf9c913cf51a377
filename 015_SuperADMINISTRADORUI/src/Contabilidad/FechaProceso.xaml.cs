/*
 * Lets the user set the accounting processing month, the working day and the company, and stores
 * them through ServiciosCapturaPoliza. On load it subscribes to the enclosing page's FormComplete
 * event. When that event fires, it fills the controls from the last stored record. Saving reads
 * the stored record again, overwrites it from the controls with the month widened to its first and
 * last day, stores it and closes the screen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class FechaProceso : VelleLio.Silverlight.Controls.PaginaBase
    {
        private bool _loaded;
        private SuperADMINISTRADOR.UI.Home.Principal _principal;

        public FechaProceso(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(FechaProceso_Loaded);

            _loaded = false;
            _principal = principal;
            btnGuardarFecha.Boton_Click += new EventHandler(btnGuardarFecha_Boton_Click);
        }

        void FechaProceso_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Controls are filled only after the enclosing page reports its form complete,
                // since the company combo's items are searched below.
                this.PaginaBase.RequestManager.FormComplete += (s, a) =>
                {
                    // The connection's company is the default; it is replaced below only if the
                    // stored company parses as an integer matching an item's ClaveNumero.
                    cboEmpresas.SelectedId = _principal.DatosConexion.idEmpresa;
                    SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI rptPolizasUI = SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
                    txtFechaProceso.Fecha = rptPolizasUI.FechaInicio;
                    txtFechaDia.Fecha = rptPolizasUI.FechaDia;
                    int claveEmpresa = 0;
                    // The stored Empresa is text. For example, "12" selects, by its Id, the item
                    // whose ClaveNumero is 12, while non-numeric text or a key with no match keeps
                    // the default.
                    if (int.TryParse(rptPolizasUI.Empresa, out claveEmpresa))
                    {
                        VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica listaTemp = cboEmpresas.ListaItems;
                        foreach (VelleLio.Silverlight.Controls.Core.ConsultaGenerica cg in listaTemp)
                        {
                            if (cg.ClaveNumero == claveEmpresa)
                            {
                                cboEmpresas.SelectedId = cg.Id;
                                break;
                            }
                        }
                    }
                    chkTrabajarSoloEstePeriodo.IsChecked = rptPolizasUI.TrabajarSoloEstePeriodo;
                };
            }
        }

        void btnGuardarFecha_Boton_Click(object sender, EventArgs e)
        {
            // The stored record is read first so that any fields not set here keep their stored
            // values.
            SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI rptPolizasUI = SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            rptPolizasUI.Empresa = cboEmpresas.Text;
            // The date must hold a value, because Value on an empty nullable throws. Day 17 of a
            // leap-year February gives FechaInicio on day 1 and FechaFin on day 29, from
            // DateTime.DaysInMonth.
            rptPolizasUI.FechaInicio = new DateTime(txtFechaProceso.Fecha.Value.Year, txtFechaProceso.Fecha.Value.Month, 1);
            rptPolizasUI.FechaFin = new DateTime(txtFechaProceso.Fecha.Value.Year, txtFechaProceso.Fecha.Value.Month, DateTime.DaysInMonth(txtFechaProceso.Fecha.Value.Year, txtFechaProceso.Fecha.Value.Month));
            rptPolizasUI.TrabajarSoloEstePeriodo = chkTrabajarSoloEstePeriodo.IsChecked;
            // The working day is stored as picked and is not clamped to the month above.
            rptPolizasUI.FechaDia = txtFechaDia.Fecha;
            SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(rptPolizasUI);
            _principal.CerrarPantalla("Fecha Proceso Contabilidad");

        }

        /// <summary>
        /// The enclosing PaginaBase, looked up on every access through
        /// AdministradorPersistencia.ObtenerPadre and not cached; the load handler uses its
        /// RequestManager.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }
    }
}
