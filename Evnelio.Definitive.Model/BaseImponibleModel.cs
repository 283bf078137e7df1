/*
 * Taxable-base row with an id, a description and a whole-number percentage.
 */
namespace Evnelio.Definitive.Model
{
    public class BaseImponibleModel
    {
        public int bimpo_id { get; set; }
        public string bimpo_descrip { get; set; }
        public int bimpo_porcentaje { get; set; }
    }
}
