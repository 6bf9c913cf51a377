/*
 * Holds one user's opportunity settings, keyed by IdUsuario: an Etapa, a Probabilidad with Menor,
 * Igual and Mayor flags, a Cliente and an optional FechaCierre range. Unlike most classes in this
 * namespace, it carries no [DataContract] attribute.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ConfigOportunidadUsuario
    {
        private int _id;
        private string _etapa;
        private decimal _probabilidad;
        private bool _menor;
        private bool _igual;
        private bool _mayor;
        private string _cliente;
        private DateTime? _fechaCierreInicio;
        private DateTime? _fechaCierreFinal;
        private int _idUsuario;

        public int Id { get => _id; set => _id = value; }
        public string Etapa { get => _etapa; set => _etapa = value; }
        public decimal Probabilidad { get => _probabilidad; set => _probabilidad = value; }
        /// <summary>
        /// These are three independent flags; nothing stops more than one of them, or none, from
        /// being true.
        /// </summary>
        public bool Menor { get => _menor; set => _menor = value; }
        public bool Igual { get => _igual; set => _igual = value; }
        public bool Mayor { get => _mayor; set => _mayor = value; }
        public string Cliente { get => _cliente; set => _cliente = value; }
        /// <summary>
        /// Both ends of the range are nullable and unchecked, so the start may be later than the
        /// end, or either end may be missing.
        /// </summary>
        public DateTime? FechaCierreInicio { get => _fechaCierreInicio; set => _fechaCierreInicio = value; }
        public DateTime? FechaCierreFinal { get => _fechaCierreFinal; set => _fechaCierreFinal = value; }
        public int IdUsuario { get => _idUsuario; set => _idUsuario = value; }
    }
}
