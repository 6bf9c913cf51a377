/*
 * Holds one record of twelve values as bindable properties over the PropertyChange base: an Id,
 * flags, dates, text numbers, a Banco reference and an amount. Each setter stores its field, and
 * most then call RaisePropertyChange with the property's name. No setter validates or links
 * values, so for example Importe takes negatives and Banco takes null.
 */
using System;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// There is no constructor, so Banco starts null and a caller has to assign it before reading
    /// members through it.
    /// </summary>
    public class DatosCheque:PropertyChange
    {

        private long id;
        private bool _sustituyeOtraFactura;
        private DateTime _fechaEmision;
        /// <summary>
        /// Kept apart from SustituyeOtraFactura; setting that flag neither requires this text nor
        /// clears it.
        /// </summary>
        private string _facturaSustituye;    
        private string _numeroCheque;
        private bool _confirmado;
        private Banco _banco;
        private decimal _importe;
        private string _numeroAutorizacion;
        private string _numeroCuentaProteccion;
        private bool _conciliado;
        private DateTime _fecha;

        public long Id
        {
            get { return id; }
            set { id = value; RaisePropertyChange("Id"); }
        }      
  
    

        public bool SustituyeOtraFactura
        {
            get { return _sustituyeOtraFactura; }
            set { 
                _sustituyeOtraFactura = value;
                RaisePropertyChange("SustituyeOtraFactura");
            }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { 
                _fechaEmision = value;
            }
        }

        public string FacturaSustituye
        {
            get { return _facturaSustituye; }
            set { _facturaSustituye = value;
            RaisePropertyChange("FacturaSustituye");;
            }
        }

        public string NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value;
            RaisePropertyChange("NumeroCheque");
            }
        }      

        public bool Confirmado
        {
            get { return _confirmado; }
            set { _confirmado = value;
            RaisePropertyChange("Confirmado");;
            }
        }

        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value;
            RaisePropertyChange("Banco");
            }
        }       

        /// <summary>
        /// Decimal, so amounts keep exact cents; no sign or range check is made.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value;
            RaisePropertyChange("Importe");;
            }
        }

        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value;
            RaisePropertyChange("NumeroAutorizacion");
            }
        }

        public string NumeroCuentaProteccion
        {
            get { return _numeroCuentaProteccion; }
            set { _numeroCuentaProteccion = value;
            RaisePropertyChange("NumeroCuentaProteccion");
            }
        }

        public bool Conciliado
        {
            get { return _conciliado; }
            set { _conciliado = value;
            RaisePropertyChange("Conciliado");
            }
        }

        /// <summary>
        /// Separate from FechaEmision; each is set on its own.
        /// </summary>
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value;
            RaisePropertyChange("Fecha");
            }
        }        
    }
}
