/*
 * Serializable settings record holding a title, a start and end date with a text form of the
 * range, and company and branch break flags. It also has integer codes for content, first ordering
 * and type, an HQL string, and five account-level strings. Every property is a DataMember and
 * passes its value through unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptVerificadorEstadoCuentaConciliacionUI
    {
        private int _id;
        private string _titulo;
        /// <summary>
        /// Not nullable, so an unset start or end reads as DateTime.MinValue. Nothing checks that
        /// FechaInicio precedes FechaFin or that RangoFecha agrees with them.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _ordenadoPrimeroPor;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private string _hQL;
        private string _rangoFecha;

        /// <summary>
        /// The five levels are independent strings; nothing requires a lower level to be filled
        /// before a higher one.
        /// </summary>
        private string _cuentaNivel1;
        private string _cuentaNivel2;
        private string _cuentaNivel3;
        private string _cuentaNivel4;
        private string _cuentaNivel5;

        /// <summary>
        /// Tipo, Contenido and OrdenadoPrimeroPor are plain ints that accept any value; their codes
        /// are not defined in this class.
        /// </summary>
        private int _tipo;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public string Titulo { get { return _titulo; } set { _titulo = value; } }

        [DataMember]
        public DateTime FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value; } }

        [DataMember]
        public DateTime FechaFin { get { return _fechaFin; } set { _fechaFin = value; } }

        [DataMember]
        public int Contenido { get { return _contenido; } set { _contenido = value; } }

        [DataMember]
        public int OrdenadoPrimeroPor { get { return _ordenadoPrimeroPor; } set { _ordenadoPrimeroPor = value; } }

        [DataMember]
        public bool SaltoEmpresa { get { return _saltoEmpresa; } set { _saltoEmpresa = value; } }

        [DataMember]
        public bool SaltoSucursal { get { return _saltoSucursal; } set { _saltoSucursal = value; } }

        [DataMember]
        public string HQL { get { return _hQL; } set { _hQL = value; } }

        [DataMember]
        public string RangoFecha { get { return _rangoFecha; } set { _rangoFecha = value; } }

        [DataMember]
        public string CuentaNivel1 { get { return _cuentaNivel1; } set { _cuentaNivel1 = value; } }

        [DataMember]
        public string CuentaNivel2 { get { return _cuentaNivel2; } set { _cuentaNivel2 = value; } }

        [DataMember]
        public string CuentaNivel3 { get { return _cuentaNivel3; } set { _cuentaNivel3 = value; } }

        [DataMember]
        public string CuentaNivel4 { get { return _cuentaNivel4; } set { _cuentaNivel4 = value; } }

        [DataMember]
        public string CuentaNivel5 { get { return _cuentaNivel5; } set { _cuentaNivel5 = value; } }

        [DataMember]
        public int Tipo { get { return _tipo; } set { _tipo = value; } }
    }
}
