/*
 * Holds one line of an account balance listing: folio, date, name, income, expense and balance.
 * Beside the raw values it exposes read-only text forms for display, computed on each read from
 * the stored values. A zero amount or folio renders as an empty string, so blank cells stand in
 * for zeros. The render properties are DataMembers with empty setters, so their text goes out on
 * serialization and anything sent back into them is dropped.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class SaldoCuentaDetalle
    {
        private Int64 _folio;
        private DateTime _fecha;
        private string _nombre;
        private decimal _ingreso;
        private decimal _egreso;
        /// <summary>
        /// Saldo is stored, not computed from Ingreso and Egreso; the class does not check that the
        /// three agree.
        /// </summary>
        private decimal _saldo;

        public SaldoCuentaDetalle()
        {
        }

        [DataMember]
        public Int64 Folio
        {
            get
            {
                return _folio;
            }

            set
            {
                _folio = value;
            }
        }

        [DataMember]
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }

            set
            {
                _fecha = value;
            }
        }

        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }

            set
            {
                _nombre = value;
            }
        }

        [DataMember]
        public decimal Ingreso
        {
            get
            {
                return _ingreso;
            }

            set
            {
                _ingreso = value;
            }
        }

        [DataMember]
        public decimal Egreso
        {
            get
            {
                return _egreso;
            }

            set
            {
                _egreso = value;
            }
        }

        [DataMember]
        public decimal Saldo
        {
            get
            {
                return _saldo;
            }

            set
            {
                _saldo = value;
            }
        }

        /// <summary>
        /// Folio 0 yields an empty string; any other value, including a negative one, yields its
        /// plain digits.
        /// </summary>
        [DataMember]
        public string FolioRender
        {
            get
            {
                var folio = "";
                if (this.Folio != 0)
                {
                    folio = this.Folio.ToString();
                }
                return folio;
            }
            // Empty setter gives the serializer a set accessor for this DataMember while keeping
            // the getter as the only source of the value.
            set { }
        }

        [DataMember]
        public string FechaRender
        {
            get
            {
                // Always produces text, even for an unset Fecha, which renders as
                // DateTime.MinValue. The slash in the format is replaced by the current culture's
                // date separator.
                return this.Fecha.ToString("dd/MM/yyyy");
            }
            set { }
        }

        [DataMember]
        public string IngresoRender
        {
            get
            {
                var ingreso = "";
                if (this.Ingreso != 0)
                {
                    // Two decimals with group separators from the current culture. For example,
                    // 1234.5 becomes 1,234.50 under a culture using comma groups and a dot
                    // decimal, and -1234.5 becomes -1,234.50.
                    ingreso = this.Ingreso.ToString("#,##0.00");
                }
                return ingreso;
            }
            set { }
        }

        [DataMember]
        public string EgresoRender
        {
            get
            {
                var egreso = "";
                if (this.Egreso != 0)
                {
                    egreso = this.Egreso.ToString("#,##0.00");
                }
                return egreso;
            }
            set { }
        }

        [DataMember]
        public string SaldoRender
        {
            get
            {
                var saldo = "";
                // Only an exact zero is blanked. A value such as 0.001 is not zero, so it renders
                // as 0.00.
                if (this.Saldo != 0)
                {
                    saldo = this.Saldo.ToString("#,##0.00");
                }
                return saldo;
            }
            set { }
        }
    }
}
