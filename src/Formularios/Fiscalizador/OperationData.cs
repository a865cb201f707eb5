/*
 * Holds a set of string values for one operation as a plain container with no behaviour or
 * validation, so callers fill and read its members directly and any parsing or checking happens
 * elsewhere.
 */
namespace Fiscalizador_VE.Formularios.Fiscalizador
{
    public class OperationData
    {
        /// <summary>
        /// TypMachine, ControlBookStatus and LastRepostZTransmittedSpecified have no initializer,
        /// so they stay null until assigned, unlike every other string here, which starts as empty.
        /// </summary>
        public string TypMachine { get; set; }

        public string ControlBookStatus { get; set; }

        public string LastRepostZTransmittedSpecified { get; set; }

        public string Operacion { get; set; } = string.Empty;

        public string RifClienteFinal { get; set; } = string.Empty;

        public string RegisteredMachineNumber { get; set; } = string.Empty;

        public string StateId { get; set; } = string.Empty;

        /// <summary>
        /// Source is a public field, not a property, and starts as "1" rather than empty; code that
        /// reflects over or binds to properties only will not see it.
        /// </summary>
        public string Source = "1";

        public string UserTecnico { get; set; } = string.Empty;

        public string PassTecnico { get; set; } = string.Empty;

        public string RifTecnico { get; set; } = string.Empty;

        public string FirmwareVersionFiscalMachine { get; set; } = string.Empty;

        public string PrefixModelMachine { get; set; } = string.Empty;

        public string TaxLabelStatusId { get; set; } = string.Empty;

        public string TaxPrecinctStatusId { get; set; } = string.Empty;

        public string TaxPrecinctNumber { get; set; } = string.Empty;

        public string PrintQualityId { get; set; } = string.Empty;

        public string BatteryStatus { get; set; } = string.Empty;

        public string CurrentPrinterDateTime { get; set; } = string.Empty;

        /// <summary>
        /// Counters, dates and capacities are kept as text, so numeric or date comparisons must
        /// parse them first, and an unset one is an empty string.
        /// </summary>
        public string DailyClosureCounter { get; set; } = string.Empty;

        public string LastInvoiceNumber { get; set; } = string.Empty;

        public string LastNonFiscalDocNumber { get; set; } = string.Empty;

        public string LastDebitNoteNumber { get; set; } = string.Empty;

        public string LastCreditNoteNumber { get; set; } = string.Empty;

        public string AuditMemoryNumber { get; set; } = string.Empty;

        public string AuditMemoryTotalCapacity { get; set; } = string.Empty;

        public string AuditMemoryFreeCapacity { get; set; } = string.Empty;

        public string Observations { get; set; } = string.Empty;
    }
}
