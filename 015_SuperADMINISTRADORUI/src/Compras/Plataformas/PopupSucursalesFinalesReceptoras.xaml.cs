/*
 * Shows a popup grid for editing a list of final destination branches, starting from the given
 * list or an empty one. When a row is edited, the column-0 combo loads its branches for the
 * company only if it is still empty. When a cell edit ends, the chosen combo item is copied into
 * the row's Sucursal. Accept closes the popup and raises CerroVentana with the rows that have a
 * Sucursal as the sender; Cancel raises it with a null sender.
 */
using System;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class PopupSucursalesFinalesReceptoras : Popup
    {
        public event EventHandler CerroVentana;

        private int _idEmpresa;

        public PopupSucursalesFinalesReceptoras(int idEmpresa, ListaSucursalFinalDestino sucs)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;

            // A null list becomes an empty one so the grid always has a data source to add rows
            // to.
            if (sucs == null)
            {
                sucs = new ListaSucursalFinalDestino();
            }

            gridDetalle.TipoEntidadCaptura = typeof(SucursalFinalDestino);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaSucursalFinalDestino);
            gridDetalle.FuenteDatos = sucs;

            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);

            //Eventos de botones
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }
        /// <summary>
        /// Rows whose Sucursal was never set are dropped. The filtered list travels as the event
        /// sender, not in the EventArgs.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            ListaSucursalFinalDestino item = new ListaSucursalFinalDestino();
            ListaSucursalFinalDestino seleccionadas = gridDetalle.ObtenerListaDatos();
            foreach (var vw in seleccionadas)
            {
                if (vw.Sucursal != null)
                {
                    item.Add(vw);
                }
            }
            CerroVentana(item, new EventArgs());
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // A null sender is how subscribers tell a cancel apart from an accept with no rows.
            CerroVentana(null, new EventArgs());
        }

        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // Column 0 holds the branch combo. Clave must be numeric text, or Int32.Parse throws.
            ComboText cbo = (ComboText)gridDetalle.ObtenerControlColumna(0);
            var obj = (ConsultaGenerica)cbo.SelectedItem;
            ((SucursalFinalDestino)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO
            {
                Id = obj.Id,
                Clave = Int32.Parse(obj.Clave),
                Nombre = obj.Nombre
            };
        }

        /// <summary>
        /// The current SelectedId is captured before the reload and restored in its callback, and
        /// only when it is positive. An already filled combo is not reloaded.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ComboText cbo = (ComboText)gridDetalle.ObtenerControlColumna(0);
            int IdSeleccionado = cbo.SelectedId;
            if (cbo.NumeroRegistros == 0)
                cbo.Recargar("entidad.Empresa.Id = " + _idEmpresa, new EventHandler((s, a) =>
                {
                    if (IdSeleccionado > 0)
                        cbo.SelectedId = IdSeleccionado;
                }));
        }
    }
}
