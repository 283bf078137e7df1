namespace Evnelio.DE.Helpers
{
    public class Helpers
    {
        /// <summary>
        /// Adds only the configured columns, in the dictionary's order, so that the screens can
        /// read cells by index; each key names the bound property.
        /// </summary>
        public void ConfigurarColumnasDataGridView<T>(DataGridView dataGridView, List<T> datos, Dictionary<string, (string, bool)> configuracionColumnas)
        {
            dataGridView.AutoGenerateColumns = false;
            dataGridView.Columns.Clear();
            foreach (var (propertyName, (headerText, visible)) in configuracionColumnas)
            {
                dataGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = propertyName,
                    HeaderText = headerText,
                    Visible = visible
                });
            }
            dataGridView.DataSource = datos;
        }
    }

    public static class KeyValuePairExtensions
    {
        /// <summary>
        /// Lets a dictionary entry be taken apart in a foreach, which net48 does not offer.
        /// </summary>
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> par, out TKey clave, out TValue valor)
        {
            clave = par.Key;
            valor = par.Value;
        }
    }
}
