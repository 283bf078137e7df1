/*
 * Asks the remote API for the next accounting-entry correlative and returns it as text. It fails
 * on an empty reply or a missing value.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.Utilitarios
{
    public class ServiciosGeneralesService
    {
        private readonly ApiClient _apiClient;

        public ServiciosGeneralesService()
        {
            _apiClient = new ApiClient();
        }


        public async Task<string> ObtenerCorrelativoAsientoAsync()
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = "form/asiento/correlativo-id/modelo";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    throw new Exception("La respuesta de la API fue vacía.");
                }

                var jsonObject = JObject.Parse(response);
                // The value is read from the top-level generar_nuevo_id_asiento key and converted
                // with ToString, so a numeric value comes back as its text. A missing or empty
                // value throws below.
                var correlativo = jsonObject["generar_nuevo_id_asiento"]?.ToString();

                if (string.IsNullOrEmpty(correlativo))
                {
                    throw new Exception("No se pudo obtener el correlativo del asiento.");
                }

                return correlativo;
            }, "obtener el correlativo de asiento");
        }

        /// <summary>
        /// Any failure, including the two explicit throws, is rethrown as a new Exception holding
        /// the action and the original message.
        /// </summary>
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} la entidad financiera: {ex.Message}");
            }
        }
    }
}
