/*
 * Shows the rows the server returns for the company, branch and supplier ids given to the
 * constructor, lets the user tick some of them, and hands the ticked rows back to the opener. The
 * constructor stores the ids and wires the buttons and grid. Loaded subscribes to Closed and
 * starts the request. Each tick recomputes the selected total. Either button sets a flag and
 * closes, and the Closed handler raises CerroPopup, passing a JSON string or an empty string as
 * the sender.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using Lite.Library;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;



namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupAnticiposProveedores : Popup
    {
        public event EventHandler CerroPopup;
        int idprov = 0;
        ListaProgramacionChequeDetalle AnticiposSel = new ListaProgramacionChequeDetalle();
        int _idEmp = 0; int _idSuc = 0;
        public PopupAnticiposProveedores(int idEmp, int idSuc, int idProveedor)
        {
            
            InitializeComponent();
            idprov = idProveedor;
            _idEmp = idEmp;
            _idSuc = idSuc;  
            this.Loaded += new RoutedEventHandler(PopupResumenCuenta_Loaded);
            this.btnProcederAnt.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.gridResumenAnticipos.CeldaCheckClic += new EventHandler(gridResumenAnticipos_CeldaCheckClic);
            this.gridResumenAnticipos.DespuesDeOrdenar += new EventHandler(gridResumenAnticipos_DespuesDeOrdenar);
        }

        void gridResumenAnticipos_DespuesDeOrdenar(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Read by the Closed handler, so both buttons set it before calling Close().
        /// </summary>
        bool SelAceptar = false;
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            SelAceptar = false;
            Close();
        }
        void gridResumenAnticipos_CeldaCheckClic(object sender, EventArgs e)
        {
            ObtenerTotales();
        }
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            SelAceptar = true;
            Close();
        }
        
        void PopupResumenCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            this.Closed += new EventHandler(PopupAnticiposProveedores_Closed);

            ObtenerAnticiposConSaldo();
            
        }
        void ObtenerAnticiposConSaldo()
        {
            AjaxRequest consultar = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerAnticiposConSaldo",
                Params = new Dictionary<string, object> 
                {
                    {"idEmp", _idEmp},
                    {"idSuc", _idSuc},
                    {"idProveedor", idprov}
                },
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    // a.Result holds the response body as JSON text, which is deserialized
                    // straight into the grid's list type.
                    var xx = (ListaProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaProgramacionChequeDetalle), a.Result);

                    decimal suma = 0;
                    for (int i = 0; i < xx.Count; i++)
                    {
                        // The server values are negated so they show as positive, e.g. a Saldo of
                        // -1500 becomes 1500 and adds 1500 to the total shown in txtTotalAnt.
                        xx[i].Importe  = xx[i].Importe  * -1;
                        xx[i].Saldo = xx[i].Saldo * -1; 

                        suma += xx[i].Saldo;
                    }
                    gridResumenAnticipos.FuenteDatos = xx;
                    // The "#,#00.00" format keeps at least two integer digits, so a sum of 5 shows
                    // as "05.00".
                    txtTotalAnt.Text = suma.ToString("#,#00.00");
                }
            };
            consultar.Request();
        }
        decimal ObtenerTotales()
        {
            decimal importe = 0;
            // Only the Importe of ticked rows is summed, not the Saldo that the total above uses,
            // so the two totals can differ.
            var x = (ListaProgramacionChequeDetalle)gridResumenAnticipos.FuenteDatos;
            for (int i = 0; i < x.Count; i++)
            {
                if (x[i].Seleccionado)
                {
                    importe = importe + x[i].Importe;

                }
            }
            lblTotalSel.Text = importe.ToString("#,##0.00");

            
            return importe;
        }


        void PopupAnticiposProveedores_Closed(object sender, EventArgs e)
        {
            if (SelAceptar)
            {
                if (CerroPopup != null)
                {


                    // Rows are read from the grid at close time, so their Seleccionado flags
                    // reflect the user's ticks.
                    var anticipos = ((ListaProgramacionChequeDetalle)gridResumenAnticipos.ObtenerListaDatos());

                    for (var i = 0; i < anticipos.Count; i++)
                    {
                        if (anticipos[i].Seleccionado)
                        {
                            // Each ticked row's Saldo is overwritten with its Importe before
                            // serializing, so the receiver gets the already negated amount in both
                            // fields.
                            anticipos[i].Saldo = anticipos[i].Importe; 

                            AnticiposSel.Add(anticipos[i]);

                        }
                    }
                    if (AnticiposSel.Count != 0)
                    {
                        // The JSON string goes in the sender argument, so listeners must read
                        // sender as a string rather than as the popup.
                        CerroPopup(JsonManager.ConvertObjectToJSON(AnticiposSel), new EventArgs());
                    }
                    else
                    {
                        CerroPopup("", new EventArgs());
                    }
                 

                }

            }
            else if (CerroPopup != null)
            {
                // Cancel sends the same empty string as accepting with nothing ticked, so a
                // listener cannot tell the two apart.
                CerroPopup("", new EventArgs());
            }

        }
    }
}
