using Evnelio.Definitive.Infraestructura.Utilitarios;

namespace Evnelio.DE.Modulo.Utilitario
{
    internal static class Program
    {
        /// <summary>
        /// Arguments: the API's base address, then the screen (EntidadFinanciera or PlanContable).
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 0) GlobalSettings.ApiBaseUrl = args[0];
            Application.EnableVisualStyles();
            Application.Run(args.Length > 1 && args[1] == "PlanContable" ? new PlanContable() : new EntidadFinanciera());
        }
    }
}
