/*
 * Describes one row of a cost change verification report. It carries the supplier, the cost list,
 * the article, and the company, branch and user behind the change. It also holds the new cost and
 * the previous one, when the change happened and its kind, plus category and line fields. The row
 * class holds only fields and pass-through properties, and the
 * ListarptVerificadorModificacionesCostoEnt collection at the end groups rows. Like the supplier
 * cost row, it has no DataContract attribute and tags only its report properties as DataMember.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class rptVerificadorModificacionesCostoEnt
    {
        #region Variables
        /// <summary>
        /// The row id is an int like most keys here, while the article key is a string.
        /// </summary>
        private int _id;
        /// <summary>
        /// The supplier key is an int here, unlike the string key of the supplier cost row, so
        /// joining the two reports by supplier needs a conversion.
        /// </summary>
        private int _proveedorClave;
        private string _proveedorNombre;
        /// <summary>
        /// The cost list key and name are stored independently of the article fields.
        /// </summary>
        private int _listaClave;
        private string _listaNombre;
        private string _articuloClave;
        private string _articuloNombre;
        /// <summary>
        /// The company and branch each come as an int key and a name set independently, so a row
        /// can carry a key whose name was never filled.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// The user key and name are both set by the caller, and neither is derived from the other.
        /// </summary>
        private int _usuarioClave;
        private string _usuarioNombre;
        private decimal _costo;
        /// <summary>
        /// Costo and CostoAnterior are both stored, and no difference is computed. For a change
        /// from 80 to 95, the reader must subtract to get the increase of 15.
        /// </summary>
        private decimal _costoAnterior;
        /// <summary>
        /// This is nullable, so an entry without a change date reads null, and any ordering by date
        /// has to place nulls explicitly.
        /// </summary>
        private DateTime? _fechaModificacion;
        /// <summary>
        /// The kind of change is free text, and no fixed set of values is checked here.
        /// </summary>
        private string _tipoModificacion;
        /// <summary>
        /// The category and line members mirror those of the supplier cost row, including the
        /// lowercase idLinea.
        /// </summary>
        private int _categoriaClave;
        private string _categoriaNombre;
        private int _idLinea;
        private int _lineaClave;
        private string _lineaNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        #endregion Variables
        #region Propiedades
        [DataMember]
        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }
        [DataMember]
        public int ProveedorClave
        {
            get
            {
                return _proveedorClave;
            }

            set
            {
                _proveedorClave = value;
            }
        }
        [DataMember]
        public string ProveedorNombre
        {
            get
            {
                return _proveedorNombre;
            }

            set
            {
                _proveedorNombre = value;
            }
        }
        [DataMember]
        public int ListaClave
        {
            get
            {
                return _listaClave;
            }

            set
            {
                _listaClave = value;
            }
        }
        [DataMember]
        public string ListaNombre
        {
            get
            {
                return _listaNombre;
            }

            set
            {
                _listaNombre = value;
            }
        }
        [DataMember]
        public string ArticuloClave
        {
            get
            {
                return _articuloClave;
            }

            set
            {
                _articuloClave = value;
            }
        }
        [DataMember]
        public string ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }

            set
            {
                _articuloNombre = value;
            }
        }
        [DataMember]
        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }

            set
            {
                _empresaClave = value;
            }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }

            set
            {
                _empresaNombre = value;
            }
        }
        [DataMember]
        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }

            set
            {
                _sucursalClave = value;
            }
        }
        [DataMember]
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }

            set
            {
                _sucursalNombre = value;
            }
        }
        [DataMember]
        public int UsuarioClave
        {
            get
            {
                return _usuarioClave;
            }

            set
            {
                _usuarioClave = value;
            }
        }
        [DataMember]
        public string UsuarioNombre
        {
            get
            {
                return _usuarioNombre;
            }

            set
            {
                _usuarioNombre = value;
            }
        }
        /// <summary>
        /// The new cost is kept as a decimal, so values such as 12.35 stay exact when compared with
        /// CostoAnterior.
        /// </summary>
        [DataMember]
        public decimal Costo
        {
            get
            {
                return _costo;
            }

            set
            {
                _costo = value;
            }
        }
        [DataMember]
        public decimal CostoAnterior
        {
            get
            {
                return _costoAnterior;
            }

            set
            {
                _costoAnterior = value;
            }
        }
        [DataMember]
        public DateTime? FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }

            set
            {
                _fechaModificacion = value;
            }
        }
        [DataMember]
        public string TipoModificacion
        {
            get
            {
                return _tipoModificacion;
            }

            set
            {
                _tipoModificacion = value;
            }
        }

        /// <summary>
        /// These properties carry no DataMember attribute, unlike the report properties above.
        /// </summary>
        public int CategoriaClave
        {
            get
            {
                return _categoriaClave;
            }

            set
            {
                _categoriaClave = value;
            }
        }
        public string CategoriaNombre
        {
            get
            {
                return _categoriaNombre;
            }

            set
            {
                _categoriaNombre = value;
            }
        }
        public int idLinea
        {
            get
            {
                return _idLinea;
            }

            set
            {
                _idLinea = value;
            }
        }
        public int LineaClave
        {
            get
            {
                return _lineaClave;
            }

            set
            {
                _lineaClave = value;
            }
        }
        public string LineaNombre
        {
            get
            {
                return _lineaNombre;
            }

            set
            {
                _lineaNombre = value;
            }
        }
        public string LineaImpresion
        {
            get
            {
                return _lineaImpresion;
            }

            set
            {
                _lineaImpresion = value;
            }
        }
        public string LineaImpresionNombre
        {
            get
            {
                return _lineaImpresionNombre;
            }

            set
            {
                _lineaImpresionNombre = value;
            }
        }

        #endregion Propiedades
    }
    /// <summary>
    /// An observable collection of verification rows. It starts empty, adds no behavior of its own,
    /// and raises CollectionChanged on each change.
    /// </summary>
    public class ListarptVerificadorModificacionesCostoEnt : ObservableCollection<rptVerificadorModificacionesCostoEnt>
    {
        #region Constructor

        /// <summary>
        /// Constructor sin parametros
        /// </summary>
        public ListarptVerificadorModificacionesCostoEnt()
        {

        }
        #endregion

    }
}
