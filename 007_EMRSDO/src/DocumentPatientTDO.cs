namespace EMR.TDO
{
    /// <summary>
    /// One document of a patient found by card code.
    /// </summary>
    public class DocumentPatientTDO
    {
        public string CARD_CODE { get; set; }
        public string PATIENT_CODE { get; set; }
        public string VIR_PATIENT_NAME { get; set; }
        public string TREATMENT_CODE { get; set; }
        public string DOCUMENT_CODE { get; set; }
        public string DOCUMENT_NAME { get; set; }
    }
}
