/*
 * A popup that edits an addenda object: its date fields and two warehouse choices. The constructor
 * fills both warehouse combos from one fixed in-memory list, sets unset dates to today, preselects
 * the combos by key and binds the object to LayoutRoot_Fuente. Accept validates the controls,
 * copies both combo texts into the object and raises CerroVentana with that object as sender.
 * Cancel raises CerroVentana with a null sender. Both buttons then close the popup. CargarCombos
 * must run before the preselection, because SelectByProperty can only match items already in
 * ItemsSource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas.Addendas
{
    public partial class ctrlAddendaWellario : VelleLio.Silverlight.Controls.Popup
    {
        #region Variables, Eventos y constructor
        /// <summary>
        /// Subscribers tell the outcome by the sender: the edited addenda on accept, null on
        /// cancel. EventArgs carries nothing.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// A null argument is replaced with a fresh addenda, so the form always has an object to
        /// bind and to return on accept.
        /// </summary>
        public ctrlAddendaWellario(SuperADMINISTRADOR.UI.Core.AddendaWellario addenda)
        {
            InitializeComponent();
            // Runs first so the combos have items before the preselection below.
            CargarCombos();
            if (addenda == null)
            {
                addenda = new SuperADMINISTRADOR.UI.Core.AddendaWellario();
            }

            DateTime fechaDefecto = addenda.FechaEntrega;
            // An unset DateTime is DateTime.MinValue, which formats as "01/01/0001". For example,
            // an addenda with no FechaEntrega opens showing today's date instead of year 1.
            if (fechaDefecto.ToString("dd/MM/yyyy") == "01/01/0001") { addenda.FechaEntrega = DateTime.Today; }

            if (addenda.FechaPedido.ToString("dd/MM/yyyy") == "01/01/0001") { addenda.FechaPedido = DateTime.Today; }

            // Matches on the Clave property. A stored value of "30006" selects the entry whose
            // Clave is "30006". An empty value leaves the combo unselected.
            if (!string.IsNullOrEmpty(addenda.BodegaDestino)){cboBodegaDestino.SelectByProperty("Clave", addenda.BodegaDestino, true);}

            if (!string.IsNullOrEmpty(addenda.BodegaReceptora)) {cboBodegaReceptora.SelectByProperty("Clave", addenda.BodegaReceptora, true);}

            // Bound after the dates are normalised, so the bound controls show the adjusted
            // values.
            LayoutRoot_Fuente.DataContext = addenda;

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            txtNoProveedor.Foco(50);
        }

        /// <summary>
        /// If validation fails nothing happens and the popup stays open. The warehouse fields are
        /// written only on a successful accept.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Validation covers the controls under LayoutRoot_Fuente, which is the same panel that
            // holds the bound addenda.
            if (VelleLio.Silverlight.Base.Tools.ValidarControles(LayoutRoot_Fuente))
            {
                ((SuperADMINISTRADOR.UI.Core.AddendaWellario)LayoutRoot_Fuente.DataContext).BodegaDestino = cboBodegaDestino.Text;
                ((SuperADMINISTRADOR.UI.Core.AddendaWellario)LayoutRoot_Fuente.DataContext).BodegaReceptora = cboBodegaReceptora.Text;
                // The addenda goes out as the sender so the caller can read BodegaDestino and
                // BodegaReceptora as they were just set from the combo texts.
                CerroVentana((SuperADMINISTRADOR.UI.Core.AddendaWellario)LayoutRoot_Fuente.DataContext, new EventArgs());
                this.Close();
            }
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // The null sender is the only cancel signal. The dates normalised in the constructor
            // were already written to the object passed in.
            CerroVentana(null, new EventArgs());
            this.Close();
        }

        /// <summary>
        /// Builds the fixed warehouse catalogue shared by both combos. Every entry has a distinct
        /// Clave, so a match by Clave in the constructor selects a single entry. Nombre and
        /// ClaveNombre hold the same text in each entry.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica ListaConsultaGenericaLocal = new ListaConsultaGenerica();
            ListaConsultaGenericaLocal = new ListaConsultaGenerica();
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "30001",
                Nombre = "30001= CULIACAN",
                ClaveNombre = "30001= CULIACAN",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "30002",
                Nombre = "30002= LEON",
                ClaveNombre = "30002= LEON",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 3,
                Clave = "30003",
                Nombre = "30003= HERMOSILLO",
                ClaveNombre = "30003= HERMOSILLO",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 4,
                Clave = "30004",
                Nombre = "30004= LAGUNA",
                ClaveNombre = "30004= LAGUNA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 6,
                Clave = "30006",
                Nombre = "30006= MONTERREY",
                ClaveNombre = "30006= MONTERREY",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 7,
                Clave = "30007",
                Nombre = "30007= GUADALAJARA",
                ClaveNombre = "30007= GUADALAJARA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 8,
                Clave = "30008",
                Nombre = "30008= AZCAPOTZALCO",
                ClaveNombre = "30008= AZCAPOTZALCO",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 9,
                Clave = "30009",
                Nombre = "30009= PUEBLA",
                ClaveNombre = "30009= PUEBLA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 10,
                Clave = "30010",
                Nombre = "30010= VILLA HERMOSA",
                ClaveNombre = "30010= VILLA HERMOSA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 11,
                Clave = "30011",
                Nombre = "30011= IZTAPALAPA",
                ClaveNombre = "30011= IZTAPALAPA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 12,
                Clave = "30012",
                Nombre = "30012= IMP_MXL2",
                ClaveNombre = "30012= IMP_MXL2",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 13,
                Clave = "30013",
                Nombre = "30013= MEXICALI",
                ClaveNombre = "30013= MEXICALI",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 14,
                Clave = "30014",
                Nombre = "30014= IZCALLI",
                ClaveNombre = "30014= IZCALLI",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 15,
                Clave = "30015",
                Nombre = "30015= IXTAPALUCA",
                ClaveNombre = "30015= IXTAPALUCA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 16,
                Clave = "30016",
                Nombre = "30016 = TECAMAC",
                ClaveNombre = "30016 = TECAMAC",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 17,
                Clave = "30017",
                Nombre = "30017= MERIDA",
                ClaveNombre = "30017= MERIDA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 18,
                Clave = "30018",
                Nombre = "30018= LOS MOCHIS",
                ClaveNombre = "30018= LOS MOCHIS",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 18,
                Clave = "30019",
                Nombre = "30019 = VERACRUZ",
                ClaveNombre = "30019 = VERACRUZ",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 18,
                Clave = "30020",
                Nombre = "30020 = GUADALAJARA II",
                ClaveNombre = "30020 = GUADALAJARA II",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 18,
                Clave = "30021",
                Nombre = "30021 = IXTAPALUCA IMP",
                ClaveNombre = "30021 = IXTAPALUCA IMP",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 18,
                Clave = "30022",
                Nombre = "30022 = TOLUCA",
                ClaveNombre = "30022 = TOLUCA",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 18,
                Clave = "30030",
                Nombre = "30030 = TECAMAC II",
                ClaveNombre = "30030 = TECAMAC II",
            });
            ListaConsultaGenericaLocal.Add(new ConsultaGenerica()
            {
                Id = 18,
                Clave = "30031",
                Nombre = "30031 = PUEBLA II",
                ClaveNombre = "30031 = PUEBLA II",
            });
            
            // Both combos receive the same list instance, so any change to this list would show in
            // both.
            cboBodegaDestino.ItemsSource = ListaConsultaGenericaLocal;
            cboBodegaReceptora.ItemsSource = ListaConsultaGenericaLocal;
        }
        #endregion
    }
}
