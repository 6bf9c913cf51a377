/*
 * A popup for editing the company and branch locations of one article in a grid, which hands the
 * edited list back through the CerroVentana event. The constructor keeps only entries that have
 * both a company and a branch, and the list is bound to the grid once the popup loads. When a cell
 * edit finishes, a company choice in column 0 reloads the branch combo in column 1 for that
 * company, and a branch choice in column 1 is written to the selected row. Both buttons close the
 * popup and raise the event with a two-element object array as sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupLocalizaciones : Popup
    {
        private long _idArticulo;
        /// <summary>
        /// Backing delegate for CerroVentana, raised directly by the button handlers.
        /// </summary>
        private event EventHandler _cerroVentana;
        public event EventHandler CerroVentana
        {
            add { _cerroVentana += value; }
            remove { _cerroVentana -= value; }
        }

        ListaLocalizacionArticulo _lista;

        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }


        public PopupLocalizaciones(long idArticulo,ListaLocalizacionArticulo lista)
        {
            this.InitializeComponent();
            _idArticulo = idArticulo;
            _lista = lista;
            // Runs before the null check, so a null argument leaves _lista null here and the next
            // line gives the grid an empty list instead.
            ProcesarLista();
            if(_lista == null){
                _lista = new ListaLocalizacionArticulo();
            }

            this.Loaded += new RoutedEventHandler(PopupLocalizaciones_Loaded);
            gridDetalle.TipoEntidadCaptura = typeof(LocalizacionArticulo);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaLocalizacionArticulo);

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
        }

        /// <summary>
        /// Rebuilds _lista with only the entries whose Empresa and Sucursal are both set; for
        /// example, three entries where one lacks Sucursal become two. A null _lista is left as it
        /// is.
        /// </summary>
        public void ProcesarLista(){

            ListaLocalizacionArticulo nuevaLista = new ListaLocalizacionArticulo();

            if(_lista != null){
                foreach(LocalizacionArticulo locArt in _lista){
                    if (!(locArt.Empresa == null) && !(locArt.Sucursal == null))
                    {
                        nuevaLista.Add(locArt);
                    }
                }

                _lista = nuevaLista;
            }
        }

     void btnCancelar_Boton_Click(object sender,EventArgs e){
            this.Close();
            // Sender index 0 tells listeners whether to apply the result (false here) and index 1
            // carries the data (null here); a handler must be subscribed, because the delegate is
            // invoked without a null check.
            _cerroVentana(new object[2] { false, null }, new EventArgs());
     }

        void btnProceder_Boton_Click(object sender,EventArgs e){
            this.Close();
            // Index 1 holds the grid's current rows, including any edited or added locations.
            _cerroVentana(new object[2] { true as object, gridDetalle.ObtenerListaDatos() }, new EventArgs());
        }

        void PopupLocalizaciones_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding and the edit hook wait for Loaded rather than running in the constructor.
            gridDetalle.FuenteDatos = _lista;
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid passes an object array as sender: index 0 is the editing control and index
            // 1 is the column index, compared as text; column 0 is the company.
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement control = (UIElement)((object[])sender)[0];

                if (control.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cboEmpresa = (ComboText)control;
                    // Items whose runtime type is plain System.Object are skipped; Clave is read
                    // by property name and must parse as an int.
                    if(cboEmpresa.SelectedItem != null && cboEmpresa.SelectedItem.GetType().ToString() != "System.Object"){
                        ((LocalizacionArticulo)gridDetalle.ItemSeleccionado).Empresa = new EmpresaDTO()
                        {
                            Id = cboEmpresa.SelectedId,
                            Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cboEmpresa.SelectedItem,false).ToString()),
                            Nombre = Tools.ObtenerValorPropiedad("Nombre", cboEmpresa.SelectedItem,false).ToString()
                        };
                        var cboSucursal = (ComboText)gridDetalle.ObtenerControlColumna(1);
                        // The row's previous branch id, or 0 when it has none, so it can be
                        // reselected after the reload.
                        int idAnterior = 0;
                        if (((LocalizacionArticulo)gridDetalle.ItemSeleccionado).Sucursal != null)
                        {
                            idAnterior = ((LocalizacionArticulo)gridDetalle.ItemSeleccionado).Sucursal.Id;
                        }
                        cboSucursal.IsEnabled = false;
                        // For company id 7 the filter is "entidad.Empresa.Id = 7"; the combo stays
                        // disabled until the callback re-enables it, restores idAnterior and moves
                        // focus back to it.
                        cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (object s, EventArgs a) =>
                        {
                            cboSucursal.IsEnabled = true;
                            cboSucursal.SelectedId = idAnterior;
                            cboSucursal.Foco(50);
                        }, null, "0");
                    }
                }
            }

            // Column 1 is the branch, and it only stores the selection, with no reload.
            if (((object[])sender)[1].ToString() == "1")
            {
                UIElement control = (UIElement)((object[])sender)[0];

                if(control.GetType().Equals(typeof(ComboText))){
                     ComboText cboSucursal = (ComboText)control;
                    if(cboSucursal.SelectedItem != null && cboSucursal.SelectedItem.GetType().ToString() != "System.Object"){
                        ((LocalizacionArticulo)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO() {
                            Id = cboSucursal.SelectedId,
                            Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cboSucursal.SelectedItem, false).ToString()),
                            Nombre = Tools.ObtenerValorPropiedad("Nombre", cboSucursal.SelectedItem, false).ToString()
                        };
                    }
                }
            }
        }
    }
}
