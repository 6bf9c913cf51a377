/*
 * Holds one row of an annual comparative balance report as a data contract. A row has an id, an
 * int Tipo, a name, the company name, two column amounts, two year amounts and thirteen amounts
 * from M01 to M13. It computes nothing: the caller fills every amount, and whatever renders the
 * report reads them back. Rows are gathered in ListaBalanceComparativoAnualReporte.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BalanceComparativoAnualReporte
    {
        #region Constructor

        public BalanceComparativoAnualReporte()
        {

        }
        #endregion

        #region Variables private

        private int _id;
        /// <summary>
        /// Tipo is an int with no enum or range check, so any value is accepted. Its meaning lies
        /// with the code that fills and reads the row.
        /// </summary>
        private int _tipo;
        private string _nombre;
        private string _empresaNombre;
        private decimal _columna1;
        private decimal _columna2;
        /// <summary>
        /// Anio1 and Anio2 are typed decimal, unlike the int Anio fields of the other records in
        /// this document, so code that copies between them must convert.
        /// </summary>
        private decimal _anio1;
        private decimal _anio2;
        /// <summary>
        /// There are thirteen slots, M01 to M13. Nothing here totals them or ties any of them to
        /// Columna1, Columna2, Anio1 or Anio2, so any sum shown in the report must come from the
        /// caller.
        /// </summary>
        private decimal _m01;
        private decimal _m02;
        private decimal _m03;
        private decimal _m04;
        private decimal _m05;
        private decimal _m06;
        private decimal _m07;
        private decimal _m08;
        private decimal _m09;
        private decimal _m10;
        private decimal _m11;
        private decimal _m12;
        private decimal _m13;

        #endregion

        #region Propiedades

        [DataMember]
        public int  Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int  Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string  Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public string  EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        /// <summary>
        /// Like every decimal here, Columna1 defaults to 0m, so an unfilled column shows as zero
        /// rather than empty.
        /// </summary>
        [DataMember]
        public decimal  Columna1
        {
            get { return _columna1; }
            set { _columna1 = value; }
        }

        [DataMember]
        public decimal  Columna2
        {
            get { return _columna2; }
            set { _columna2 = value; }
        }

        [DataMember]
        public decimal  Anio1
        {
            get { return _anio1; }
            set { _anio1 = value; }
        }

        [DataMember]
        public decimal  Anio2
        {
            get { return _anio2; }
            set { _anio2 = value; }
        }

        [DataMember]
        public decimal  M01
        {
            get { return _m01; }
            set { _m01 = value; }
        }

        [DataMember]
        public decimal M02
        {
            get { return _m02; }
            set { _m02 = value; }
        }

        [DataMember]
        public decimal  M03
        {
            get { return _m03; }
            set { _m03 = value; }
        }

        [DataMember]
        public decimal  M04
        {
            get { return _m04; }
            set { _m04 = value; }
        }

        [DataMember]
        public decimal  M05
        {
            get { return _m05; }
            set { _m05 = value; }
        }

        [DataMember]
        public decimal  M06
        {
            get { return _m06; }
            set { _m06 = value; }
        }

        [DataMember]
        public decimal  M07
        {
            get { return _m07; }
            set { _m07 = value; }
        }

        [DataMember]
        public decimal  M08
        {
            get { return _m08; }
            set { _m08 = value; }
        }

        [DataMember]
        public decimal  M09
        {
            get { return _m09; }
            set { _m09 = value; }
        }

        [DataMember]
        public decimal  M10
        {
            get { return _m10; }
            set { _m10 = value; }
        }

        [DataMember]
        public decimal  M11
        {
            get { return _m11; }
            set { _m11 = value; }
        }

        [DataMember]
        public decimal M12
        {
            get { return _m12; }
            set { _m12 = value; }
        }

        /// <summary>
        /// M13 is a thirteenth slot after M12, and as with the others, the caller decides what it
        /// holds.
        /// </summary>
        [DataMember]
        public decimal M13
        {
            get { return _m13; }
            set { _m13 = value; }
        }


        #endregion

    }
}
