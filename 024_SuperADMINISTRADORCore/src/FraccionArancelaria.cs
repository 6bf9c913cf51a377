/*
 * Holds one FraccionArancelaria record and a bindable list of such records. Each property reads
 * and writes its own private field with no validation, so whatever a caller assigns is kept as
 * given. The list type adds nothing to ObservableCollection. That base class raises change events
 * when items are added, removed or replaced, but not when a property of an item changes. Unlike
 * most entities in this namespace, neither class carries data-contract attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Linq.Expressions;
    using VelleLio.Infraestructure;
    using System.Collections.ObjectModel;

    public class FraccionArancelaria
    {
        #region Attributes
        private int _id;

        private string _clave;

        private string _nombre;

        private string _fraccion;

        /// <summary>
        /// Both validity dates are nullable, so either bound may be absent, and nothing here checks
        /// that FechaInicioVigencia comes before FechaFinVigencia.
        /// </summary>
        private Nullable<System.DateTime> _fechaInicioVigencia;

        private Nullable<System.DateTime> _fechaFinVigencia;

        private string _criterio;

        private string _unidadMedida;

        /// <summary>
        /// ImpuestoImp and ImpuestoExp are kept as strings rather than numbers, so any arithmetic
        /// on them needs parsing by the caller.
        /// </summary>
        private string _impuestoImp;

        private string _impuestoExp;


        #endregion

        #region Constructor
        public FraccionArancelaria()
        {
        }
        #endregion

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Fraccion
        {
            get { return _fraccion; }
            set { _fraccion = value; }
        }

        public Nullable<System.DateTime> FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }

        public Nullable<System.DateTime> FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }

        public string Criterio
        {
            get { return _criterio; }
            set { _criterio = value; }
        }

        public string UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        public string ImpuestoImp
        {
            get { return _impuestoImp; }
            set { _impuestoImp = value; }
        }

        public string ImpuestoExp
        {
            get { return _impuestoExp; }
            set { _impuestoExp = value; }
        }
        #endregion
    }

    public class ListaFraccionArancelaria : ObservableCollection<FraccionArancelaria>
    {
        #region Constructor
        public ListaFraccionArancelaria()
            : base()
        {

        }
        #endregion
    }
}
