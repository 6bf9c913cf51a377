using System.Collections.Generic;
using NHibernate;
using NHibernate.SqlCommand;

namespace VelleLio.Base.Data
{
    /// <summary>
    /// NHibernate interceptor that reads without locks: each table that a SELECT prepared by NHibernate reads (after
    /// FROM or JOIN, or after a comma of the FROM clause) gets the SQL Server hint WITH (NOLOCK).
    /// </summary>
    public class AddNoLockHintsInterceptor : EmptyInterceptor
    {
        private const string Hint = " with (nolock)";

        private static readonly HashSet<string> Clausulas = new HashSet<string>
        {
            "select", "from", "join", "on", "where", "order", "group", "having", "union", "set", "values", "into"
        };

        private static readonly HashSet<string> NoAlias = new HashSet<string>
        {
            "where", "inner", "left", "right", "full", "outer", "cross", "join", "on", "order", "group", "having",
            "union", "with", "select"
        };

        public override SqlString OnPrepareStatement(SqlString sql)
        {
            if (!sql.StartsWithCaseInsensitive("select"))
            {
                return sql;
            }

            // Parameters count as one character ('?') both in the text and in the SqlString, so positions match.
            List<int> posiciones = PosicionesHint(sql.ToString());
            for (int i = posiciones.Count - 1; i >= 0; i--)
            {
                sql = sql.Insert(posiciones[i], Hint);
            }
            return sql;
        }

        /// <summary>
        /// Where the hint goes: after each table (and its alias) named after FROM, JOIN, or a comma at the level of
        /// parentheses of a FROM clause (the clause of each level is the last keyword met at that level).
        /// </summary>
        private static List<int> PosicionesHint(string texto)
        {
            List<int> posiciones = new List<int>();
            Dictionary<int, string> clausula = new Dictionary<int, string>();
            int nivel = 0;
            int i = 0;
            while (i < texto.Length)
            {
                char c = texto[i];
                if (c == '\'')
                {
                    i = texto.IndexOf('\'', i + 1);
                    i = i < 0 ? texto.Length : i + 1;
                }
                else if (c == '(')
                {
                    nivel++;
                    clausula.Remove(nivel);
                    i++;
                }
                else if (c == ')')
                {
                    nivel--;
                    i++;
                }
                else if (c == ',')
                {
                    string actual;
                    i++;
                    if (clausula.TryGetValue(nivel, out actual) && (actual == "from" || actual == "on"))
                    {
                        i = Tabla(texto, i, posiciones);
                    }
                }
                else if (EsLetra(c))
                {
                    int inicio = i;
                    while (i < texto.Length && EsParteDeNombre(texto[i]))
                    {
                        i++;
                    }
                    string palabra = texto.Substring(inicio, i - inicio).ToLowerInvariant();
                    if (Clausulas.Contains(palabra) && (inicio == 0 || texto[inicio - 1] != '.'))
                    {
                        clausula[nivel] = palabra;
                        if (palabra == "from" || palabra == "join")
                        {
                            i = Tabla(texto, i, posiciones);
                        }
                    }
                }
                else
                {
                    i++;
                }
            }
            return posiciones;
        }

        /// <summary>
        /// Reads the table (not a sub-query) and alias that start at i, notes where the hint goes, and returns where
        /// the reading stopped.
        /// </summary>
        private static int Tabla(string texto, int i, List<int> posiciones)
        {
            i = SaltarEspacios(texto, i);
            int inicio = i;
            while (i < texto.Length && (EsParteDeNombre(texto[i]) || texto[i] == '.' || texto[i] == '[' || texto[i] == ']' || texto[i] == '#'))
            {
                i++;
            }
            if (i == inicio || (SaltarEspacios(texto, i) < texto.Length && texto[SaltarEspacios(texto, i)] == '('))
            {
                return i;
            }
            int fin = i;
            int siguiente = SaltarEspacios(texto, i);
            string palabra = Palabra(texto, siguiente);
            if (palabra == "as")
            {
                siguiente = SaltarEspacios(texto, siguiente + 2);
                palabra = Palabra(texto, siguiente);
            }
            if (palabra.Length > 0 && !NoAlias.Contains(palabra))
            {
                fin = siguiente + palabra.Length;
                siguiente = SaltarEspacios(texto, fin);
                palabra = Palabra(texto, siguiente);
            }
            if (palabra == "with" && texto.IndexOf('(', siguiente) == SaltarEspacios(texto, siguiente + 4))
            {
                return fin;
            }
            posiciones.Add(fin);
            return fin;
        }

        private static string Palabra(string texto, int i)
        {
            int inicio = i;
            if (i >= texto.Length || !EsLetra(texto[i]))
            {
                return string.Empty;
            }
            while (i < texto.Length && EsParteDeNombre(texto[i]))
            {
                i++;
            }
            return texto.Substring(inicio, i - inicio).ToLowerInvariant();
        }

        private static int SaltarEspacios(string texto, int i)
        {
            while (i < texto.Length && char.IsWhiteSpace(texto[i]))
            {
                i++;
            }
            return i;
        }

        private static bool EsLetra(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        private static bool EsParteDeNombre(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }
}
