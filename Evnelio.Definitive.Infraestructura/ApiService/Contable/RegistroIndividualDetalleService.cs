/*
 * Fetches the detail lines of an individual register. It POSTs a request object to
 * frm/registro_individual_detalles and maps each element of the returned JSON array by hand into a
 * RegistroIndividualDetalleModel. The call runs inside EnviarSolicitudAsync, which rethrows any
 * failure, parse errors included, as an exception whose message starts with "Error al listar la
 * entidad".
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;


namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class RegistroIndividualDetalleService
    {
        private readonly ApiClient _apiClient;

        public RegistroIndividualDetalleService()
        {
            _apiClient = new ApiClient(); // Inicializar ApiClient
        }

        public async Task<List<RegistroIndividualDetalleModel>> ListarDetallesAsync(RegistroIndividualDetalleRequest request)
        {
            return await EnviarSolicitudAsync(async () =>
            {

                string endpoint = "frm/registro_individual_detalles";
                // The filter is sent in the POST body, not in the route, so this read uses
                // PostAsync.
                var response = await _apiClient.PostAsync(endpoint, request);

                // A null or empty body gives an empty list without parsing.
                if (string.IsNullOrEmpty(response))
                    return new List<RegistroIndividualDetalleModel>();

                // The body must be a top-level JSON array. An object envelope such as
                // {"data":[...]} would make JArray.Parse throw, and that error is then rethrown by
                // the wrapper.
                JArray dataArray = JArray.Parse(response);

                // Fields are mapped by hand from snake_case names; a missing or null numeric field
                // becomes 0 and a missing text field becomes null.
                return dataArray.Select(item => new RegistroIndividualDetalleModel
                {
                    ret_codigo = item["ret_codigo"]?.Value<int?>() ?? 0,
                    ret_descripcion = item["ret_descripcion"]?.Value<string>(),
                    ret_bimpo_descrip = item["ret_bimpo_descrip"]?.Value<string>(),
                    ret_debe_mo = item["ret_debe_mo"]?.Value<decimal?>() ?? 0,
                    ret_haber_mo = item["ret_haber_mo"]?.Value<decimal?>() ?? 0,
                    ret_dev_tipo_cuenta = item["ret_dev_tipo_cuenta"]?.Value<decimal?>() ?? 0
                }).ToList();

            }, "listar");
        }

        /// <summary>
        /// Keeps only the inner message. For example, a parse failure reaches the caller as "Error
        /// al listar la entidad: &lt;parser message&gt;".
        /// </summary>
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} la entidad: {ex.Message}");
            }
        }
    }
}
