/*
 * Holds the data of one parcel guide as plain get/set properties: the company and branch, folio
 * and guide number, package description, date, address, carrier and a list of detail lines. No
 * member checks or converts a value, so whatever a caller assigns comes back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization; 

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que contiene las propiedades de la guia de paqueteria
    /// </summary>
    public class Guia
    {
        #region Variables
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Folio and NumeroGuia are kept apart, an int and a string, and neither is derived from
        /// the other.
        /// </summary>
        private int _folio;
        private string _numeroGuia;
        /// <summary>
        /// Weight and dimensions are free text; nothing here parses them or fixes a unit, so
        /// comparing or adding them needs parsing by the caller.
        /// </summary>
        private string _peso;
        private string _dimensiones;
        private string _contenido;
        /// <summary>
        /// Left unassigned, this is DateTime.MinValue rather than null, so a missing date cannot be
        /// told apart from that value.
        /// </summary>
        private DateTime _fecha;
        private Direccion _direccion;
        private Paqueteria _paqueteria;
        /// <summary>
        /// Null until a list is assigned; the setter stores the caller's list reference, so changes
        /// made through either side show in both.
        /// </summary>
        private IList<GuiaDetalle> _detalle;
        private InformacionGenerica _informacionGenerica;
        #endregion Variables

        #region Getter & Setter
        public int Id 
        {
            set { _id = value; }
            get { return _id; }
        }

        public EmpresaDTO Empresa
        {
            set { _empresa = value; }
            get { return _empresa; }
        }

        public SucursalDTO Sucursal 
        {
            set { _sucursal = value; }
            get { return _sucursal; }
        }

        public int Folio
        {
            set { _folio = value; }
            get { return _folio; }
        }

        public string NumeroGuia
        {
            set { _numeroGuia = value; }
            get { return _numeroGuia; }
        }

        public string Peso
        {
            set { _peso = value; }
            get { return _peso; }
        }

        public string Dimensiones 
        {
            set { _dimensiones = value; }
            get { return _dimensiones; }
        }

        public string Contenido 
        {
            set { _contenido = value; }
            get { return _contenido; }
        }

        public DateTime Fecha 
        {
            set { _fecha = value; }
            get { return _fecha; }
        }

        public Direccion Direccion 
        {
            set { _direccion = value; }
            get { return _direccion; }
        }

        public Paqueteria Paqueteria 
        {
            set { _paqueteria = value; }
            get { return _paqueteria; }
        }

        public IList<GuiaDetalle> Detalle 
        {
            set { _detalle = value; }
            get { return _detalle; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            set { _informacionGenerica = value; }
            get { return _informacionGenerica; }
        }
        #endregion Getter & Setter
    }
}
