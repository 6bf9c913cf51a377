/*
 * Shows a popup for entering accounts-receivable bank deposits for one company, branch and cutoff
 * date. Once the form finishes loading, the company and branch are selected and focus moves to the
 * date. Leaving or advancing from the date asks the server for the deposit stored for those
 * values. The deposit that comes back, or a new empty one, becomes the data context, and its
 * detail list feeds the grid. Grid events keep the selected row's bank, account and terminal
 * matched to the combos in columns 0, 1 and 3. Picking a bank reloads the account and terminal
 * lists, and Accept posts the whole deposit as JSON.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Core;
using System.Net;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupCapturaDepositos : Popup
    { 
        /// <summary>
        /// Set by the constructor; selects the company combo and filters the branch reload once the
        /// form completes.
        /// </summary>
        private Int32 _idEmpresa;
        /// <summary>
        /// Used to select the branch and also in the terminal filter, whatever branch the combo
        /// shows later.
        /// </summary>
        private Int32 _idSucursal;
        /// <summary>
        /// Filled when grid editing starts; the catalog's close handler reloads terminals only if
        /// this is no longer null.
        /// </summary>
        private ComboText _cboTerminales;

        /// <summary>
        /// The grid's selected row cast to a detail; a null selection gives null, and every handler
        /// below that writes to it assumes a row is selected.
        /// </summary>
        public DepositoCXCDetalle DepositoActual
        {
            get 
            {
                return (DepositoCXCDetalle)this.gridDetalle.ItemSeleccionado;
            }
        }

        public PopupCapturaDepositos(Int32 idEmpresa, Int32 idSucursal)
        {
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;

            InitializeComponent();

            // Stays busy until the branch reload callback in RequestManager_FormComplete clears
            // it.
            this.busy.IsBusy = true;
            // Defaults to today; ObtenerDepositoCXCPorParametros sends this control's Text, not
            // the DateTime.
            this.txtFechaCorte.Fecha = DateTime.Now;

            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Both losing focus and advancing send a new query, so both can fire for one date
            // entry.
            this.txtFechaCorte.LostFocus += (s, a) =>
            {
                this.ObtenerDepositoCXCPorParametros();
            };

            this.txtFechaCorte.OnControlAdelante += (s, a) =>
            {
                this.ObtenerDepositoCXCPorParametros();
            };

            // Tells the grid which entity and list types to create for new rows.
            this.gridDetalle.TipoEntidadCaptura = typeof(DepositoCXCDetalle);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaDepositoCXCDetalle);
            
            // InicioEdicion captures the terminal combo, ElementoSeleccionadoCombo reloads
            // dependent lists, FinEdicionCelda copies the combo choices into the row.
            this.gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            this.gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            this.gridDetalle.HipervinculoColumnaClic += new EventHandler(gridDetalle_HipervinculoColumnaClic);
            this.gridDetalle.ElementoSeleccionadoCombo += new EventHandler(gridDetalle_ElementoSeleccionadoCombo);

            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            this.btnAceptar.Boton_Click += (s, a) =>
            {
                this.GrabarDepositosCXC();
            };
        }

        /// <summary>
        /// Opens the generic terminal catalog so terminals can be maintained without leaving the
        /// deposit capture.
        /// </summary>
        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico();
            ctrl.Icono = new Image { Source = new BitmapImage(new System.Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", System.UriKind.RelativeOrAbsolute)) };
            ctrl.Titulo = "Terminal Bancaria (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrl.CampoOrdenar = "Clave";
            ctrl.Width = 574;
            ctrl.EtiquetaClave = "Terminal Bancaria";
            ctrl.EtiquetaTotales = "Terminales Bancarias";

            ctrl.TituloReporte = "Terminal Bancaria";

            ctrl.TipoEntidad = typeof(TerminalBancaria);
            ctrl.TipoEntidadLista = typeof(ListaTerminalBancaria);

            // Column order matters: the handlers below read the bank combo at index 1 and the
            // branch combo at index 2.
            ctrl.Columnas = new ListaColumnaGrid
            {
                new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 4, TextoAyuda = @"Indique la clave de la terminal, consecutivo.", TipoDato = enumTipoDato.Entero32BitsPositivo, PropiedadMapeo = "Clave"},
                new ColumnaGrid { Unico = false, Encabezado = "Banco", TipoEditor = enumTipoEditor.ComboAutoBusqueda, Entidad = "Banco", EsObligatorio = true, Longitud = 30, TextoObligatorio = "Debe de indicar el Banco al que pertenece la Terminal Bancaria.", TextoAyuda = @"Nombre del Banco al que pertenece la Terminal.", TipoDato=enumTipoDato.cadena, Width = 80, PropiedadMapeo = "Banco.Id", Render = "Banco.Nombre" },
                new ColumnaGrid { Unico = false, Encabezado = "Sucursal",WidthLista = 200, TipoEditor = enumTipoEditor.ComboAutoBusqueda, Entidad = "Sucursal", EsObligatorio = true, Longitud = 30, TextoObligatorio = "Debe de indicar la Sucursal.", TextoAyuda = @"Nombre de la Sucursal a la que pertenece la Terminal.", TipoDato=enumTipoDato.cadena, Width = 80, PropiedadMapeo = "Sucursal.Id", Render = "Sucursal.Nombre" },
                new ColumnaGrid { Unico = true, Encabezado = "Nombre", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, Longitud = 30, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.cadena, Width = 80, TextoAyuda = @"Nombre de la Terminal, 30 caracteres.", PropiedadMapeo = "Nombre"},
                new ColumnaGrid { Unico = false, Encabezado = "Número", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, Longitud = 30, TextoObligatorio = "Debe de indicar el número de terminal.", TipoDato = enumTipoDato.cadena, Width = 80, PropiedadMapeo = "Numero", TextoAyuda=@"Número de Terminal, 30 caracteres."},
            };

            ctrlCatalogoGenerico cat = ctrl;

            cat.GridCaptura.FinEdicionCelda += (s, a) =>
            {
                // The sender is an object array: element 0 is the edited control and element 1 is
                // a code parsed as an integer.
                int codigo = int.Parse(((object[])s)[1].ToString());
                UIElement control = (UIElement)((object[])s)[0];

                if (codigo == 4)
                {
                    TerminalBancaria item = (TerminalBancaria)cat.GridCaptura.ItemSeleccionado;
                    // With code 4, the bank and branch chosen in the catalog's combos are copied
                    // as new objects into the selected terminal.
                    item.Banco = new SuperADMINISTRADOR.UI.Core.Banco { Id = ((ComboText)cat.GridCaptura.ObtenerControlColumna(1)).SelectedId, Nombre = ((ComboText)cat.GridCaptura.ObtenerControlColumna(1)).SelectedItem.Nombre };

                    TerminalBancaria item1 = (TerminalBancaria)cat.GridCaptura.ItemSeleccionado;
                    item1.Sucursal = new SucursalDTO { Id = ((ComboText)cat.GridCaptura.ObtenerControlColumna(2)).SelectedId, Nombre = ((ComboText)cat.GridCaptura.ObtenerControlColumna(2)).SelectedItem.Nombre };
                }
            };

            // On close, if deposit editing has begun, terminals are reloaded for the bank last
            // picked in the catalog, so new terminals show up in the deposit grid.
            ctrl.Closed += (s, a) =>
            {
                if(this._cboTerminales != null)
                {
                    ComboText cboBanco = (ComboText)cat.GridCaptura.ObtenerControlColumna(1);
                    // An id of 0 or less means no bank was picked, so no reload happens.
                    if(cboBanco.SelectedId > 0)
                    {
                        this.RecargarTerminalesBancarias(cboBanco.SelectedId);
                    }
                }
            };

            ctrl.Show();
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            // Column 3 of the deposit grid holds the terminal combo.
            _cboTerminales = (ComboText)gridDetalle.ObtenerControlColumna(3);
        }

        private void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            ComboText combo = (ComboText)sender;
            // Only the bank combo triggers reloads, because the account and terminal lists are
            // filtered by bank.
            if (combo.NombreEntidad == "Banco")
            {
                this.RecargarCuentasBancarias(combo.SelectedId);
                this.RecargarTerminalesBancarias(combo.SelectedId);                
            }
        }

        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // Same object-array sender as the catalog grid; only code 4 updates the row.
            int codigo = int.Parse(((object[])sender)[1].ToString());

            if (codigo == 4)
            {
                // Each combo maps to a new object or null. Example: bank combo SelectedId 7 gives
                // Banco { Id = 7, Nombre = the selected item's name }; SelectedId 0 gives null.
                // Column 2 is not read here.
                this.DepositoActual.Banco = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId > 0 ? new Banco { Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId, Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedItem.Nombre } : null;
                this.DepositoActual.CuentaBancaria = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId > 0 ? new CuentaBancaria { Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem.Nombre } : null;
                this.DepositoActual.Terminal = ((ComboText)gridDetalle.ObtenerControlColumna(3)).SelectedId > 0 ? new TerminalBancaria { Id = ((ComboText)gridDetalle.ObtenerControlColumna(3)).SelectedId, Nombre = ((ComboText)gridDetalle.ObtenerControlColumna(3)).SelectedItem.Nombre } : null;
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The company must be set before branches are reloaded with the company filter; the
            // callback then ends the busy state, picks the branch and focuses the date.
            this.cboEmpresa.SelectedId = this._idEmpresa;
            this.cboSucursal.Recargar("entidad.Empresa.Id = " + this._idEmpresa, new EventHandler((s, a) =>
            {
                this.busy.IsBusy = false;
                this.cboSucursal.SelectedId = this._idSucursal;
                this.txtFechaCorte.Foco();
            }));
        }

        private void ObtenerDepositoCXCPorParametros()
        {
            // Cleared in the response handler on both the found and not-found paths.
            this.busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerDepositoCXCPorParametros",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", this.cboEmpresa.SelectedId },
                    { "idSucursal", this.cboSucursal.SelectedId },
                    { "fecha", this.txtFechaCorte.Text}
                },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    this.busy.IsBusy = false;
                    // An empty response means no deposit exists for these values, so a new one is
                    // built locally.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        DepositoCXC deposito = (DepositoCXC)JsonManager.ConvertJsonToObject(typeof(DepositoCXC), a.Result);
                        // Binding the header fields and the grid to the same deposit lets
                        // GrabarDepositosCXC later read it back from DataContext.
                        this.LayoutRoot_Fuente.DataContext = deposito;

                        this.gridDetalle.FuenteDatos = deposito.Detalle;
                        this.gridDetalle.Foco();
                    }
                    else
                    {
                        // Convert.ToDateTime throws if the date text cannot be parsed.
                        DepositoCXC item = new DepositoCXC { 
                            Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO { Id = this.cboEmpresa.SelectedId },
                            Sucursal = new SucursalDTO { Id = this.cboSucursal.SelectedId },
                            FechaDeposito = Convert.ToDateTime(this.txtFechaCorte.Text),
                            Detalle = new ListaDepositoCXCDetalle()
                        };
                        this.LayoutRoot_Fuente.DataContext = item;

                        this.gridDetalle.FuenteDatos = item.Detalle;
                        // With an empty list, editing starts at once so the first row can be
                        // typed.
                        this.gridDetalle.IniciarEdicion();
                    }
                })
            }.Request();
        }

        private void GrabarDepositosCXC()
        {
            DepositoCXC item = ((DepositoCXC)this.LayoutRoot_Fuente.DataContext);
            // The grid's current rows replace Detalle, so the JSON carries unsaved edits.
            item.Detalle = this.gridDetalle.ObtenerListaDatos();

            string json = JsonManager.ConvertObjectToJSON(this.LayoutRoot_Fuente.DataContext);

            // An empty grid only shows an alert and sends nothing, although the JSON was already
            // built.
            if (this.gridDetalle.ObtenerTotalRegistros() == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el detalle.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar_Cancelar, new EventHandler((x, y) => { this.gridDetalle.Foco(); }));
                return;
            }

            // The popup closes when the save response arrives, whatever the response contains.
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/GrabarDepositosCXC",
                Params = new Dictionary<string, object>(){{ "strJson", json }},
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    this.busy.IsBusy = false;
                    this.Close();
                })
            }.Request();
        }

        /// <summary>
        /// Reloads the account combo in column 1 for the bank, then reselects the row's existing
        /// account if it has one; ids of 0 or less are ignored.
        /// </summary>
        private void RecargarCuentasBancarias(int idBanco)
        {
            if (idBanco > 0)
            {
                ComboText cboCuentasBancarias = (ComboText)gridDetalle.ObtenerControlColumna(1);
                cboCuentasBancarias.Recargar("entidad.Banco.Id=" + idBanco, new EventHandler((s, a) =>
                {
                    if (DepositoActual.CuentaBancaria != null)
                    {
                        cboCuentasBancarias.SelectedId = DepositoActual.CuentaBancaria.Id;
                    }
                }));
            }
        }

        private void RecargarTerminalesBancarias(int idBanco)
        {
            if (idBanco > 0)
            {
                ComboText cboTerminales = (ComboText)gridDetalle.ObtenerControlColumna(3);
                // Filters by bank and by the constructor's branch. Example: idBanco 3 and
                // _idSucursal 5 give "entidad.Banco.Id=3 and entidad.Sucursal.Id = 5".
                cboTerminales.Recargar(string.Format("entidad.Banco.Id={0} and entidad.Sucursal.Id = {1}", idBanco, this._idSucursal), new EventHandler((s, a) =>
                {
                    // After the reload, the row's terminal is reselected so an existing choice is
                    // not lost.
                    if(DepositoActual.Terminal != null)
                    {
                        cboTerminales.SelectedId = DepositoActual.Terminal.Id;
                    }
                }));
            }            
        }
    }
}
