/*
 * VentaPago is a bindable payment line of a sale. It holds the payment condition, method, due
 * date, amount and amount paid, the number of payments, bank and digits, cheque, terminal or
 * deposit details, and an Editado flag. Every setter stores its value and raises a change
 * notification, and VencimientoRender and ImporteRender format the due date and amount for
 * display. The constructor creates empty FormaPago and MetodoPago objects, so Condicion and Metodo
 * start non-null while Banco, Venta and the three detail objects start null. ListaVentaPago
 * collects these lines in an ObservableCollection.
 */
using System;
using System.Windows;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Support;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaPago:PropertyChange
    {
        private long _id;
        private FormaPago _condicion;
        private MetodoPago _metodo;
        private DateTime? _vencimiento;
        private decimal _importe;
        private decimal _importeAbono;
        private Venta _venta;
        private int _numeroPagos;
        private Banco _banco;
        private string _digitos;
        /// <summary>
        /// The cheque, terminal and deposit details are separate nullable objects. Nothing here
        /// requires that only one is set or ties them to Metodo.
        /// </summary>
        private DatosCheque _datosCheque;
        private DatosTerminal _datosTerminal;
        private DatosDeposito _datosDeposito;
        /// <summary>
        /// This class never sets Editado itself, so it stays false until a caller assigns it.
        /// </summary>
        private bool _editado;
        public DatosDeposito DatosDeposito
        {
            get { return _datosDeposito; }
            set
            {
                _datosDeposito = value;
                RaisePropertyChange("DatosDeposito");

            }
        }


        public DatosTerminal DatosTerminal
        {
            get { return _datosTerminal; }
            set
            {
                _datosTerminal = value;
                RaisePropertyChange("DatosTerminal");

            }
        }


        public DatosCheque DatosCheque
        {
            get { return _datosCheque; }
            set
            {
                _datosCheque = value;
                RaisePropertyChange("DatosCheque");

            }
        }

        public string Digitos
        {
            get { return _digitos; }
            set
            {
                _digitos = value;
                RaisePropertyChange("Digitos");

            }
        }

        public Banco Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;
                RaisePropertyChange("Banco");

            }
        }

        /// <summary>
        /// A plain int with no lower bound enforced here.
        /// </summary>
        public int NumeroPagos
        {
            get { return _numeroPagos; }
            set
            {
                _numeroPagos = value;
                RaisePropertyChange("NumeroPagos");

            }
        }
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");

            }
        }

        public FormaPago Condicion
        {
            get { return _condicion; }
            set
            {
                _condicion = value;
                RaisePropertyChange("Condicion");

            }
        }

        public MetodoPago Metodo
        {
            get { return _metodo; }
            set
            {
                _metodo = value;
                RaisePropertyChange("Metodo");

            }
        }



        public DateTime? Vencimiento
        {
            get { return _vencimiento; }
            set
            {
                _vencimiento = value;
                RaisePropertyChange("Vencimiento");
            }
        }
        /// <summary>
        /// Setting Importe raises only "Importe", so a binding on ImporteRender is not told to
        /// refresh.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");

            }
        }

        /// <summary>
        /// ImporteAbono is stored independently of Importe, and nothing here checks that it does
        /// not exceed Importe.
        /// </summary>
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set
            {
                _importeAbono = value;
                RaisePropertyChange("ImporteAbono");

            }
        }
        public Venta Venta
        {
            get { return _venta; }
            set
            {
                _venta = value;
                RaisePropertyChange("Venta");

            }
        }

        public string VencimientoRender
        {
            get
            {
                // Returns an empty string when there is no due date. Otherwise it uses a two-digit
                // day and month and a four-digit year, with the slash replaced by the current
                // culture's date separator.
                if (this._vencimiento.HasValue)
                {
                    return this._vencimiento.Value.ToString("dd/MM/yyyy");
                }
                return "";
            }

        }

        public string ImporteRender
        {
            get
            {
                // This reads the field directly. 2500 becomes "2,500.00" where the comma is the
                // group separator.
                return _importe.ToString("#,##0.00");
            }

        }


        public VentaPago()
        {
            // Condicion and Metodo start as empty objects, so bindings into their members have
            // something to read. The setters also raise notifications during construction.
            this.Condicion = new FormaPago();
            this.Metodo=new MetodoPago();
        }

        public bool Editado
        {
            get { return _editado; }
            set
            {
                _editado = value;
                RaisePropertyChange("Editado");

            }
        }

    }

    public class ListaVentaPago : ObservableCollection<VentaPago>
    {
    }

}
