using System;
using System.Collections.Generic;
using System.IO;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    /// <summary>
    /// Reads and writes values of an .ini file ([Section], Key=Value). A missing value reads as an
    /// empty string; writing creates the file, section or key that is missing.
    /// </summary>
    class ClsAdministradorINI
    {
        #region VARIABLES
        public string path;
        #endregion

        public ClsAdministradorINI(string INIPath)
        {
            path = INIPath;
        }

        #region METODOS
        /// <summary>
        /// Writes the key's value in the given section
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lineas = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int inicioSeccion = BuscarSeccion(lineas, Section);

            if (inicioSeccion < 0)
            {
                lineas.Add("[" + Section + "]");
                lineas.Add(Key + "=" + Value);
            }
            else
            {
                int i = inicioSeccion + 1;
                int insertar = i;
                for (; i < lineas.Count && !lineas[i].Trim().StartsWith("["); i++)
                {
                    if (lineas[i].Trim().Length > 0)
                    {
                        insertar = i + 1;
                    }
                    if (EsLlave(lineas[i], Key))
                    {
                        lineas[i] = Key + "=" + Value;
                        insertar = -1;
                        break;
                    }
                }
                if (insertar >= 0)
                {
                    lineas.Insert(insertar, Key + "=" + Value);
                }
            }
            File.WriteAllLines(path, lineas);
        }

        /// <summary>
        /// Reads the key's value in the given section; "" when the file, section or key does not exist
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string[] lineas = File.ReadAllLines(path);
            int i = BuscarSeccion(new List<string>(lineas), Section);
            if (i >= 0)
            {
                for (i++; i < lineas.Length && !lineas[i].Trim().StartsWith("["); i++)
                {
                    if (EsLlave(lineas[i], Key))
                    {
                        return lineas[i].Substring(lineas[i].IndexOf('=') + 1).Trim();
                    }
                }
            }
            return "";
        }

        private static int BuscarSeccion(List<string> lineas, string Section)
        {
            return lineas.FindIndex(l => l.Trim().Equals("[" + Section + "]", StringComparison.OrdinalIgnoreCase));
        }

        private static bool EsLlave(string linea, string Key)
        {
            int igual = linea.IndexOf('=');
            return igual > 0 && linea.Substring(0, igual).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
