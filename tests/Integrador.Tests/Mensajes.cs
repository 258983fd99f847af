using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Runs a step as the program would, with a Windows Forms message loop, while another thread
    /// reads and closes every message box and window the step opens
    /// </summary>
    static class Mensajes
    {
        const int Segundos = 10;

        /// <summary>
        /// Fails when a box or window matches none of esperados (texts a box contains, or window
        /// type names), or when one of esperados is not seen in time.
        /// </summary>
        public static void Al(Action accion, params string[] esperados)
        {
            En(null, accion, esperados);
        }

        /// <summary>Shows ventana first (its Load runs), then the step; what the window posts runs on this thread while it waits. ventana stays open until the end</summary>
        public static void En(Form ventana, Action accion, params string[] esperados)
        {
            HashSet<Form> conocidas = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            if (ventana != null) conocidas.Add(ventana);
            List<string> vistos = new List<string>();
            bool terminado = false;
            Thread cerrador = new Thread(() =>
            {
                while (!Volatile.Read(ref terminado))
                {
                    Form[] nuevas;
                    try
                    {
                        lock (conocidas) nuevas = Application.OpenForms.Cast<Form>().Where(f => !conocidas.Contains(f)).ToArray();
                    }
                    catch (InvalidOperationException)
                    {
                        nuevas = new Form[0];
                    }
                    foreach (Form f in nuevas)
                    {
                        try
                        {
                            IAsyncResult r = f.BeginInvoke((Action)(() =>
                            {
                                lock (conocidas)
                                {
                                    // Only the newest window is closed: closing one under a nested modal loop leaves that loop running
                                    if (!f.Visible || Application.OpenForms[Application.OpenForms.Count - 1] != f || !conocidas.Add(f)) return;
                                }
                                lock (vistos) vistos.Add(f.GetType().Name.Contains("MessageBox") ? string.Join(" ", Textos(f)) : f.GetType().Name);
                                f.Close();
                            }));
                            r.AsyncWaitHandle.WaitOne(2000);
                        }
                        catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException)
                        {
                            // Closed, or not yet created, between the read and the BeginInvoke
                        }
                    }
                    Thread.Sleep(50);
                }
            });
            SynchronizationContext anterior = SynchronizationContext.Current;
            // A window's async handlers resume on this thread; a step that blocks on a task keeps the plain context
            Bucle bucle = ventana != null ? new Bucle() : null;
            if (bucle != null) SynchronizationContext.SetSynchronizationContext(bucle);
            cerrador.Start();
            try
            {
                ventana?.Show();
                accion?.Invoke();
                DateTime limite = DateTime.Now.AddSeconds(Segundos);
                while (DateTime.Now < limite && Faltantes(esperados, vistos).Any()) Esperar(bucle, 100);
                Esperar(bucle, 700);
            }
            finally
            {
                Volatile.Write(ref terminado, true);
                cerrador.Join();
                ventana?.Close();
                SynchronizationContext.SetSynchronizationContext(anterior);
            }
            lock (vistos)
            {
                Assert.True(!Faltantes(esperados, vistos).Any() && vistos.Count == esperados.Length,
                    "Expected: " + string.Join(" / ", esperados) + "\nSeen: " + string.Join(" / ", vistos));
            }
        }

        private static IEnumerable<string> Faltantes(string[] esperados, List<string> vistos)
        {
            List<string> libres;
            lock (vistos) libres = vistos.ToList();
            foreach (string e in esperados)
            {
                string visto = libres.FirstOrDefault(v => v.Contains(e));
                if (visto == null) yield return e;
                else libres.Remove(visto);
            }
        }

        private static void Esperar(Bucle bucle, int milisegundos)
        {
            DateTime hasta = DateTime.Now.AddMilliseconds(milisegundos);
            while (DateTime.Now < hasta)
            {
                Application.DoEvents();
                bucle?.Correr();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs what the window's async handlers and workers post, on the thread that waits. Mono's
        /// WindowsFormsSynchronizationContext posts to the first thread that made one, which another test may have used.
        /// </summary>
        private sealed class Bucle : SynchronizationContext
        {
            readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> pendientes = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                pendientes.Enqueue(Tuple.Create(d, state));
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            public void Correr()
            {
                while (pendientes.TryDequeue(out Tuple<SendOrPostCallback, object> p)) p.Item1(p.Item2);
            }
        }

        private static IEnumerable<string> Textos(Control c)
        {
            // Mono keeps the box's message in a field, not in a control
            FieldInfo texto = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (texto != null) yield return (string)texto.GetValue(c);
            yield return c.Text;
            foreach (Control h in c.Controls)
                foreach (string t in Textos(h)) yield return t;
        }
    }

    /// <summary>
    /// Reaches a form's controls and handlers as its designer wires them
    /// </summary>
    static class Forma
    {
        public static T Control<T>(object forma, string nombre)
        {
            return (T)forma.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(forma);
        }

        /// <summary>Types each text into the control named before it</summary>
        public static void Escribir(object forma, params string[] nombreYTexto)
        {
            for (int i = 0; i < nombreYTexto.Length; i += 2) Control<Control>(forma, nombreYTexto[i]).Text = nombreYTexto[i + 1];
        }

        /// <summary>Clicks a button of a shown form, as a user would</summary>
        public static void Clic(object forma, string boton)
        {
            Control<Button>(forma, boton).PerformClick();
        }
    }
}
