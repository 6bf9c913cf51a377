/*
 * Lets the user build a list of fiscal regime names and returns the result to the caller when the
 * window closes. The constructor only stores the incoming list. The Loaded handler wires the
 * buttons, binds the grid and focuses the text box after a 1500 ms one-shot timer. Adding a name
 * reads the grid's current list, rejects empty or already present names, appends a new
 * RegimenFiscal and rebinds. Accept and Cancel both close through CerrarVentana, which records the
 * choice so the Closed handler knows which list to raise CerroVentana with.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupRegimenFiscal : VelleLio.Silverlight.Controls.Popup
    {
        #region Campos
        /// <summary>
        /// Set by CerrarVentana just before Close. It stays false for any close that does not go
        /// through Accept, so such closes are handled like Cancel.
        /// </summary>
        bool _fueAceptar;
        /// <summary>
        /// List received from the caller. It is replaced with an empty list on load when null, and
        /// by the grid's list on an accepted close.
        /// </summary>
        ListaRegimenFiscal _regimenesOriginales;
        #endregion Campos

        #region Eventos
        /// <summary>
        /// Raised from the Closed handler with the resulting list passed as the sender, not as
        /// event data.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion Eventos

        #region Constructor
        public PopupRegimenFiscal(ListaRegimenFiscal regimenes)
        {
            InitializeComponent();
            _regimenesOriginales = regimenes;
            Loaded += new RoutedEventHandler(PopupRegimenFiscal_Loaded);
        }
        #endregion Constructor

        #region Eventos
        void PopupRegimenFiscal_Loaded(object sender, RoutedEventArgs e)
        {
            #region Eventos
            btnAceptar.Boton_Click += (s, a) =>
            {
                CerrarVentana(true);
            };
            btnCancelar.Boton_Click += (s, a) =>
            {
                CerrarVentana(false);
            };
            btnAgregar.Boton_Click += new EventHandler(btnAgregar_Boton_Click);
            Closed += new EventHandler(PopupRegimenFiscal_Closed);
            #endregion

            #region Configuraciones
            Tools.TimerUnaSolaVez(1500, (s, a) =>
            {
                txtRegimen.Foco();
            });
            if (_regimenesOriginales == null)
                _regimenesOriginales = new ListaRegimenFiscal();
            gridRegimenes.FuenteDatos = _regimenesOriginales;
            #endregion
        }

        void btnAgregar_Boton_Click(object sender, EventArgs e)
        {
            AgregarRegimen(txtRegimen.Text);
        }

        void PopupRegimenFiscal_Closed(object sender, EventArgs e)
        {
            if (_fueAceptar)
            {
                // Only an accepted close reads the edited rows back from the grid; a cancel sends
                // the stored field without re-reading the grid.
                _regimenesOriginales = gridRegimenes.ObtenerListaDatos();
                CerroVentana(_regimenesOriginales, new EventArgs());
            }
            else
            {
                CerroVentana(_regimenesOriginales, new EventArgs());
            }
        }
        #endregion Eventos

        #region Metodos
        private void CerrarVentana(bool esAceptar)
        {
            // Must be assigned before Close, because the Closed handler reads it.
            _fueAceptar = esAceptar;
            Close();
        }

        private void AgregarRegimen(string regimen)
        {
            if (String.IsNullOrEmpty(regimen))
            {
                CajaAlerta.Mostrar("Debe indicar un Régimen"
                                          , enumTipoAlerta.Alerta
                                          , enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtRegimen.Foco(); });
            }
            else
            {
                // The comparison is exact and case-sensitive, so "General" and "general" count as
                // different regimes.
                if (!ExisteRegimen(regimen))
                {
                    ListaRegimenFiscal regimenes = gridRegimenes.ObtenerListaDatos();
                    // The grid can return null when nothing is bound, so a fresh list is started.
                    if (regimenes == null)
                        regimenes = new ListaRegimenFiscal();

                    regimenes.Add(new RegimenFiscal { Nombre = regimen });
                    // Rebinding makes the grid show the new row; the box is then cleared and
                    // refocused for the next entry.
                    gridRegimenes.FuenteDatos = regimenes;
                    txtRegimen.Text = "";
                    txtRegimen.Foco();
                }
                else
                {
                    CajaAlerta.Mostrar("El Régimen a agregar ya existe, verifique"
                                              , enumTipoAlerta.Alerta
                                              , enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtRegimen.Foco(); });
                }
            }
        }

        private Boolean ExisteRegimen(string regimen)
        {
            Boolean existe = false;
            ListaRegimenFiscal regimenes = gridRegimenes.ObtenerListaDatos();
            if (regimenes != null)
            {
                foreach (RegimenFiscal reg in regimenes)
                {
                    if (reg.Nombre.Equals(regimen))
                    {
                        return true;
                    }
                }
            }
            return existe;
        }
        #endregion Metodos
    }
}
