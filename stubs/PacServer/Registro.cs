// Part of the stand-in for the remote PAC and tax-authority services: the record of stamped CFDIs and their
// status (Vigente / Cancelado), kept in a JSON file so that the status service answers from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace PacServer
{
    public class Timbre
    {
        public string Uuid { get; set; }
        public string RfcEmisor { get; set; }
        public string RfcReceptor { get; set; }
        public string Total { get; set; }
        public string Estado { get; set; }
        public string EstatusCancelacion { get; set; }
        public string Motivo { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public List<string> Relacionados { get; set; } = new List<string>();
        public string Xml { get; set; }
    }

    public class Registro
    {
        private readonly string _ruta;
        private readonly object _bloqueo = new object();
        private readonly Dictionary<string, Timbre> _timbres;

        public Registro(string ruta)
        {
            _ruta = ruta;
            _timbres = File.Exists(ruta)
                ? JsonConvert.DeserializeObject<List<Timbre>>(File.ReadAllText(ruta)).ToDictionary(t => t.Uuid, StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, Timbre>(StringComparer.OrdinalIgnoreCase);
        }

        public int Usados
        {
            get { lock (_bloqueo) return _timbres.Count; }
        }

        public Timbre Buscar(string uuid)
        {
            lock (_bloqueo)
                return uuid != null && _timbres.TryGetValue(uuid.Trim(), out var t) ? t : null;
        }

        public List<Timbre> Todos()
        {
            lock (_bloqueo)
                return _timbres.Values.ToList();
        }

        /// <summary>Adds or changes one CFDI and writes the whole record back.</summary>
        public void Guardar(Timbre timbre)
        {
            lock (_bloqueo)
            {
                _timbres[timbre.Uuid] = timbre;
                File.WriteAllText(_ruta, JsonConvert.SerializeObject(_timbres.Values.ToList(), Formatting.Indented));
            }
        }
    }
}
