/*
 * Shows a popup that summarizes payable-account movements by account. The constructor keeps only
 * the movements with a nonzero amount, ordered by account key. When the popup loads, it asks the
 * server for the account catalog. The response handler then merges neighbouring movements that
 * share a key into one ResumenCuenta row, looking up each row's name in the catalog. It binds
 * those rows to the grid and shows the grand total. The Proceder button only closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Linq;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupResumenCuenta : Popup
    {
        /// <summary>
        /// Holds the filtered, ordered movements that the response handler reads after the server
        /// replies.
        /// </summary>
        IEnumerable Elementos;        
        public PopupResumenCuenta(ListaMovimientoCXPDetalle itemsGrid)
        {
            InitializeComponent();
            // Sorting by CXP.Clave puts movements with the same key next to each other, which the
            // grouping loop in the response handler depends on.
            IEnumerable<MovimientoCXPDetalle> res = (from f in itemsGrid where f.Importe != 0 orderby f.CXP.Clave select f);
            Elementos = res;
            this.Loaded += PopupResumenCuenta_Loaded;
            btnProceder.Boton_Click += btnProceder_Boton_Click;
        }
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void PopupResumenCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            // The summary is built only in the callback, so the grid stays empty until the catalog
            // arrives.
            new AjaxRequest() { Uri = "CuentasPorPagar/ObtenerCuentas", AjaxResponse = s_UploadStringCompleted }.Request();
        }
        void s_UploadStringCompleted(object s, System.Net.UploadStringCompletedEventArgs a)
        {
            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
            // The account list arrives as Base64-encoded JSON inside the result message, so it is
            // decoded before it is deserialized.
            IList<CuentaDeCuentaPorPagar> ListCuentas = (IList<CuentaDeCuentaPorPagar>)JsonManager.ConvertJsonToObject(typeof(IList<CuentaDeCuentaPorPagar>), Security.Base64Decode(result.message));
            int i = 0;
            decimal decTotal = 0;
            // cu is declared outside the loop, so a movement with no matching catalog Id gets the
            // name of the last matched account, or this fresh instance's name before any match.
            CuentaDeCuentaPorPagar cu = new CuentaDeCuentaPorPagar();
            if(Elementos != null)
            {
                IList<ResumenCuenta> cuentas = new List<ResumenCuenta>();
                IList<MovimientoCXPDetalle> movto = new List<MovimientoCXPDetalle>();
                movto = Elementos.Cast<MovimientoCXPDetalle>().ToList();
                for (i = 0; i < movto.Count; i++)
                {
                    decTotal += movto[i].Importe;
                    ResumenCuenta rc = new ResumenCuenta();
                    rc.Id = movto[i].Id;
                    rc.Cuenta = movto[i].CXP.Clave;
                    // Linear search by CXP.Id; the first catalog entry with that Id wins.
                    for (int j = 0; j < ListCuentas.Count; j++)
                    {
                        if (movto[i].CXP.Id == ListCuentas[j].Id)
                        {
                            cu = ListCuentas[j];
                            break;
                        }
                    }
                    rc.Descripcion = cu.Nombre;
                    rc.Importe = movto[i].Importe;

                    // A new row starts whenever the key differs from the last row's key; otherwise
                    // the movement is merged into the last row.
                    if (cuentas.Count > 0)
                    {
                        if (cuentas[cuentas.Count - 1].Cuenta != movto[i].CXP.Clave)
                        {
                            rc.Registros = 1;
                            cuentas.Add(rc);
                        }
                        else
                        {
                            // Merging keeps the first movement's Id and Descripcion. For example,
                            // keys 10, 10, 20 with amounts 5, 3, 7 give rows (10, 2 records, 8)
                            // and (20, 1 record, 7).
                            cuentas[cuentas.Count - 1].Registros += 1;
                            cuentas[cuentas.Count - 1].Importe += movto[i].Importe;
                        }
                    }
                    else
                    {
                        rc.Registros = 1;
                        cuentas.Add(rc);
                    }
                }

                this.gridResumenCuenta.FuenteDatos = cuentas;
                // The format needs at least two integer digits: a total of 15 shows as "15.00",
                // 5.5 as "05.50" and 1234.5 as "1,234.50".
                this.txtTotalGenCuenta.Text = decTotal.ToString("#,#00.00");
            }
        }
    }
    public class ResumenCuenta : PropertyChange
    {
        private long _id;
        public long Id
        {
            get { return this._id; }
            set { this._id = value; RaisePropertyChange("Id"); }
        }

        private int _cuenta;
        public int Cuenta
        {
            get { return this._cuenta; }
            set
            {
                this._cuenta = value;
                RaisePropertyChange("Cuenta");
            }

        }
        private string _descripcion;
        public string Descripcion
        {
            get { return this._descripcion; }
            set
            {
                this._descripcion = value;
                RaisePropertyChange("Descripcion");
            }

        }

        private int _registros;
        public int Registros
        {
            get { return this._registros; }
            set
            {
                this._registros = value;
                RaisePropertyChange("Registros");
            }

        }

        private decimal _importe;
        public decimal Importe
        {
            get { return this._importe; }
            set
            {
                this._importe = value;
                RaisePropertyChange("Importe");
            }

        }
        /// <summary>
        /// Formats the amount on every read, with thousands separators and at least one integer
        /// digit: 5.5 gives "5.50" and 1234.5 gives "1,234.50".
        /// </summary>
        public string ImporteRender
        {
            get { return this._importe.ToString("#,##0.00"); }
        }

        public ResumenCuenta() { }
    }
}
