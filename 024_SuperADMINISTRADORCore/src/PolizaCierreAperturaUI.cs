/*
 * Carries the options for generating a closing póliza (journal entry) and an opening póliza for
 * one company and branch, as a serializable form model. Two parallel groups of fields describe the
 * closing and the opening entry. Each group has a type, number, date, concept text and a flag for
 * generating contrary movements, and the closing group also names the account for the period
 * result. Separately stored text versions of both dates sit beside the DateTime fields. Every
 * property only reads or writes its field, so no value is checked or derived here and whatever
 * consumes this object has to validate it.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PolizaCierreAperturaUI
    {
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        /// <summary>
        /// Boolean switch sent with the request; this class attaches no behaviour to it.
        /// </summary>
        private Boolean _inicializarPolizasDia;

        private Int32 _tipoPolizaCierre;
        private Int32 _numeroPolizaCierre;
        private DateTime _fechaPolizaCierre;
        private String _conceptoPolizaCierre;
        /// <summary>
        /// An Int32 id of the account rather than an account object, so the receiving code has to
        /// resolve it.
        /// </summary>
        private Int32 _idCuentaResultadoEjercicio;
        private Boolean _generarMovimientosContrariosCierre;

        private Int32 _tipoPolizaApertura;
        private Int32 _numeroPolizaApertura;
        private DateTime _fechaPolizaApertura;
        private String _conceptoApertura;
        private Boolean _generarMovimientosContrariosApertura;

        /// <summary>
        /// Plain strings stored next to the DateTime fields. Setting FechaPolizaCierre or
        /// FechaPolizaApertura does not update them, so the code that fills this object keeps the
        /// two forms in step.
        /// </summary>
        private String _fechaPolizaCierreRender;
        private String _fechaPolizaAperturaRender;

        /// <summary>
        /// Leaves every field at its default: ids and numbers at 0, flags false, strings null and
        /// both dates at DateTime.MinValue. As a result, a 0 in IdEmpresa or IdSucursal cannot be
        /// told apart from a value that was never set.
        /// </summary>
        public PolizaCierreAperturaUI()
        {

        }


        [DataMember]
        public Int32 IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }

            set
            {
                _idEmpresa = value;
            }
        }

        [DataMember]
        public Int32 IdSucursal
        {
            get
            {
                return _idSucursal;
            }

            set
            {
                _idSucursal = value;
            }
        }

        [DataMember]
        public Boolean InicializarPolizasDia
        {
            get
            {
                return _inicializarPolizasDia;
            }

            set
            {
                _inicializarPolizasDia = value;
            }
        }

        [DataMember]
        public Int32 TipoPolizaCierre
        {
            get
            {
                return _tipoPolizaCierre;
            }

            set
            {
                _tipoPolizaCierre = value;
            }
        }

        [DataMember]
        public Int32 NumeroPolizaCierre
        {
            get
            {
                return _numeroPolizaCierre;
            }

            set
            {
                _numeroPolizaCierre = value;
            }
        }

        [DataMember]
        public DateTime FechaPolizaCierre
        {
            get
            {
                return _fechaPolizaCierre;
            }

            set
            {
                // Stored exactly as given; no check here relates it to FechaPolizaApertura.
                _fechaPolizaCierre = value;
            }
        }

        [DataMember]
        public String ConceptoPolizaCierre
        {
            get
            {
                return _conceptoPolizaCierre;
            }

            set
            {
                _conceptoPolizaCierre = value;
            }
        }

        [DataMember]
        public Int32 IdCuentaResultadoEjercicio
        {
            get
            {
                return _idCuentaResultadoEjercicio;
            }

            set
            {
                // This id is the only account link; the opening group has no account field of its
                // own.
                _idCuentaResultadoEjercicio = value;
            }
        }

        [DataMember]
        public Boolean GenerarMovimientosContrariosCierre
        {
            get
            {
                return _generarMovimientosContrariosCierre;
            }

            set
            {
                _generarMovimientosContrariosCierre = value;
            }
        }

        [DataMember]
        public Int32 TipoPolizaApertura
        {
            get
            {
                return _tipoPolizaApertura;
            }

            set
            {
                _tipoPolizaApertura = value;
            }
        }

        [DataMember]
        public Int32 NumeroPolizaApertura
        {
            get
            {
                return _numeroPolizaApertura;
            }

            set
            {
                _numeroPolizaApertura = value;
            }
        }

        [DataMember]
        public DateTime FechaPolizaApertura
        {
            get
            {
                return _fechaPolizaApertura;
            }

            set
            {
                _fechaPolizaApertura = value;
            }
        }

        [DataMember]
        public String ConceptoApertura
        {
            get
            {
                return _conceptoApertura;
            }

            set
            {
                _conceptoApertura = value;
            }
        }

        [DataMember]
        public Boolean GenerarMovimientosContrariosApertura
        {
            get
            {
                return _generarMovimientosContrariosApertura;
            }

            set
            {
                _generarMovimientosContrariosApertura = value;
            }
        }

        [DataMember]
        public String FechaPolizaCierreRender
        {
            get
            {
                return _fechaPolizaCierreRender;
            }

            set
            {
                _fechaPolizaCierreRender = value;
            }
        }

        [DataMember]
        public String FechaPolizaAperturaRender
        {
            get
            {
                return _fechaPolizaAperturaRender;
            }

            set
            {
                _fechaPolizaAperturaRender = value;
            }
        }
    }
}
