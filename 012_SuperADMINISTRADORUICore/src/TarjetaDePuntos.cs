/*
 * Holds one points card: company, branch, client, cardholder name, card code, phone, email,
 * referrer, card type, address, extra information and a whole-number point balance. The
 * constructor fills Empresa, Sucursal, Direccion and TipoTarjeta with new objects, so a fresh card
 * never starts with those four null. Every setter calls RaisePropertyChange with the property's
 * own name. ListaTarjetaDePuntos groups cards in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    public class TarjetaDePuntos : PropertyChange {
        #region Constructor
        /// <summary>
        /// Fields are null when this runs, so every check passes on a new instance and all four
        /// defaults are created through the setters, each calling RaisePropertyChange.
        /// </summary>
        public TarjetaDePuntos() {
            if (Empresa == null)
                Empresa = new EmpresaDTO();
            if (Sucursal == null)
                Sucursal = new SucursalDTO();

            // Pais and PaisNombre are set together as a pair. Nothing else ties the number to the
            // name, so changing the default means changing both.
            if (Direccion == null) {
                Direccion = new Direccion();
                Direccion.Pais = 1;
                Direccion.PaisNombre = "Mexico";
            }
            if (TipoTarjeta == null)
                TipoTarjeta = new TipoTarjetaParaPuntos();
        }
        #endregion

        #region Propiedades
        private Int64 _id;

        public Int64 Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private EmpresaDTO _empresa;

        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private SucursalDTO _sucursal;

        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        private ClienteDTO _cliente;

        /// <summary>
        /// Cliente and InformacionGenerica get no default in the constructor and stay null until
        /// assigned.
        /// </summary>
        public ClienteDTO Cliente {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        private string _nombrePersona;

        public string NombrePersona {
            get { return _nombrePersona; }
            set { _nombrePersona = value; RaisePropertyChange("NombrePersona"); }
        }
        private string _codigoTarjeta;

        public string CodigoTarjeta {
            get { return _codigoTarjeta; }
            set { _codigoTarjeta = value; RaisePropertyChange("CodigoTarjeta"); }
        }
        private string _telefono;

        public string Telefono {
            get { return _telefono; }
            set { _telefono = value; RaisePropertyChange("Telefono"); }
        }
        private string _correo;

        public string Correo {
            get { return _correo; }
            set { _correo = value; RaisePropertyChange("Correo"); }
        }
        private string _recomendadoPor;

        public string RecomendadoPor {
            get { return _recomendadoPor; }
            set { _recomendadoPor = value; RaisePropertyChange("RecomendadoPor"); }
        }
        private TipoTarjetaParaPuntos _tipoTarjeta;

        public TipoTarjetaParaPuntos TipoTarjeta {
            get { return _tipoTarjeta; }
            set { _tipoTarjeta = value; RaisePropertyChange("TipoTarjeta"); }
        }
        private Direccion _direccion;
        public Direccion Direccion {
            get { return _direccion; }
            set { _direccion = value; RaisePropertyChange("Direccion"); }
        }
        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }
        /// <summary>
        /// Saldo is an int, so the balance holds whole points only; no check stops it going
        /// negative.
        /// </summary>
        private int _saldo;

        public int Saldo {
            get { return _saldo; }
            set { _saldo = value; RaisePropertyChange("Saldo"); }
        }
        #endregion
    }

    public class ListaTarjetaDePuntos : ObservableCollection<TarjetaDePuntos> { }
}
