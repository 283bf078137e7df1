/*
 * Runs screen tests on one shared STA thread with a Windows Forms synchronization context. Usar
 * queues a job that builds and shows the form and hands a Pantalla to the steps, while the test
 * thread waits for the job and then rethrows any error from it. During the steps a Forms timer
 * sets Respuesta as the DialogResult of every other open form and counts these in Dialogos. The
 * other members find controls by name, drive them, and wait on the screen while pumping its
 * messages.
 */
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Evnelio.Definitive.Infraestructura.Utilitarios;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evnelio.Tests
{
    /// <summary>
    /// Points the program at the API stand-in that test.sh starts on 127.0.0.1.
    /// </summary>
    public abstract class Prueba
    {
        protected Prueba()
        {
            // xUnit builds a new test class instance for every test, so each test starts with this
            // address. It is read from EVNELIO_API_URL, or else is port 5080 on the loopback.
            GlobalSettings.ApiBaseUrl = Environment.GetEnvironmentVariable("EVNELIO_API_URL") ?? "http://127.0.0.1:5080/";
        }
    }

    /// <summary>
    /// Shows a screen on a thread with a Windows Forms message loop and works it as a user would;
    /// a Forms timer answers each MessageBox the screen opens.
    /// </summary>
    public sealed class Pantalla
    {
        /// <summary>
        /// One thread runs every screen: the Forms synchronization context posts to the first
        /// thread that used it.
        /// </summary>
        private static readonly BlockingCollection<Action> Trabajos = new();
        private readonly Form _form;
        private readonly System.Windows.Forms.Timer _temporizador = new() { Interval = 50 };
        public DialogResult Respuesta { get; set; } = DialogResult.OK;
        public int Dialogos { get; private set; }

        static Pantalla()
        {
            var hilo = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Runs queued jobs one at a time for the life of the process; as a background
                // thread it does not keep the test host running.
                foreach (var trabajo in Trabajos.GetConsumingEnumerable()) trabajo();
            }) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
        }

        private Pantalla(Form form)
        {
            _form = form;
            _temporizador.Tick += (s, e) =>
            {
                foreach (var dialogo in Application.OpenForms.Cast<Form>().Where(f => f != _form).ToList())
                {
                    Dialogos++;
                    dialogo.DialogResult = Respuesta;
                }
            };
            // Ticks only while this thread pumps messages, as in a modal dialog's loop or in
            // Esperar.
            _temporizador.Start();
        }

        public static void Usar<T>(Action<Pantalla> pasos) where T : Form, new()
        {
            ExceptionDispatchInfo? error = null;
            using var hecho = new ManualResetEventSlim();
            Trabajos.Add(() =>
            {
                try
                {
                    using var form = new T();
                    form.Show();
                    var pantalla = new Pantalla(form);
                    // The timer is disposed when the steps end, before the using disposes the
                    // form.
                    try { pasos(pantalla); }
                    finally { pantalla._temporizador.Dispose(); }
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    hecho.Set();
                }
            });
            hecho.Wait();
            // Rethrows a failure from the steps, an assertion included, on the test thread with
            // its original stack.
            error?.Throw();
        }

        /// <summary>
        /// Searches nested containers too; Single throws unless exactly one control has the name.
        /// </summary>
        public TControl Control<TControl>(string nombre) where TControl : Control => (TControl)_form.Controls.Find(nombre, true).Single();

        public void Clic(string boton) => Control<Button>(boton).PerformClick();

        public bool EnPestana(string pestana) => Control<TabControl>("tabControl1").SelectedTab.Name == pestana;

        public List<string> Columna(string grilla, int columna) =>
            Control<DataGridView>(grilla).Rows.Cast<DataGridViewRow>().Select(f => f.Cells[columna].Value?.ToString() ?? "").ToList();

        /// <summary>
        /// Calls the protected OnCellDoubleClick by reflection to raise CellDoubleClick for column
        /// 1 of the row.
        /// </summary>
        public void DobleClic(string grilla, int fila) =>
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)!
                .Invoke(Control<DataGridView>(grilla), new object[] { new DataGridViewCellEventArgs(1, fila) });

        public void Seleccionar(string grilla, int fila)
        {
            var dataGridView = Control<DataGridView>(grilla);
            dataGridView.ClearSelection();
            dataGridView.Rows[fila].Selected = true;
        }

        public void Esperar(Func<bool> condicion)
        {
            var limite = DateTime.UtcNow.AddSeconds(20);
            while (!condicion())
            {
                if (DateTime.UtcNow > limite) throw new TimeoutException("La pantalla no llegó al estado esperado.");
                // DoEvents lets continuations that the screen's awaits posted to this thread run
                // while the test waits, for up to 20 seconds.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
