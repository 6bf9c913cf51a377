/*
 * Serializable row for a loan report, made of an id, company and branch keys and names, a loan key
 * and name, an optional date, and four decimal amounts: Importe, Interes, TotalPagar and Saldo.
 * Every property is a DataMember with a plain get/set, so all twelve values round-trip through
 * DataContract serialization. The amounts are stored independently, and nothing here computes
 * TotalPagar or Saldo from the others.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Wire names equal the property names, so renaming a property breaks the contract with any
    /// peer still using the old name.
    /// </summary>
    [DataContract]
    public class rptPrestamoEnt {

        private int _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _prestamoClave;
        private string _prestamoNombre;
        /// <summary>
        /// Nullable, so a row can be serialized without a date instead of carrying
        /// DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _fecha;
        /// <summary>
        /// Decimal keeps the amounts exact in base ten; each defaults to 0 when the loader does not
        /// set it.
        /// </summary>
        private Decimal _importe;
        private Decimal _interes;
        /// <summary>
        /// Not derived from Importe and Interes; for an importe of 1000 and interes of 50,
        /// TotalPagar stays 0 unless it is assigned 1050 explicitly.
        /// </summary>
        private Decimal _totalPagar;
        private Decimal _saldo;

        [DataMember]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public int PrestamoClave {
            get { return _prestamoClave; }
            set { _prestamoClave = value; }
        }

        [DataMember]
        public string PrestamoNombre {
            get { return _prestamoNombre; }
            set { _prestamoNombre = value; }
        }

        [DataMember]
        public Nullable<DateTime> Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public Decimal Importe {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public Decimal Interes {
            get { return _interes; }
            set { _interes = value; }
        }

        [DataMember]
        public Decimal TotalPagar {
            get { return _totalPagar; }
            set { _totalPagar = value; }
        }

        [DataMember]
        public Decimal Saldo {
            get { return _saldo; }
            set { _saldo = value; }
        }
    }
}
