/*
 * Defines a unit-of-measure record with Id, Clave, Nombre, Abreviacion, Unidades, Decimales, a
 * TipoUnidadMedida and a c_ClaveUnidad, plus a lighter Nombre-and-Abreviacion class, a notifying
 * list of units and a TipoMoneda record. UnidadMedida and TipoMoneda are data contracts in the
 * SuperADMINISTRADOR.Core namespace; UnidadMedidaDTO carries no serialization attributes.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;



namespace SuperADMINISTRADOR.Core
{
    [Serializable]
    [DataContract(Namespace="SuperADMINISTRADOR.Core")]
    public class UnidadMedida
    {
        int _id;
        string _observaciones;
        int _clave;
        string _nombre;
        string _abreviacion;
        int _unidades;
        int _decimales;
        TipoUnidadMedida _tipo;
        c_ClaveUnidad _unidadMedidaSAT;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The Description texts on Clave, Nombre, Abreviacion, Unidades and Decimales share one
        /// pattern of '@'-separated parts ending in '|' and a number; Id, Tipo, UnidadMedidaSAT and
        /// Observaciones carry none, so giving another property one means copying that pattern.
        /// </summary>
        [DataMember]
        [Description("Clave@3@false@0|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        [Description("Nombre@0@false@1|30")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        [Description("Abreviación@0@false@2|12")]
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }
        [Description("Unidades@0@true@3|10")]
        [DataMember]
        public int Unidades
        {
            get { return _unidades; }
            set { _unidades = value; }
        }
        /// <summary>
        /// Decimales is only stored; no value here is rounded to it.
        /// </summary>
        [Description("Decimales@0@true@4|10")]
        [DataMember]
        public int Decimales
        {
            get { return _decimales; }
            set { _decimales = value; }
        }
        [DataMember]
        public TipoUnidadMedida Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember]
        public c_ClaveUnidad UnidadMedidaSAT
        {
            get { return _unidadMedidaSAT; }
            set { _unidadMedidaSAT = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
    }


    #region UnidadMedidaDTO

    /// <summary>
    /// Holds only Nombre and Abreviacion, filled by nothing automatically; it has no Id linking it
    /// back to a UnidadMedida.
    /// </summary>
    public class UnidadMedidaDTO
    {
        string _nombre;
        string _abreviacion;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }
    }
    #endregion

    #region ListaUnidadMedida
    /// <summary>
    /// Signals adds and removes but not edits inside a UnidadMedida, which raises no change
    /// notification of its own.
    /// </summary>
    [Serializable]
    public class ListaUnidadMedida : ObservableCollection<UnidadMedida>
    {

    }
    #endregion

    #region Tipo Moneda
    [Serializable]
    [DataContract(Namespace="SuperADMINISTRADOR.Core")]
    public class TipoMoneda
    {
        int _id;
        string _clave;
        string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Clave is a string here, unlike the int Clave of UnidadMedida, and its Description uses
        /// the shorter text|number form.
        /// </summary>
        [Description("Clave|6")]
        [DataMember]
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [Description("Nombre|19")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public TipoMoneda() { }
        /// <summary>
        /// Sets all three fields at once; the parameterless constructor leaves Clave and Nombre
        /// null and Id at 0.
        /// </summary>
        public TipoMoneda(int id, string clave, string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }
    }
    #endregion
}
