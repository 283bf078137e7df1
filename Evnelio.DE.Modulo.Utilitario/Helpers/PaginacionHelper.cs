/*
 * Holds the whole list and the list being paged. ConfigurarPaginacion sets the whole list and
 * FiltrarData picks part of it. Both hand their list to MostrarDatos, which rebuilds the page
 * buttons and shows page 1.
 */
namespace Evnelio.DE.Helpers
{
    /// <summary>
    /// Shows a list in a grid one page at a time, with one button a page in the panel.
    /// </summary>
    public class PaginacionHelper<T>
    {
        private readonly int _elementosPorPagina;
        private readonly DataGridView _dataGridView;
        private readonly FlowLayoutPanel _panelPaginas;
        private List<T> _datos = new();
        private List<T> _datosFiltrados = new();

        public PaginacionHelper(int elementosPorPagina, DataGridView dataGridView, FlowLayoutPanel panelPaginas)
        {
            _elementosPorPagina = elementosPorPagina;
            _dataGridView = dataGridView;
            _panelPaginas = panelPaginas;
        }

        public void ConfigurarPaginacion(List<T> datos)
        {
            // A null list becomes empty, which gives no buttons and an empty grid.
            _datos = datos ?? new List<T>();
            MostrarDatos(_datos);
        }

        /// <summary>
        /// Pages only the items that match; an empty search pages them all again.
        /// </summary>
        public void FiltrarData(string busqueda, Func<T, bool> filtro)
        {
            // busqueda only decides whether filtro runs; filtro does the matching itself.
            MostrarDatos(string.IsNullOrEmpty(busqueda) ? _datos : _datos.Where(filtro).ToList());
        }

        public void MostrarPagina(int pagina)
        {
            // Page 3 at 10 a page skips 20 and takes up to 10; a page past the end binds an empty
            // list.
            _dataGridView.DataSource = _datosFiltrados.Skip((pagina - 1) * _elementosPorPagina).Take(_elementosPorPagina).ToList();
        }

        private void MostrarDatos(List<T> datos)
        {
            _datosFiltrados = datos;
            _panelPaginas.Controls.Clear();
            // Rounds up: 25 items at 10 a page give 3 buttons.
            int totalPaginas = (int)Math.Ceiling(datos.Count / (double)_elementosPorPagina);
            for (int pagina = 1; pagina <= totalPaginas; pagina++)
            {
                // Every pass of a for loop shares one variable, so without this copy each button
                // would show page totalPaginas + 1.
                int numero = pagina;
                var boton = new Button { Text = numero.ToString(), Width = 30 };
                boton.Click += (s, e) => MostrarPagina(numero);
                _panelPaginas.Controls.Add(boton);
            }
            MostrarPagina(1);
        }
    }
}
