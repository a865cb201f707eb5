using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Fiscalizador_VE.ws.clientefinal.test
{
    /// <summary>
    /// Cliente SOAP del servicio de operaciones del cliente final de prueba; la dirección viene de la
    /// configuración.
    /// </summary>
    [WebServiceBinding(Name = "FinalClientServiceSoap", Namespace = "http://tempuri.org/")]
    public class FinalClientService : SoapHttpClientProtocol
    {
        public FinalClientService()
        {
            Url = Properties.Settings.Default.Fiscalizador_VE_ws_clientefinal_test_FinalClientService;
        }

        /// <summary>
        /// Registra la operación; devuelve "1||número||mensaje" o "0||código||mensaje".
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SetOperationExtranet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SetOperationExtranet(OperationData data, string operacion, string stateId, string registeredMachineNumber, string rifClienteFinal, string source, string rifTecnico, string userTecnico, string passTecnico)
        {
            return (string)Invoke("SetOperationExtranet", new object[] { data, operacion, stateId, registeredMachineNumber, rifClienteFinal, source, rifTecnico, userTecnico, passTecnico })[0];
        }
    }

    /// <summary>
    /// Datos de la impresora y de la inspección que acompañan a la operación.
    /// </summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class OperationData
    {
        public string FirmwareVersionFiscalMachine;
        public string TypMachineId;
        public string ControlBookStatusId;
        public string PrefixModelMachine;
        public string TaxLabelStatusId;
        public string LastRepostZTransmitted;
        public string TaxPrecinctStatusId;
        public string TaxPrecinctNumber;
        public string PrintQualityId;
        public string BatteryStatus;
        public string CurrentPrinterDateTime;
        public string DailyClosureCounter;
        public string LastInvoiceNumber;
        public string LastNonFiscalDocNumber;
        public string LastDebitNoteNumber;
        public string LastCreditNoteNumber;
        public string AuditMemoryNumber;
        public string AuditMemoryTotalCapacity;
        public string AuditMemoryFreeCapacity;
        public string Observations;
    }
}
