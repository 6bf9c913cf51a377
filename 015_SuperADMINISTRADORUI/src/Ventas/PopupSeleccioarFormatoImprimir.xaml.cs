/*
 * Lets the user pick one print format by name and reports the choice when the popup closes. On
 * Loaded, one combo item is built per string in formatos. Each item has Id 0 and Clave "0", so the
 * name is the only field that tells items apart. Aceptar requires non-empty combo text, marks the
 * close as accepted and closes. Closed then raises CerroVentana with the chosen text as the
 * sender, or null for any other close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Ventas;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupSeleccioarFormatoImprimir : Popup
    {
        private string[] _formatos;
        private int _idEmpresa, _idSucursal, _idTipoComp;
        private string _serie;

        /// <summary>
        /// Tells a close through Aceptar apart from any other close, such as a close button or code
        /// calling Close.
        /// </summary>
        private bool _esAceptar = false;

        /// <summary>
        /// The chosen format arrives as the sender argument, or null when the popup was closed
        /// without accepting.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupSeleccioarFormatoImprimir(int idEmpresa, int idSucursal, int idTipoComp, string serie, string[] formatos)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._idTipoComp = idTipoComp;
            this._formatos = formatos;
            this._serie = serie;

            this.Loaded += new RoutedEventHandler(PopupSeleccioarFormatoImprimir_Loaded);            
        }

        void PopupSeleccioarFormatoImprimir_Loaded(object sender, RoutedEventArgs e)
        {
            // A null formatos leaves the combo empty, so Aceptar can only show the warning.
            if (_formatos != null)
            {
                ListaConsultaGenerica lista = new ListaConsultaGenerica();
                foreach (string s in _formatos)
                {                    
                    lista.Add(new ConsultaGenerica()
                    {
                        Id = 0,
                        Clave = "0",
                        Nombre = s,
                        ClaveNombre = s
                    });
                }

                this.cboFormatos.ItemsSource = lista;
                this.cboFormatos.Foco(1);
            }
            this.Closed += new EventHandler(PopupSeleccioarFormatoImprimir_Closed);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        private void PopupSeleccioarFormatoImprimir_Closed(object sender, EventArgs e)
        {
            if (this._esAceptar)
                this.CerroVentana(this.cboFormatos.Text, new EventArgs());
            else
                this.CerroVentana(null, new EventArgs());
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Empty text shows an alert and keeps the popup open. Focus returns to the combo after
            // the alert.
            if (string.IsNullOrEmpty(this.cboFormatos.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un Formato.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.OkCancel, (object s, EventArgs a) =>
                {
                    cboFormatos.Foco(1);
                });
                return;
            }
            this._esAceptar = true;
            this.Close();
        }
    }
}
