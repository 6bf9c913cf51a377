/*
 * Shows an editable form for a Soriana addenda and hands the result back to the caller through the
 * CerroVentana event. The constructor chooses what to bind: a JSON copy of the passed addenda, or,
 * when none is passed, the last accepted addenda read from isolated storage, or a new empty one.
 * Accept validates the controls, writes the bound object as JSON to that same file, and raises
 * CerroVentana with it. Cancel raises CerroVentana with null.
 */
#region

using System;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

#endregion

namespace SuperADMINISTRADOR.UI.Ventas.Addendas.Soriana
{
    public partial class PopupDatosSoriana : Popup
    {
        public event EventHandler CerroVentana;
        /// <summary>
        /// Isolated storage file that holds the last accepted addenda; the constructor reads it
        /// only when no addenda is passed in.
        /// </summary>
        public const string _archivo = "addendareverse.txt";
        private AddendaSorianaReverse _original;

        public PopupDatosSoriana(AddendaSorianaReverse addenda)
        {
            InitializeComponent();

            // Fills the combo item sources before the form is bound to the addenda.
            CargarCombos();

            _original = addenda;
            if (addenda == null)
            {
                var content = IsolatedStorage.LeerArchivo(_archivo);

                if (string.IsNullOrEmpty(content))
                {
                    addenda = new AddendaSorianaReverse();
                }
                else
                {
                    addenda = (AddendaSorianaReverse) JsonManager.ConvertJsonToObject(typeof (AddendaSorianaReverse), content);
                }
            }
            else
            {
                // Serializing and deserializing gives the form a separate object, so edits made
                // before Cancel do not reach the caller's instance.
                addenda = (AddendaSorianaReverse) JsonManager.ConvertJsonToObject(typeof (AddendaSorianaReverse),
                    JsonManager.ConvertObjectToJSON(addenda));
            }


            // An unset DateTime holds DateTime.MinValue, which formats as 01/01/0001; a date that
            // was never set, whether on a new object or absent from the JSON, becomes today.
            if (addenda.FechaEntrega.ToString("dd/MM/yyyy") == "01/01/0001")
            {
                addenda.FechaEntrega = DateTime.Today;
            }

            if (addenda.FechaRemision.ToString("dd/MM/yyyy") == "01/01/0001")
            {
                addenda.FechaRemision = DateTime.Today;
            }

            LayoutRoot_Fuente.DataContext = addenda;
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            // Selects Id 1, which CargarCombos defines as Peso.
            cboTipoMoneda.SelectedId = 1;
            txtProveedor.Foco(50);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // The null sender is how listeners tell Cancel apart from Accept, which passes the
            // edited addenda.
            CerroVentana(null, new EventArgs());
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // If validation fails, the popup stays open and nothing is saved or raised.
            if (!Tools.ValidarControles(busy))
                return;

            Close();
            var json = JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext);
            // Later openings without an addenda start from this saved copy.
            IsolatedStorage.GrabarArchivo(json, _archivo);
            CerroVentana(LayoutRoot_Fuente.DataContext, new EventArgs());
        }

        private void CargarCombos()
        {
            var listFuentes = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            listFuentes = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            // Package type options: Id 1 is boxes and Id 2 is bags; the combo's selection refers
            // to the Id.
            listFuentes.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica {
                Id = 1,
                Clave = "1 = Cajas",
                Nombre = "1 = Cajas",
                ClaveNombre = "1 = Cajas"
            });
            listFuentes.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 2, Clave = "2 = Bolsas", Nombre = "2 = Bolsas", ClaveNombre = "2 = Bolsas" });

            cboBulto.ItemsSource = listFuentes;

            var listTipoMoneda = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            listTipoMoneda.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 1, Clave = "1 = Peso", Nombre = "1 = Peso", ClaveNombre = "1 = Peso" });
            listTipoMoneda.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 2, Clave = "2 = Dólares", Nombre = "2 = Dólares", ClaveNombre = "2 = Dólares" });
            listTipoMoneda.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 3, Clave = "3 = Euros", Nombre = "3 = Euros", ClaveNombre = "3 = Euros" });

            cboTipoMoneda.ItemsSource = listTipoMoneda;
        }
    }
}
