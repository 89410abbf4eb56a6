/*
 * Relative route strings for EmrSign actions, covering single and list writes, HSM and USB PDF
 * signing, and the Reject, Finish and UpdateSdo actions.
 */
namespace EMR.URI
{
    public class EmrSign
    {
        public const string GET = "api/EmrSign/Get";
        public const string GET_VIEW = "api/EmrSign/GetView";
        public const string CREATE = "api/EmrSign/Create";
        public const string UPDATE = "api/EmrSign/Update";
        public const string LOCK = "api/EmrSign/Lock";
        public const string UNLOCK = "api/EmrSign/Unlock";
        public const string DELETE = "api/EmrSign/Delete";
        /// <summary>
        /// UPDATE_LIST is listed before CREATE_LIST here. The order of constants has no effect,
        /// because only the string values are used.
        /// </summary>
        public const string UPDATE_LIST = "api/EmrSign/UpdateList";
        public const string CREATE_LIST = "api/EmrSign/CreateList";
        /// <summary>
        /// SIGN_PDF_HSM and SIGN_PDF_USB differ only in their final segment, mirroring the HSM and
        /// USB pair in EmrDocument.
        /// </summary>
        public const string SIGN_PDF_HSM = "api/EmrSign/SignPdfHsm";
        public const string SIGN_PDF_USB = "api/EmrSign/SignPdfUsb";
        public const string REJECT = "api/EmrSign/Reject";
        public const string DELETE_LIST = "api/EmrSign/DeleteList";
        public const string FINISH = "api/EmrSign/Finish";
        public const string UPDATE_SDO = "api/EmrSign/UpdateSdo";
    }
}
