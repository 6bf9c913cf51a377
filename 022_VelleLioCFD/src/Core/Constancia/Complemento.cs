/*
 * Groups ten optional retention complement objects, each a type from the imported Complementos
 * namespace held in its own field and property. Every property only stores and returns its
 * reference, so the class does not require exactly one to be set: any number, including none, can
 * be non-null. XmlSerializer writes each non-null property as a child element named after the
 * property and skips the null ones.
 */
using System;
using VelleLio.CFD.Core.Constancia.Complementos;

namespace VelleLio.CFD.Core.Constancia
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "retenciones:Complemento")]
    public class Complemento
    {
        /// <summary>
        /// All fields start as null, so a new Complemento serializes with no child elements until a
        /// caller assigns at least one complement.
        /// </summary>
        private Arrendamientoenfideicomiso _arrendamientoenfideicomiso;
        private Dividendos _dividendos;
        private EnajenaciondeAcciones _enajenaciondeAcciones;
        private Fideicomisonoempresarial _fideicomisonoempresarial;
        private Intereses _intereses;
        private Intereseshipotecarios _intereseshipotecarios;
        private Operacionesconderivados _operacionesconderivados;
        private Pagosaextranjeros _pagosaextranjeros;
        private Planesderetiro _planesderetiro;
        private Premios _premios;

        /// <summary>
        /// Assigning a property stores the object reference, not a copy. Later changes to the
        /// assigned object therefore show up when this Complemento is serialized.
        /// </summary>
        public Arrendamientoenfideicomiso Arrendamientoenfideicomiso {
            get {
                return this._arrendamientoenfideicomiso;
            }
            set {
                this._arrendamientoenfideicomiso = value;
            }
        }

        public Dividendos Dividendos {
            get {
                return this._dividendos;
            }
            set {
                this._dividendos = value;
            }
        }

        public EnajenaciondeAcciones EnajenaciondeAcciones {
            get {
                return this._enajenaciondeAcciones;
            }
            set {
                this._enajenaciondeAcciones = value;
            }
        }

        public Fideicomisonoempresarial Fideicomisonoempresarial {
            get {
                return this._fideicomisonoempresarial;
            }
            set {
                this._fideicomisonoempresarial = value;
            }
        }

        public Intereses Intereses {
            get {
                return this._intereses;
            }
            set {
                this._intereses = value;
            }
        }

        public Intereseshipotecarios Intereseshipotecarios {
            get {
                return this._intereseshipotecarios;
            }
            set {
                this._intereseshipotecarios = value;
            }
        }

        public Operacionesconderivados Operacionesconderivados {
            get {
                return this._operacionesconderivados;
            }
            set {
                this._operacionesconderivados = value;
            }
        }

        public Pagosaextranjeros Pagosaextranjeros {
            get {
                return this._pagosaextranjeros;
            }
            set {
                this._pagosaextranjeros = value;
            }
        }

        public Planesderetiro Planesderetiro {
            get {
                return this._planesderetiro;
            }
            set {
                this._planesderetiro = value;
            }
        }

        public Premios Premios {
            get {
                return this._premios;
            }
            set {
                this._premios = value;
            }
        }
    }
}
