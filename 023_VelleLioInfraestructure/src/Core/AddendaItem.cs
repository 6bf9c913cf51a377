using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// One field of an addenda template: its name, the parent it belongs to, its list of allowed
    /// values and its flags, and the fields under it.
    /// </summary>
    public class AddendaItem
    {
        public bool EsObligatorio { get; set; }

        public string Valores { get; set; }

        public string Campo { get; set; }

        public IList<AddendaItem> Items { get; set; }

        public string NombrePadre { get; set; }

        public bool Habilitar { get; set; }
    }
}
