/*
 * Lets the user assign a branch to each MercanciaRepartidaSucursales row in an editable grid and
 * hands the result back through CerroVentana. The branch combo in column 0 is filled with the
 * company's branches the first time editing starts. Each finished cell copies the combo's chosen
 * item into the row's Sucursal. Aceptar returns only the rows that have a branch, while Cancelar
 * returns null as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class PopupSucursalesDestino : VelleLio.Silverlight.Controls.Popup
    {

        public event EventHandler CerroVentana;

        /// <summary>
        /// Company whose branches the combo filter selects; set once in the constructor.
        /// </summary>
        int _idEmpresa;
        public PopupSucursalesDestino(int idEmpresa, ListaMercanciaRepartidaSucursales sucs)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            // A null list is replaced by an empty one, so the grid always has a source to add rows
            // to.
            if (sucs == null) { sucs = new ListaMercanciaRepartidaSucursales(); }
            gridDetalle.TipoEntidadCaptura = typeof(MercanciaRepartidaSucursales);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaMercanciaRepartidaSucursales);
            gridDetalle.FuenteDatos = sucs;
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
                       
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The popup closes before the rows are read; the grid's data is still read afterwards.
            Close();
            ListaMercanciaRepartidaSucursales lst = new ListaMercanciaRepartidaSucursales();
            // Rows left without a branch are dropped, so three rows with two branches chosen give
            // a two-item list.
            foreach (MercanciaRepartidaSucursales item in (ListaMercanciaRepartidaSucursales)gridDetalle.ObtenerListaDatos())
            {
                if (item.Sucursal != null)
                {
                    lst.Add(item);
                }
            }
            // The result list travels as the event sender, not in the EventArgs, so listeners must
            // cast sender.
            CerroVentana(lst, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // A null sender marks a cancel, unlike accepting with no branches, which sends an
            // empty list.
            CerroVentana(null, new EventArgs());
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // Clave arrives as text and goes through int.Parse, so a non-numeric key throws
            // FormatException here.
            ConsultaGenerica seleccion = (ConsultaGenerica)((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedItem;
            ((MercanciaRepartidaSucursales)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO() { Id = seleccion.Id, Clave = int.Parse(seleccion.Clave), Nombre = seleccion.Nombre };
            
        }

        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ComboText cbo = (ComboText)gridDetalle.ObtenerControlColumna(0);

            // The id is captured before Recargar so the callback can reselect it once the items
            // are loaded.
            int id = cbo.SelectedId;

            // Only an empty combo triggers a load; later edits reuse the items already there.
            if (cbo.NumeroRegistros == 0)
            {
                // The filter limits the combo to branches of _idEmpresa, and the earlier id is
                // restored only when it was positive.
                cbo.Recargar("entidad.Empresa.Id = " + _idEmpresa, (s, a) => {
                    if (id > 0)
                    {
                        cbo.SelectedId = id;
                    }
                }, null, "0");
            }
        }
    }
}
