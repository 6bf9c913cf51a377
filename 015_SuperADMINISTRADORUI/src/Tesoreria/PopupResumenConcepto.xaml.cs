/*
 * Summarizes accounts-payable movement detail lines by concept. The constructor keeps the lines
 * with a non-zero Importe, sorted by concept Clave. On load, the concept catalog is fetched from
 * CuentasPorPagar/ObtenerConceptosCXP. Lines with Clave above 100 go to entradas and the rest to
 * salidas. Consecutive lines with the same Clave merge into one ResumenConcepto row with a count
 * and summed amount, and each row is named from the catalog. Both grids and three totals are then
 * filled. ResumenConcepto is the row type with a formatted amount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using SuperADMINISTRADOR.UI.Administracion;


namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupResumenConcepto : Popup
    {

      /// <summary>
      /// Holds a deferred LINQ query, so the filter and sort run only when it is enumerated in the
      /// load handler.
      /// </summary>
      IEnumerable Elementos;

        public PopupResumenConcepto(ListaMovimientoCXPDetalle itemsGrid)
        {
            InitializeComponent();           

            // Sorting by Clave is what lets the load handler group rows by comparing each line
            // only with the last row added.
            var resultado= from f in itemsGrid 
                           where f.Importe!=0 
                           orderby f.ConceptoCargoAbonoCXP.Clave 
                           select f;

            this.Elementos = resultado;

            this.Loaded += new RoutedEventHandler(PopupResumenConcepto_Loaded);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
        }


        
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

     

    

        void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            AjaxRequest rqSave = new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerConceptosCXP",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult retorno = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                     // Same re-escaping as elsewhere: backslashes are doubled and the Date marker
                     // slashes escaped before deserializing the catalog.
                     IList<ConceptoCargoAbonoCuentaPorPagar> listaConceptosCxP =(IList<ConceptoCargoAbonoCuentaPorPagar>)JsonManager.ConvertJsonToObject(typeof(IList<ConceptoCargoAbonoCuentaPorPagar>), retorno.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                    int i = 0;
                    decimal totalEntradas = 0;
                    decimal totalSalidas = 0;
                    decimal total = 0;
                    // Declared outside the loop. A line whose concept Id is not in the catalog
                    // takes the name from the previous match, or this fresh object's Nombre if
                    // nothing has matched yet.
                    ConceptoCargoAbonoCuentaPorPagar conceptoCXP=new ConceptoCargoAbonoCuentaPorPagar();
                    if (Elementos != null)
                    {
                        IList<ResumenConcepto> listaEntradas = new List<ResumenConcepto>();
                        IList<ResumenConcepto> listaSalidas = new List<ResumenConcepto>();
                        IList<MovimientoCXPDetalle> _List = new List<MovimientoCXPDetalle>();
                        _List = Elementos.Cast<MovimientoCXPDetalle>().ToList();
                        for (i = 0; i < _List.Count; i++)
                        {
                            // A Clave of 101 or more counts as an entrada; 100 and below,
                            // including 100 itself, count as a salida.
                            if (_List[i].ConceptoCargoAbonoCXP.Clave > 100)
                            {
                                totalEntradas += _List[i].Importe;
                                decimal cuentaImportePagar = _List[i].ImportePagar;

                                ResumenConcepto resEntrada = new ResumenConcepto();
                                resEntrada.Id = _List[i].Id;
                                resEntrada.ConceptoClave = _List[i].ConceptoCargoAbonoCXP.Clave;
                                for (int j = 0; j < listaConceptosCxP.Count; j++)
                                {
                                    if (_List[i].ConceptoCargoAbonoCXP.Id == listaConceptosCxP[j].Id)
                                    {
                                        conceptoCXP = listaConceptosCxP[j];
                                        break;
                                    }
                                }
                                resEntrada.Descripcion =conceptoCXP.Nombre;
                                resEntrada.Importe = _List[i].Importe;
                                if (listaEntradas.Count > 0)
                                {
                                    // For example, entrada claves 101, 101, 105 with importes 10,
                                    // 20, 5 give two rows: 101 with Registros 2 and Importe 30,
                                    // then 105 with Registros 1 and Importe 5.
                                    if (listaEntradas[listaEntradas.Count - 1].ConceptoClave != _List[i].ConceptoCargoAbonoCXP.Clave)
                                    {
                                        resEntrada.Registros = 1;
                                        listaEntradas.Add(resEntrada);
                                    }
                                    else
                                    {
                                        // On a merge, the row keeps the Id and Descripcion of the
                                        // first line in its group; only the count and amount
                                        // change.
                                        listaEntradas[listaEntradas.Count - 1].Registros += 1;
                                        listaEntradas[listaEntradas.Count - 1].Importe += _List[i].Importe;
                                    }
                                }
                                else
                                {
                                    resEntrada.Registros = 1;
                                    listaEntradas.Add(resEntrada);
                                }
                            }

                            else
                            {
                                totalSalidas += _List[i].Importe;
                                decimal importe = _List[i].Importe;

                                ResumenConcepto resSalida = new ResumenConcepto();
                                resSalida.Id = _List[i].Id;
                                resSalida.ConceptoClave = _List[i].ConceptoCargoAbonoCXP.Clave;
                                for (int j = 0; j < listaConceptosCxP.Count; j++)
                                {
                                    if (_List[i].ConceptoCargoAbonoCXP.Id == listaConceptosCxP[j].Id)
                                    {
                                        conceptoCXP = listaConceptosCxP[j];
                                        break;
                                    }
                                }
                                resSalida.Descripcion = conceptoCXP.Nombre;
                                resSalida.Importe = _List[i].Importe;
                                if (listaSalidas.Count > 0)
                                {
                                    // Salidas group the same way as entradas, by comparing with
                                    // the last row in listaSalidas.
                                    if (listaSalidas[listaSalidas.Count - 1].ConceptoClave != _List[i].ConceptoCargoAbonoCXP.Clave)
                                    {
                                        resSalida.Registros = 1;
                                        listaSalidas.Add(resSalida);
                                    }
                                    else
                                    {
                                        listaSalidas[listaSalidas.Count - 1].Registros += 1;
                                        listaSalidas[listaSalidas.Count - 1].Importe += _List[i].Importe;
                                    }
                                }
                                else
                                {
                                    resSalida.Registros = 1;
                                    listaSalidas.Add(resSalida);
                                }

                            }
                        }

                        // Salidas are added, not subtracted. For entradas 500 and salidas 200, the
                        // total shown is 700.
                        total = totalEntradas + totalSalidas;
                        gridEntradas.FuenteDatos = listaEntradas;
                        gridSalidas.FuenteDatos = listaSalidas;
                        // The format gives grouping and two decimals, for example 1234.5 shows as
                        // 1,234.50 where the culture uses comma groups and dot decimals.
                        txtTotalEntrada.Text = totalEntradas.ToString("#,##0.00");
                        txtTotalSalida.Text = totalSalidas.ToString("#,##0.00");
                        txtTotalConceptos.Text = total.ToString("#,##0.00");
                    }

                }

            };

            rqSave.Request();
        }

      

        


        
    }

    /// <summary>
    /// One summary row per run of same-Clave lines. Registros counts the merged lines and Importe
    /// is their sum.
    /// </summary>
    public class ResumenConcepto  
    {

        private long _idCon;
        private int _cuentaCon;
        private string _descripcionCon;
        private int _registrosCon;
        private decimal _importeCon;
        

        public long Id
        {
            get { return _idCon; }
            set { _idCon = value; }
        }
        public int ConceptoClave
        {
            get { return _cuentaCon; }
            set { _cuentaCon = value; }
        }
        public string Descripcion
        {
            get { return _descripcionCon; }
            set { _descripcionCon = value; }
        }
        public int Registros
        {
            get { return _registrosCon; }
            set { _registrosCon = value; }
        }
        public decimal  Importe
        {
            get { return _importeCon; }
            set { _importeCon = value; }
        }
        /// <summary>
        /// Read-only and computed from Importe each time; it raises no change notification when
        /// Importe is updated.
        /// </summary>
        public string ImporteRender
        {
            get { return _importeCon.ToString("#,##0.00"); }
        }
		
    }

}
