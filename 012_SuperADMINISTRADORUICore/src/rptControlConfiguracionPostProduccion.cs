/*
 * Carries the parameters of a post-production configuration control report. These are the report
 * name, start and end dates, Contenido, OrdenadoPor and Orden as ints, and SaltoEmpresa and
 * SaltoSucursal flags. Every property is marked DataMember, and every setter stores the value and
 * passes its name to the inherited RaisePropertyChange.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptControlConfiguracionPostProduccion : PropertyChange
    {
        private string _nombreReporte;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _ordenadoPor;
        private int _orden;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        //Constructor
        public rptControlConfiguracionPostProduccion()
        {

        }
        #region Propiedades
        [DataMember()]
        public string NombreReporte
        {

            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }
        /// <summary>
        /// FechaInicio and FechaFin are non-nullable, so a new object holds DateTime.MinValue in
        /// both until they are set. Nothing here checks that FechaInicio is not after FechaFin.
        /// </summary>
        [DataMember()]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        [DataMember()]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
      
        [DataMember()]
        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        /// <summary>
        /// OrdenadoPor and Orden are separate ints. Both start at 0 and are stored without being
        /// checked against any option list.
        /// </summary>
        [DataMember()]
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set
            {
                _ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
        }
         [DataMember()]
        public int Orden
        {
                get { return _orden; }
                set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
         /// <summary>
         /// Both Salto flags start false, since the empty constructor sets nothing.
         /// </summary>
         [DataMember()]
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                 RaisePropertyChange("SaltoEmpresa");
                }
        }
         [DataMember()]
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }
    }
        #endregion
}
