/*
 * Holds one imported transaction row tied to a póliza through TipoPoliza, NumeroPoliza,
 * RenglonPoliza, MesPoliza and AnioPoliza. It also carries company and branch keys, tax document
 * data, a counterpart, charge and credit amounts, and bank transfer details. Setters only store
 * values and raise no change notifications. Several Render properties build display text from
 * these fields each time they are read, and their setters accept and discard assignments.
 * ListaTransaccionPolizaNomina collects the rows in an observable collection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TransaccionPolizaNomina : EntidadBaseImportar
    {
        #region Campos

        /// <summary>
        /// EmpresaClave and SucursalClave are integer keys starting at 0, and no lookup or check
        /// against existing records happens here.
        /// </summary>
        int _empresaClave, _sucursalClave;        
        /// <summary>
        /// _fecha and _fechaUUID are nullable; null means no date, and the related Render output
        /// then leaves the date out.
        /// </summary>
        DateTime? _fecha;
        string _tipoPoliza;
        int _numeroPoliza;
        int _renglonPoliza;
        string _tipoSAT;
        string _uUID;
        string _rFC;
        string _nombre;
        /// <summary>
        /// _importeCargo, _importeAbono and _importe are independent; nothing here checks that they
        /// agree or that one of cargo and abono is zero.
        /// </summary>
        decimal _importeCargo;
        decimal _importeAbono;
        string _moneda;
        string _cuentaOrigen;
        string _bancoOrigen;
        decimal _importe;
        string _cuentaDestino;
        string _bancoDestino;
        DateTime? _fechaUUID;
        string _numeroNomina;
        string _numeroCheque;
        string _metodoPago;
        /// <summary>
        /// MesPoliza and AnioPoliza are stored apart from Fecha and are not derived from it, so the
        /// two can disagree.
        /// </summary>
        int _mesPoliza;
        int _anioPoliza;
        /// <summary>
        /// _tipoCambio defaults to 0, which DetalleRender treats as absent.
        /// </summary>
        decimal _tipoCambio;

        #endregion Campos
        #region Propiedades
        public TransaccionPolizaNomina()
        { }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public int RenglonPoliza
        {
            get { return _renglonPoliza; }
            set { _renglonPoliza = value; }
        }

        public string TipoSAT
        {
            get { return _tipoSAT; }
            set { _tipoSAT = value; }
        }

        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }

        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { _cuentaOrigen = value; }
        }

        public string BancoOrigen
        {
            get { return _bancoOrigen; }
            set { _bancoOrigen = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set { _cuentaDestino = value; }
        }

        public string BancoDestino
        {
            get { return _bancoDestino; }
            set { _bancoDestino = value; }
        }

        public DateTime? FechaUUID
        {
            get { return _fechaUUID; }
            set { _fechaUUID = value; }
        }

        public string NumeroNomina
        {
            get { return _numeroNomina; }
            set { _numeroNomina = value; }
        }

        public string NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }

        public string MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }

        public int MesPoliza
        {
            get { return _mesPoliza; }
            set { _mesPoliza = value; }
        }

        public int AnioPoliza
        {
            get { return _anioPoliza; }
            set { _anioPoliza = value; }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        /// <summary>
        /// Joins TipoPoliza and NumeroPoliza with no separator. Type "D" and number 15 give "D15",
        /// a null type gives just "15", and a new object with both unset gives "0".
        /// </summary>
        public string PolizaRender
        {
            get { return string.Format("{0}{1}",TipoPoliza, NumeroPoliza); }
            set {  }
        }

        /// <summary>
        /// Returns an empty string when Fecha is null; otherwise day/month/year with a two-digit
        /// day and month and a four-digit year. The '/' in the pattern is replaced by the current
        /// culture's date separator.
        /// </summary>
        public string FechaRender
        {
            get
            {
                string res = ""; 
                if (Fecha != null) 
                { 
                    res = Fecha.Value.ToString("dd/MM/yyyy"); 
                }
                return res;
            }
            set { }
        }

        /// <summary>
        /// Uses group separators and exactly two decimals, so 1500 gives "1,500.00" and -2.5 gives
        /// "-2.50".
        /// </summary>
        public string ImporteRender
        {
            get { return this.Importe.ToString("#,##0.00"); }
            set { }
        }

        /// <summary>
        /// Builds a space-separated summary by appending RFC, Moneda, Nombre, FechaUUID, UUID,
        /// NumeroCheque, BancoOrigen, CuentaOrigen, BancoDestino, CuentaDestino, MetodoPago and
        /// TipoCambio in that fixed order, each followed by one space. Null or empty strings and a
        /// null FechaUUID are skipped, but whitespace-only strings are kept. The amounts and Fecha
        /// are not part of it.
        /// </summary>
        public string DetalleRender
        {
            get
            {
                string res = "";

                if (!string.IsNullOrEmpty(this.RFC))
                {
                    res = string.Format("{0}{1} ", res, this.RFC); 
                }

                if (!string.IsNullOrEmpty(this.Moneda))
                {
                    res = string.Format("{0}{1} ", res, this.Moneda); 
                }

                if (!string.IsNullOrEmpty(this.Nombre))
                {
                    res = string.Format("{0}{1} ", res, this.Nombre); 
                }                    

                if (this.FechaUUID != null)
                {
                    res = string.Format("{0}{1} ", res, this.FechaUUID.Value.ToString("dd/MM/yyyy")); 
                }

                if (!string.IsNullOrEmpty(this.UUID))
                {
                    res = string.Format("{0}{1} ", res, this.UUID);
                }


                if (!string.IsNullOrEmpty(this.NumeroCheque))
                {
                    res = string.Format("{0}{1} ", res, this.NumeroCheque); 
                }
                    

                if (!string.IsNullOrEmpty(this.BancoOrigen))
                {
                    res = string.Format("{0}{1} ", res, this.BancoOrigen); 
                }

                if (!string.IsNullOrEmpty(this.CuentaOrigen))
                {
                    res = string.Format("{0}{1} ", res, this.CuentaOrigen); 
                }


                if (!string.IsNullOrEmpty(this.BancoDestino))
                {
                    res = string.Format("{0}{1} ", res, this.BancoDestino); 
                }


                if (!string.IsNullOrEmpty(this.CuentaDestino))
                {
                    res = string.Format("{0}{1} ", res, this.CuentaDestino); 
                }                    

                if (!string.IsNullOrEmpty(this.MetodoPago))
                {
                    res = string.Format("{0}{1} ", res, this.MetodoPago); 
                }


                // A zero or negative exchange rate is left out; a rate of 17.5 is added as
                // "17.50".
                if (this.TipoCambio > 0)
                {
                    res = string.Format("{0}{1} ", res, this.TipoCambio.ToString("#,##0.00")); 
                }

                // Any non-empty result ends with a trailing space. For RFC "ABC", Moneda "MXN" and
                // TipoCambio 1 it is "ABC MXN 1.00 ", and with every field blank it is the empty
                // string.
                return res;
            }
            set { }
        }
        #endregion Propiedades
    }

    public class ListaTransaccionPolizaNomina : ObservableCollection<TransaccionPolizaNomina>
    { }
}
