/*
 * Holds one prior-balance commission entry for a worker, serialized through DataMember attributes:
 * an id, an amount, and nullable Fecha and FechaFin dates, either of which may be left unset with
 * no check that one precedes the other.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class ComisionLineaSaldoAnterior {
        public ComisionLineaSaldoAnterior() {
        }

        private int _id;
        private DateTime? _fecha;
        private decimal _importe;
        private UsuarioDTO _trabajador;
        private DateTime? _fechaFin;

        [DataMember]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public DateTime? Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public decimal Importe {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public UsuarioDTO Trabajador {
            get { return _trabajador; }
            set { _trabajador = value; }
        }

        [DataMember]
        public DateTime? FechaFin {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove and replace, so bound views
    /// refresh without extra code; this subclass adds no members of its own.
    /// </summary>
    public class ListaComisionLineaSaldoAnterior : ObservableCollection<ComisionLineaSaldoAnterior> { }
}
