/*
 * Represents a ListaDePrecio with identity fields (Id, Clave, Nombre) and boolean flags such as
 * IncluyeIVA, ModificaPrecFact, CriterioAlFacturar, NoPermitirDescuentos and PrecioFijo. It also
 * holds an optional validity window, a Moneda, an ImpuestoVentaCompra, five price-name strings and
 * a CategoriaUtilidadDetalle reference. Each setter writes its field and then calls
 * RaisePropertyChange with the property name, so each field notifies on its own. Both constructors
 * set Activa to true, so a new object starts active, and the second constructor assigns Id first.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaDePrecio : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private bool _activa;
        private bool _incluyeIVA;
        private bool _modificaPrecFact;
        private bool _criterioAlFacturar;
        private bool _porcentageSobrePrecioBase;
        private bool _noPermitirDescuentos;
        /// <summary>
        /// Both validity dates are nullable, so either end can be left as null. No member of this
        /// class compares VigenciaDesde with VigenciaHasta.
        /// </summary>
        private DateTime? _vigenciaDesde;
        private DateTime? _vigenciaHasta;
        private TipoListaDePrecio _tipoListaDePrecio;
        private Moneda _moneda;
        /// <summary>
        /// Seleccionado notifies like every other property, so a control bound to it updates when
        /// code changes it.
        /// </summary>
        private bool _seleccionado;
        private ImpuestoVentaCompra _impuesto;
        /// <summary>
        /// There are five separate name fields, exposed as NombrePrecio1 through NombrePrecio5.
        /// They are not an array, so a sixth name needs a new field and a new property.
        /// </summary>
        private string _nombrePrecio1;
        private string _nombrePrecio2;
        private string _nombrePrecio3;
        private string _nombrePrecio4;
        private string _nombrePrecio5;
        private bool _precioFijo;
        /// <summary>
        /// The only field with an explicit initializer, and it sets false, which is already the
        /// default for bool, so it changes nothing at runtime.
        /// </summary>
        bool _esParaComercioElectronico = false;

        /// <summary>
        /// The setter replaces the reference and notifies CategoriaUtilidadDetalle. Changes made
        /// inside the referenced object do not pass through this setter.
        /// </summary>
        private ListadeListaPrecioCategoriaUtilidad _categoriaUtilidadDetalle;

        /// <summary>
        /// None of the setters compares the new value with the old one, so assigning an equal value
        /// still raises a notification.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Both constructors set Activa, so it is true unless a caller clears it.
        /// </summary>
        public bool Activa
        {
            get { return _activa; }
            set
            {
                _activa = value;
                RaisePropertyChange("Activa");
            }
        }

        public bool IncluyeIVA
        {
            get { return _incluyeIVA; }
            set
            {
                _incluyeIVA = value;
                RaisePropertyChange("IncluyeIVA");
            }
        }

        public bool ModificaPrecFact
        {
            get { return _modificaPrecFact; }
            set
            {
                _modificaPrecFact = value;
                RaisePropertyChange("ModificaPrecFact");
            }
        }

        public bool CriterioAlFacturar
        {
            get { return _criterioAlFacturar; }
            set
            {
                _criterioAlFacturar = value;
                RaisePropertyChange("CriterioAlFacturar");
            }
        }

        public TipoListaDePrecio TipoListaDePrecio
        {
            get { return _tipoListaDePrecio; }
            set
            {
                _tipoListaDePrecio = value;
                RaisePropertyChange("TipoListaDePrecio");
            }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set
            {
                _seleccionado = value;
                RaisePropertyChange("Seleccionado");
            }
        }

        public ImpuestoVentaCompra Impuesto
        {
            get { return _impuesto; }
            set
            {
                _impuesto = value;
                RaisePropertyChange("Impuesto");
            }
        }

        /// <summary>
        /// The property keeps the spelling Porcentage, and the notification string repeats it, so
        /// both must change together.
        /// </summary>
        public bool PorcentageSobrePrecioBase
        {
            get { return _porcentageSobrePrecioBase; }
            set
            {
                _porcentageSobrePrecioBase = value;
                RaisePropertyChange("PorcentageSobrePrecioBase");
            }
        }

        public bool NoPermitirDescuentos
        {
            get { return _noPermitirDescuentos; }
            set
            {
                _noPermitirDescuentos = value;
                RaisePropertyChange("NoPermitirDescuentos");
            }
        }

        public DateTime? VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set
            {
                _vigenciaDesde = value;
                RaisePropertyChange("VigenciaDesde");
            }
        }

        public DateTime? VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set
            {
                _vigenciaHasta = value;
                RaisePropertyChange("VigenciaHasta");
            }
        }

        public string NombrePrecio1
        {
            get { return _nombrePrecio1; }
            set
            {
                _nombrePrecio1 = value;
                RaisePropertyChange("NombrePrecio1");
            }
        }

        public string NombrePrecio2
        {
            get { return _nombrePrecio2; }
            set
            {
                _nombrePrecio2 = value;
                RaisePropertyChange("NombrePrecio2");
            }
        }

        public string NombrePrecio3
        {
            get { return _nombrePrecio3; }
            set
            {
                _nombrePrecio3 = value;
                RaisePropertyChange("NombrePrecio3");
            }
        }

        public string NombrePrecio4
        {
            get { return _nombrePrecio4; }
            set
            {
                _nombrePrecio4 = value;
                RaisePropertyChange("NombrePrecio4");
            }
        }

        public string NombrePrecio5
        {
            get { return _nombrePrecio5; }
            set
            {
                _nombrePrecio5 = value;
                RaisePropertyChange("NombrePrecio5");
            }
        }


        public bool PrecioFijo
        {
            get { return _precioFijo; }
            set
            {
                _precioFijo = value;
                RaisePropertyChange("PrecioFijo");
            }
        }

        /// <summary>
        /// The type is taken as given; this class never creates an instance, so it is null until
        /// assigned.
        /// </summary>
        public ListadeListaPrecioCategoriaUtilidad CategoriaUtilidadDetalle
        {
            get { return _categoriaUtilidadDetalle; }
            set
            {
                _categoriaUtilidadDetalle = value;
                RaisePropertyChange("CategoriaUtilidadDetalle");
            }
        }

        public bool EsParaComercioElectronico
        {
            get { return _esParaComercioElectronico; }
            set
            {
                _esParaComercioElectronico = value;
                RaisePropertyChange("EsParaComercioElectronico");
            }
        }

        /// <summary>
        /// Activa is set through its setter, so a notification is raised even during construction.
        /// Every other field keeps its default of 0, null or false.
        /// </summary>
        public ListaDePrecio()
        {
            Activa = true;
        }

        /// <summary>
        /// Id is assigned before Activa, and both go through their setters, so two notifications
        /// fire in that order.
        /// </summary>
        public ListaDePrecio(int id)
        {
            Id = id;
            Activa = true;
        }
    }
}
