/*
 * Holds a temporary detail row: account id and description, taxable base as text, debit and credit
 * amounts, and a decimal account-type value.
 */
namespace Evnelio.Definitive.Model
{
    public class DetalleAsientoContableTempModel
    {
        public int cue_cont_id { get; set; }
        public string cue_descripcion { get; set; }
        public string base_imponible { get; set; }
        public decimal asc_nimporte_debe { get; set; }
        public decimal asc_nimporte_haber { get; set; }
        public decimal ret_dev_tipo_cuenta { get; set; }
    }
}
