/*
 * A detail request keyed by account, taxable-base and journal ids with an amount and a
 * p_tipo_monto string, and a result row of code, descriptions, debit and credit amounts and a
 * decimal account-type value.
 */
namespace Evnelio.Definitive.Model
{
    public class RegistroIndividualDetalleRequest
    {
        public int ccontablecab { get; set; }
        public int bimpoid { get; set; }
        public int diarioid { get; set; }
        public decimal monto { get; set; }
        public string p_tipo_monto { get; set; }
    }

    public class RegistroIndividualDetalleModel
    {
        public int ret_codigo { get; set; }
        public string ret_descripcion { get; set; }
        public string ret_bimpo_descrip { get; set; }
        public decimal ret_debe_mo { get; set; }
        public decimal ret_haber_mo { get; set; }
        public decimal ret_dev_tipo_cuenta { get; set; }
    }
}
