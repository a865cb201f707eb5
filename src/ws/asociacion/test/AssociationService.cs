using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Fiscalizador_VE.ws.asociacion.test
{
    /// <summary>
    /// Cliente SOAP del servicio de asociación de prueba; la dirección viene de la configuración.
    /// </summary>
    [WebServiceBinding(Name = "AssociationServiceSoap", Namespace = "http://tempuri.org/")]
    public class AssociationService : SoapHttpClientProtocol
    {
        public AssociationService()
        {
            Url = Properties.Settings.Default.Fiscalizador_VE_ws_asociacion_test_AssociationService;
        }

        /// <summary>
        /// Devuelve "1||código||distribuidor" si el técnico es válido, o "0||código||mensaje".
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IsAValidExtranetUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string IsAValidExtranetUser(OriginSystemData data, string rif, string user, string password)
        {
            return (string)Invoke("IsAValidExtranetUser", new object[] { data, rif, user, password })[0];
        }
    }

    /// <summary>
    /// Datos del equipo desde el que se inicia sesión, cada uno cifrado.
    /// </summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class OriginSystemData
    {
        public string Name;
        public string Username;
        public string OSVersion;
        public string FiscalizerVersion;
        public string Manufacturer;
        public string Product;
        public string BoardSerial;
        public string Compilation;
        public string OSManufacturer;
        public string OSType;
        public string OSLicence;
        public string OSSerial;
    }
}
