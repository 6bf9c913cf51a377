/*
 * Serializable row with company and branch keys and names, a bank key and name, and a Fecha. The
 * month, day and their names are stored separately from Fecha, alongside an Importe with its
 * Referencia and Concepto. Two constructors let callers start with an empty row or with only Id
 * set. The class derives nothing: every value, including the name fields, must be filled in by
 * whoever builds the row.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TotalesMensualesEllos
    {
        #region Constructores
        public TotalesMensualesEllos()
        {
        }

        /// <summary>
        /// Assigns through the property, so Id is the only value set and all others stay at their
        /// defaults.
        /// </summary>
        public TotalesMensualesEllos(int id)
        {
            Id = id;
        }
        #endregion

        #region Atributos
        private int _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// BancoClave is a string, while EmpresaClave and SucursalClave are ints. Bank keys with
        /// leading zeros or letters therefore keep their exact form.
        /// </summary>
        private string _bancoClave;
        private string _bancoNombre;
        /// <summary>
        /// Not nullable, so an unset Fecha reads as DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        /// <summary>
        /// MesNombre, Anio, Mes, Dia and DiaNombre are independent of Fecha. Changing Fecha does
        /// not update Mes, Dia or their names.
        /// </summary>
        private string _mesNombre;
        private int _anio;
        private int _mes;
        private int _dia;
        private string _diaNombre;

        /// <summary>
        /// Decimal, so amounts keep exact cents without floating-point rounding.
        /// </summary>
        private decimal _importe;
        private string _referencia;
        private string _concepto;

        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public string BancoClave
        {
            get { return _bancoClave; }
            set { _bancoClave = value; }
        }

        [DataMember]
        public string BancoNombre
        {
            get { return _bancoNombre; }
            set { _bancoNombre = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public string MesNombre
        {
            get { return _mesNombre; }
            set { _mesNombre = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public int Dia
        {
            get { return _dia; }
            set { _dia = value; }
        }

        [DataMember]
        public string DiaNombre
        {
            get { return _diaNombre; }
            set { _diaNombre = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        #endregion
    }

    /// <summary>
    /// Empty ObservableCollection subclass with an explicit parameterless constructor; it adds no
    /// members.
    /// </summary>
    public class ListaTotalesMensualesEllos : ObservableCollection<ListaTotalesMensualesEllos>
    {
        public ListaTotalesMensualesEllos() { }
    }
}
