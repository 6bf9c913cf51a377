/*
 * Carries one row of an inflation-adjustment report: the company it belongs to, a description,
 * twelve monthly amounts S01 to S12, an average, a type with its display name, a month and a Nat
 * value. Every member except Total is a stored DataMember field, filled in by whoever builds the
 * row. Total is computed on each read from the twelve monthly amounts, while Promedio is not, so
 * the two are independent of each other. An observable list type holds these rows for binding.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AjusteInflacionarioReporte
    {

        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private string _descripcion;
        /// <summary>
        /// There are twelve slots, S01 to S12, with two-digit suffixes, and these are exactly the
        /// values that Total adds up.
        /// </summary>
        private decimal _s01;
        private decimal _s02;
        private decimal _s03;
        private decimal _s04;
        private decimal _s05;
        private decimal _s06;
        private decimal _s07;
        private decimal _s08;
        private decimal _s09;
        private decimal _s10;
        private decimal _s11;
        private decimal _s12;
        private decimal _promedio;
        private int _tipo;
        private string _tipoNombre;
        private int _mes;
        private int _nat;

        public AjusteInflacionarioReporte() { }

        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        [DataMember]
        public decimal S01
        {
            get { return _s01; }
            set { _s01 = value; }
        }

        [DataMember]
        public decimal S02
        {
            get { return _s02; }
            set { _s02 = value; }
        }

        [DataMember]
        public decimal S03
        {
            get { return _s03; }
            set { _s03 = value; }
        }

        [DataMember]
        public decimal S04
        {
            get { return _s04; }
            set { _s04 = value; }
        }

        [DataMember]
        public decimal S05
        {
            get { return _s05; }
            set { _s05 = value; }
        }

        [DataMember]
        public decimal S06
        {
            get { return _s06; }
            set { _s06 = value; }
        }

        [DataMember]
        public decimal S07
        {
            get { return _s07; }
            set { _s07 = value; }
        }

        [DataMember]
        public decimal S08
        {
            get { return _s08; }
            set { _s08 = value; }
        }

        [DataMember]
        public decimal S09
        {
            get { return _s09; }
            set { _s09 = value; }
        }

        [DataMember]
        public decimal S10
        {
            get { return _s10; }
            set { _s10 = value; }
        }

        [DataMember]
        public decimal S11
        {
            get { return _s11; }
            set { _s11 = value; }
        }

        [DataMember]
        public decimal S12
        {
            get { return _s12; }
            set { _s12 = value; }
        }

        /// <summary>
        /// Total adds S01 through S12 on every get, so it always reflects the current monthly
        /// values. For example, S01 = 100, S02 = 50 and the rest at 0 give 150. The setter discards
        /// whatever is assigned. Total has no DataMember attribute, so it is left out of the
        /// serialized contract, and the receiving side recomputes it from the S values.
        /// </summary>
        public decimal Total { get { return S01 + S02 + S03 + S04 + S05 + S06 + S07 + S08 + S09 + S10 + S11 + S12; } set { } }

        /// <summary>
        /// Promedio is a stored value and is not Total divided by twelve. In the 150 example above,
        /// it stays whatever was assigned to it.
        /// </summary>
        [DataMember]
        public decimal Promedio
        {
            get { return _promedio; }
            set { _promedio = value; }
        }

        /// <summary>
        /// Tipo and TipoNombre are set separately, and nothing keeps the name in step with the
        /// numeric type.
        /// </summary>
        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string TipoNombre
        {
            get { return _tipoNombre; }
            set { _tipoNombre = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public int Nat
        {
            get { return _nat; }
            set { _nat = value; }
        }


    }
    public class ListaAjusteInflacionarioReporte : ObservableCollection<AjusteInflacionarioReporte>
    {
        public ListaAjusteInflacionarioReporte() : base() { }
    }
}
