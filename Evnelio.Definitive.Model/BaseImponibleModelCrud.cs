/*
 * Taxable-base description and integer percentage, without the id BaseImponibleModel carries.
 */
namespace Evnelio.Definitive.Model
{
    public class BaseImponibleModelCrud
    {
        public string bimpo_descrip { get; set; }
        public int bimpo_porcentaje { get; set; }
    }
}
