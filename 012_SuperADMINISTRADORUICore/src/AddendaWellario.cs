/*
 * Holds one record of thirteen values (an int Id, two dates and ten strings) as properties for
 * data binding. Each setter writes its field and then calls RaisePropertyChange from the
 * PropertyChange base with the property's name. No value is validated or derived from another. The
 * class has no constructor, so strings start null, dates start at DateTime.MinValue and Id starts
 * at zero.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core
{
    public class AddendaWellario:PropertyChange
    {
        /// <summary>
        /// Zero until a caller sets it; nothing in this class assigns it.
        /// </summary>
        private int _id;
        private string _noProveedor;
        private string _noPedido;
        private DateTime _fechaPedido;
        private DateTime _fechaEntrega;
        private string _nombre;
        private string _calle;
        private string _ciudad;
        /// <summary>
        /// Kept as a string, so leading zeros survive and no numeric format is enforced.
        /// </summary>
        private string _codigoPostal;
        private string _bodegaDestino;
        private string _bodegaReceptora;
        private string _fleteContratadoPor;
        private string _empresaQueTransporta;


        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The literal must match the property name exactly. It is not checked at compile
                // time, so renaming the property also needs this string changed, as in every
                // setter here.
                RaisePropertyChange("Id");
            }
        }


        public string NoProveedor
        {
            get { return _noProveedor; }
            set
            {
                _noProveedor = value;
                RaisePropertyChange("NoProveedor");
            }
        }

        public string NoPedido
        {
            get { return _noPedido; }
            set
            {
                _noPedido = value;
                RaisePropertyChange("NoPedido");
            }
        }

        public DateTime FechaPedido
        {
            get { return _fechaPedido; }
            set
            {
                _fechaPedido = value;
                RaisePropertyChange("FechaPedido");
            }
        }

        /// <summary>
        /// FechaPedido and FechaEntrega are independent, and nothing keeps FechaEntrega on or after
        /// FechaPedido.
        /// </summary>
        public DateTime FechaEntrega
        {
            get { return _fechaEntrega; }
            set
            {
                _fechaEntrega = value;
                RaisePropertyChange("FechaEntrega");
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

        public string Calle
        {
            get { return _calle; }
            set
            {
                _calle = value;
                RaisePropertyChange("Calle");
            }
        }

        public string Ciudad
        {
            get { return _ciudad; }
            set
            {
                _ciudad = value;
                RaisePropertyChange("Ciudad");
            }
        }

        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set
            {
                _codigoPostal = value;
                RaisePropertyChange("CodigoPostal");
            }
        }

        public string BodegaDestino
        {
            get { return _bodegaDestino; }
            set
            {
                _bodegaDestino = value;
                RaisePropertyChange("BodegaDestino");
            }
        }

        public string BodegaReceptora
        {
            get { return _bodegaReceptora; }
            set
            {
                _bodegaReceptora = value;
                RaisePropertyChange("BodegaReceptora");
            }
        }

        public string FleteContratadoPor
        {
            get { return _fleteContratadoPor; }
            set
            {
                _fleteContratadoPor = value;
                RaisePropertyChange("FleteContratadoPor");
            }
        }

        /// <summary>
        /// Like the rest, this accepts null or empty text without complaint.
        /// </summary>
        public string EmpresaQueTransporta
        {
            get { return _empresaQueTransporta; }
            set
            {
                _empresaQueTransporta = value;
                RaisePropertyChange("EmpresaQueTransporta");
            }
        }
    }
}
