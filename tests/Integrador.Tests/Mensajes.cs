using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Integrador.Tests
{
    /// <summary>
    /// Cierra los cuadros de mensaje que muestra el código mientras corre una acción y devuelve sus textos
    /// </summary>
    static class Mensajes
    {
        public static List<string> Al(Action accion)
        {
            List<string> textos = new List<string>();
            bool terminado = false;
            Thread cerrador = new Thread(() =>
            {
                while (!Volatile.Read(ref terminado))
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList().Where(f => f.GetType().Name.Contains("MessageBox")))
                    {
                        f.Invoke((Action)(() =>
                        {
                            lock (textos) textos.Add(string.Join(" ", Textos(f)));
                            f.Close();
                        }));
                    }
                    Thread.Sleep(100);
                }
            });
            cerrador.Start();
            try
            {
                accion();
            }
            finally
            {
                Volatile.Write(ref terminado, true);
                cerrador.Join();
            }
            return textos;
        }

        private static IEnumerable<string> Textos(Control c)
        {
            // El texto del mensaje no es un control: se lee del campo de texto del cuadro
            FieldInfo texto = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (texto != null) yield return (string)texto.GetValue(c);
            yield return c.Text;
            foreach (Control h in c.Controls)
                foreach (string t in Textos(h)) yield return t;
        }
    }
}
