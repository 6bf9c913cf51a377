/*
 * Shows and prints the inflation adjustment for a month. The month's INPC values and factor come
 * from ServiciosCapturaPoliza, the user can edit the two index values, and the factor is
 * recomputed on the page. The values are then sent for printing together with a chosen
 * averages-parameter record. Startup waits for the base page's request manager to raise
 * FormComplete: the last typed date and company are restored, the key list is reloaded for that
 * company, and only then is the adjustment fetched. Callbacks chain these asynchronous steps so
 * each one sees what the step before it loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using AjusteInflacionarioUI = SuperADMINISTRADOR.UI.Core.AjusteInflacionario;

namespace SuperADMINISTRADOR.UI.Contabilidad {
    public partial class AjusteInflacionario : PaginaBase {

        /// <summary>
        /// Guards the Loaded handler so its event subscriptions are added once, even if the page is
        /// loaded again.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// The company whose keys are listed. It starts as the connection's company and is replaced
        /// by RecargarPorEmpresa or by the last typed company.
        /// </summary>
        int _idEmpresa;
        Home.Principal _principal;
        public AjusteInflacionario(Home.Principal principal) {
            InitializeComponent();
            _principal = principal;
            _loaded = false;
            _idEmpresa = _principal.DatosConexion.idEmpresa;
            this.Loaded += new RoutedEventHandler(AjusteInflacionario_Loaded);
            txtFecha.Fecha = DateTime.Now;

            // Changing the date fetches that month's values again, which overwrites any edited
            // index values, and then focuses the first month field.
            txtFecha.FechaSeleccionada += (s, a) => {
                ObtenerAjuste((ss, aa) => {
                    txtMes1.Foco(100);
                });
            };
            // Picking a company reloads the key list for it before focus moves to the key field.
            cboEmpresa.ElementoSeleccionado += (s, a) => {
                RecargarPorEmpresa(cboEmpresa.SelectedId, (ss, aa) => {
                    cboClave.Foco(100);
                });
            };
            // Moving forward past the second month field prints at once.
            txtMes2.OnControlAdelante += (s, a) => {
                MetodoImprimir();
            };
            // Leaving either index field recomputes the factor from the current text.
            txtMes1.LostFocus += (s, a) => {
                Calcular();
            };
            txtMes2.LostFocus += (s, a) => {
                Calcular();
            };
            cboClave.Hipervinculo_onClick += (s, a) => {
                PromediosIntereses parametros = new PromediosIntereses(_principal);
                parametros.Show();
            };
        }



        void AjusteInflacionario_Loaded(object sender, RoutedEventArgs e) {
            if (!_loaded) {
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.EsCatalogo = false;
                // Printing is wired to both the base page's print event and the button bar, and
                // the bar shows only the print button.
                PaginaBase.btnImprimir_onClick += (s, a) => {
                    MetodoImprimir();
                };
                BarraBotones.Visibility = System.Windows.Visibility.Visible;
                BarraBotones.OcultarTodosLosBotones();
                BarraBotones.MostrarBoton(enumTipoBoton.Imprimir, true);
                BarraBotones.btnImprimir_onClick += (s, a) => {
                    MetodoImprimir();
                };
                _loaded = true;
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e) {
            // The company in the last typed record is a key number, not an Id, so it is matched
            // against ClaveNumero. For example, Empresa "12" selects the item whose ClaveNumero is
            // 12 and uses that item's Id. An empty, non-numeric or unmatched value keeps the
            // connection's company.
            rptContabilidadUltimaFechaUI ultimaFechaUi = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            if (!string.IsNullOrEmpty(ultimaFechaUi.Empresa)) {
                int clave = 0;
                if (int.TryParse(ultimaFechaUi.Empresa, out clave)) {
                    foreach (ConsultaGenerica item in cboEmpresa.ListaItems) {
                        if (item.ClaveNumero == clave) _idEmpresa = item.Id;
                    }
                }
            }
            txtFecha.Fecha = ultimaFechaUi.FechaInicio;
            cboEmpresa.SelectedId = _idEmpresa;
            // The key list is reloaded before the adjustment is fetched, so the check below sees
            // the new list. With exactly one key, that key is selected and focus goes to the date;
            // otherwise the user must choose a key.
            RecargarPorEmpresa(_idEmpresa, (ss, aa) => {
                ObtenerAjuste((sss, aaa) => {
                    if (cboClave.ListaItems.Count == 1) {
                        foreach (ConsultaGenerica item in cboClave.ListaItems) {
                            cboClave.SelectedId = item.Id;
                            break;
                        }
                        txtFecha.Focus();
                    } else {
                        cboClave.Foco(100);
                    }
                });
            });
        }

        /// <summary>
        /// Obtiene o establece el principal
        /// </summary>
        public Home.Principal Principal {
            get { return _principal; }
            set { _principal = value; }
        }
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        public BarraBotones BarraBotones { get { return PaginaBase.ObtenerBarraBotones(); } set { } }

        private void RecargarPorEmpresa(int empresaId, EventHandler callback = null) {
            _idEmpresa = empresaId;
            // Filters the keys by company id. The callback runs only after the reload finishes,
            // and callers rely on this before they read cboClave.
            cboClave.Recargar("entidad.Empresa.Id = " + empresaId, (s, a) => {
                if (callback != null) {
                    callback.Invoke(null, new EventArgs());
                }
            }, null, "0");
        }

        private void ObtenerAjuste(EventHandler callback = null) {
            // Expects a date to be set. The server's values are shown with four decimals and
            // replace whatever the user typed.
            DateTime fecha = txtFecha.Fecha.Value;
            ServiciosCapturaPoliza.ObtenerAjusteInflacionario(fecha.Year, txtFecha.Fecha.Value.Month, (sss, aaa) => {
                AjusteInflacionarioUI datos = (AjusteInflacionarioUI)sss;
                txtMes1.Text = datos.INPC.ToString("0.0000");
                txtMes2.Text = datos.INPCAnterior.ToString("0.0000");
                txtFactorAjuste.Text = datos.Factor.ToString("0.0000");
                if (callback != null) {
                    callback.Invoke(null, new EventArgs());
                }
            });
        }

        private void MetodoImprimir() {
            // Printing needs a selected averages-parameter record. With none, the user is alerted
            // and sent back to the key field.
            if (cboClave.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe Indicar un archivo de parametros de promedios", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => {
                    cboClave.Foco(100);
                });
                return;
            }
            // Values are read from the text fields, so user edits and the factor computed on the
            // page are what gets printed.
            AjusteInflacionarioUI datos = new AjusteInflacionarioUI() {
                Anio = txtFecha.Fecha.Value.Year,
                Mes = txtFecha.Fecha.Value.Month,
                INPC = Convert.ToDecimal(txtMes1.Text),
                INPCAnterior = Convert.ToDecimal(txtMes2.Text),
                Factor = Convert.ToDecimal(txtFactorAjuste.Text),
                PromedioId = cboClave.SelectedId
            };
            ServiciosCapturaPoliza.ImprimirAjusteInflacionario(datos, (s, a) => {
            });
        }

        /// <summary>
        /// Computes factor = INPC / previous INPC - 1; for example, 105 / 100 - 1 = 0.05. Text that
        /// does not parse counts as 1. Any exception, such as a previous index of zero, sets the
        /// factor to 1.
        /// </summary>
        private void Calcular() {
            decimal mes1 = 0; decimal mes2 = 0; decimal factorAjuste = 0;
            try {
                if (!Decimal.TryParse(txtMes1.Text, out mes1)) mes1 = 1;
                if (!Decimal.TryParse(txtMes2.Text, out mes2)) mes2 = 1;
                factorAjuste = (mes1 / mes2) - 1;
                // Truncates to four decimals, without rounding, by cutting the text after the
                // point. For example, 101.2345 / 100 - 1 = 0.012345 becomes 0.0123. Values with
                // four or fewer decimals are left as they are.
                if (factorAjuste.ToString().Split('.').Length > 1 && factorAjuste.ToString().Split('.')[1].Length > 4) {
                    string sIntegers = factorAjuste.ToString().Split('.')[0];
                    factorAjuste = Convert.ToDecimal(sIntegers + "." + factorAjuste.ToString().Split('.')[1].Substring(0, 4));
                }
            } catch {
                factorAjuste = 1;
            }
            txtFactorAjuste.Text = factorAjuste.ToString();
        }
    }
}
