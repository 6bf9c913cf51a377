/*
 * Shows a popup that summarises inventory movement details by inventory account. The constructor
 * keeps only details with a nonzero CantidadVenta, sorted by account key, as a deferred query.
 * When the popup loads it fetches the account catalogue from the server and walks the details
 * once. Consecutive details with the same key are merged into one ResumenCuenta row that counts
 * them and sums their Importe, and the grid shows those rows beside the grand total. ResumenCuenta
 * is the bindable row type for that grid, and the Proceder button only closes the popup.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using VelleLio.Silverlight.Controls.Dialogos;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopUpResumendeCuentasMovtosInventario : Popup
    {
        /// <summary>
        /// Holds the deferred LINQ query built in the constructor; it is enumerated only inside the
        /// load response, so it reflects itemsGrid as it stands at that moment.
        /// </summary>
        private System.Collections.IEnumerable Elementos;

        public PopUpResumendeCuentasMovtosInventario(ListaMovimientoInventarioDetalle itemsGrid)
        {
            InitializeComponent();
           
                // Sorting by Clave is what lets the load handler group by comparing each detail
                // with the last summary row only; without this order one account would be split
                // into several rows.
                var elements = from f in itemsGrid
                               where f.CantidadVenta != 0
                               orderby f.CuentaInventario.Clave
                               select f;

                Elementos = elements;
           
           
            
            this.Loaded += new RoutedEventHandler(PopUpResumendeCuentasMovtosInventario_Loaded);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);

        }

        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PopUpResumendeCuentasMovtosInventario_Loaded(object sender, RoutedEventArgs e)
        {
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerCuentasInventario",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response is first read as a ServerResult; the account list itself
                    // arrives as a JSON string inside its message.
                    ServerResult result = (ServerResult)(JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result));

                    // Backslashes are doubled and the /Date( and )/ markers are rewritten with
                    // escaped slashes before the second deserialisation, so date values reach the
                    // JSON reader in the \/Date(...)\/ form.
                    IList<CuentaInventario> CuentasInventarios = (IList<CuentaInventario>)(JsonManager.ConvertJsonToObject(typeof(IList<CuentaInventario>), result.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/")));

                    int i = 0;
                    decimal dtTotalGenCuenta = 0;
                    // objCuenta is reused across details and supplies the Descripcion of the
                    // account whose Id matches the current detail.
                    CuentaInventario objCuenta = new CuentaInventario();

                    if (Elementos != null)
                    {

                        IList<ResumenCuenta> ListaResumenCuenta = new List<ResumenCuenta>();
                        IList<MovimientoInventarioDetalle> TemporalElementos = new List<MovimientoInventarioDetalle>();
                        TemporalElementos = Elementos.Cast<MovimientoInventarioDetalle>().ToList();
                        for (i = 0; i < TemporalElementos.Count; i++)
                        {
                            // The grand total adds the Importe of every detail, whether or not it
                            // starts a new summary row.
                            dtTotalGenCuenta = dtTotalGenCuenta + TemporalElementos[i].Importe;
                            ResumenCuenta item = new ResumenCuenta();
                            // Id and Descripcion of a summary row come from the first detail of
                            // its group; later details of the same key only raise Registros and
                            // Importe.
                            item.Id = TemporalElementos[i].Id;
                            item.Cuenta = TemporalElementos[i].CuentaInventario.Clave;

                            for (int j = 0; j < CuentasInventarios.Count; j++)
                            {
                                if (TemporalElementos[i].CuentaInventario.Id == CuentasInventarios[j].Id)
                                {
                                    objCuenta = CuentasInventarios[j];
                                    break;
                                }
                            }
                            item.Descripcion = objCuenta.Nombre;
                            item.Importe = TemporalElementos[i].Importe;

                            // Example: keys 101, 101, 205 with Importe 10, 5, 7 give rows 101
                            // (Registros 2, Importe 15) and 205 (Registros 1, Importe 7), with a
                            // total of 22.
                            if (ListaResumenCuenta.Count > 0)
                            {
                                if (ListaResumenCuenta[ListaResumenCuenta.Count - 1].Cuenta != TemporalElementos[i].CuentaInventario.Clave)
                                {
                                    item.Registros = 1;
                                    ListaResumenCuenta.Add(item);
                                }
                                else
                                {
                                    ListaResumenCuenta[ListaResumenCuenta.Count - 1].Registros += 1;
                                    ListaResumenCuenta[ListaResumenCuenta.Count - 1].Importe += TemporalElementos[i].Importe;
                                }

                            }
                            else
                            {
                                item.Registros = 1;
                                ListaResumenCuenta.Add(item);
                            }


                        }
                        gridResumenCuenta.FuenteDatos = ListaResumenCuenta;
                        // The format demands at least two integer digits, so 22 shows as 22.00 and
                        // 5 as 05.00, with group separators from a thousand up.
                        txtTotalGenCuenta.Text = dtTotalGenCuenta.ToString("#,#00.00");
                    }
                 
                }              
            };

            request.Request(null, null);
        }
    }

  /// <summary>
  /// One summary row per account key; each setter raises a change notification named after its
  /// property, so bound grid cells refresh as Registros and Importe grow during grouping.
  /// </summary>
  public class ResumenCuenta : SuperADMINISTRADOR.UI.Core.PropertyChange
  {
    #region Declaraciones
    private Int64 _id;
    private int _cuenta;
    private string _descripcion;
    private int _registros;
    private decimal _importe;
    #endregion

    #region Propiedades
    public Int64 Id
    {
      get
      {
        return _id;
      }
      set
      {
        _id = value;
        this.RaisePropertyChange("Id");
      }
    }

    public int Cuenta
    {
      get
      {
        return _cuenta;
      }
      set
      {
        _cuenta = value;
        this.RaisePropertyChange("Cuenta");
      }
    }

    public string Descripcion
    {
      get
      {
        return _descripcion;
      }
      set
      {
        _descripcion = value;
        this.RaisePropertyChange("Descripcion");
      }
    }

    public int Registros
    {
      get
      {
        return _registros;
      }
      set
      {
        _registros = value;
        this.RaisePropertyChange("Registros");
      }
    }

    public decimal Importe
    {
      get
      {
        return _importe;
      }
      set
      {
        _importe = value;
        this.RaisePropertyChange("Importe");
      }
    }

    public string ImporteRender
    {
      get
      {
        // Unlike the popup total, this format allows a single integer digit: 5 shows as 5.00.
        return _importe.ToString("#,##0.00");
      }
    }
    #endregion
  }

}
