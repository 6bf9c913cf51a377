/*
 * Popup that edits the list of credit invoices attached to a cash-cut record. The constructor
 * keeps a JSON round-trip copy of the given cut, shows its branch, date and bank account, and
 * loads the cut's invoice list into the grid. Totals are recomputed after each row edit or delete.
 * Aceptar copies the rows with a non-empty invoice into the copy and closes; closing raises
 * CerroVentana with the accepted flag and the copy. Printing requires a cut with a non-zero Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.CheckInSoft.Interface;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CorteCajaFacturasCredito : Popup
    {
        #region Campos
        /// <summary>
        /// Independent copy of the cut, made by serializing and deserializing it; this copy, not
        /// the caller's object, is what CerroVentana hands back.
        /// </summary>
        private CorteCajaGeneral _corteOriginal;
        /// <summary>
        /// Set only by Aceptar, so closing any other way reports false.
        /// </summary>
        private bool _esAceptar = false;
        #endregion

        /// <summary>
        /// Raised from Closed with an object array as sender: element 0 is the accepted flag,
        /// element 1 the cut copy.
        /// </summary>
        public event EventHandler CerroVentana;

        public CorteCajaFacturasCredito(CorteCajaGeneral corte)
        {
            InitializeComponent();

            _corteOriginal = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), JsonManager.ConvertObjectToJSON(corte));

            Loaded += new RoutedEventHandler(CorteCajaCheques_Loaded);

            //Propiedades del Grid
            gridDetalle.TipoEntidadCaptura = typeof(CorteCajaFacturasCreditos);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteCajaFacturasCreditos);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            // Deleting a row changes the total too, so it is recomputed as after an edit.
            gridDetalle.DespuesEliminarRegistro += (s, a) => { ColocarTotales(); };

            txtSucursal.Text = corte.Sucursal.Nombre;
            txtFechadia.Text = corte.Fecha.ToString("dd/MM/aaaa");

            // Bank labels are left untouched when the cut has no deposit account.
            if (corte.CuentaDeposito != null)
            {
                txtBanco.Text = corte.CuentaDeposito.NombreBanco;
                txtCuentaBanco.Text = corte.CuentaDeposito.NumeroCuenta;
            }

            // A null invoice list is replaced by an empty one so the grid always has a source.
            if (corte.FacturasCredito == null) gridDetalle.FuenteDatos = new ListaCorteCajaFacturasCreditos();
            else gridDetalle.FuenteDatos = corte.FacturasCredito;
            

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnImprimirCheques.Boton_Click += (s, a) => { ImprimirCorteCajaFacturasCredito(); };

            Closed += new EventHandler(CorteCajaCheques_Closed);
        }


        #region Métodos de Eventos

        void CorteCajaCheques_Loaded(object sender, RoutedEventArgs e)
        {
            // Selects the first row and shows the starting total.
            gridDetalle.SeleccionarRenglon(1);
            ColocarTotales();
          
        }

        void CorteCajaCheques_Closed(object sender, EventArgs e)
        {
            CerroVentana(new object[] { _esAceptar, _corteOriginal }, new EventArgs());
        }


        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            //Guardar cambios en el corte de caja Original
            _corteOriginal.FacturasCredito = new Core.ListaCorteCajaFacturasCreditos();
            // The copy's list is rebuilt from scratch, keeping only rows whose Factura is not "",
            // e.g. three grid rows with one blank invoice give two saved invoices.
            ListaCorteCajaFacturasCreditos lista = gridDetalle.ObtenerListaDatos();
            if ( lista != null)
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    if (lista[i].Factura != "")
                    {
                        _corteOriginal.FacturasCredito.Add(lista[i]);
                    }
                }
                
            }

            // Set before Close so the Closed handler reports true.
            _esAceptar = true;
            Close();
        }

        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            ColocarTotales();
        }
        #endregion

        #region Métodos Utilerías
        private void ColocarTotales()
        {
            // The sum runs 500 ms later on a one-shot timer, e.g. EfectivoCheque values 1234.5 and
            // 100 show "Total Importe: 1,334.50"; a null list leaves the label unchanged.
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                ListaCorteCajaFacturasCreditos lista = gridDetalle.ObtenerListaDatos();
                if (lista != null)
                {
                    lblTotalImporte.Text = "Total Importe: " + lista.Sum(P => P.EfectivoCheque).ToString("#,##0.00");
                    
                }
            });
        }
        #endregion

        #region Métodos Impresión
        private void ImprimirCorteCajaFacturasCredito()
        {
            // An Id of 0 is taken as a cut not yet saved; printing stops with an alert.
            if (_corteOriginal.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe grabar el Corte de Caja.", enumTipoAlerta.Atencion);
                return;
            }
            busy_cheques.IsBusy = true;
            // Only the cut's id is sent; once the server answers, the busy indicator is cleared
            // and the report viewer opens.
            new AjaxRequest
            {
                Uri = "compras/GuardarParametrosCorteCajaFacturasCredito",
                Params = new System.Collections.Generic.Dictionary<string, object>() { { "idCorte", _corteOriginal.Id } },
                AjaxResponse = (s, a) => { busy_cheques.IsBusy = false; Tools.AbrirVisualizadorReporte(); }
            }.Request();

        }
        #endregion


    }

}
