/*
 * Relative route strings for EmrDocument actions, all under api/EmrDocument/ with no host part.
 * Besides plain reads and writes, they cover view, merge, count, watermark, file and signing
 * variants.
 */
namespace EMR.URI
{
    public class EmrDocument
    {
        public const string GET = "api/EmrDocument/Get";
        public const string GET_VIEW = "api/EmrDocument/GetView";
        public const string GET_VIEW_MERGE = "api/EmrDocument/GetViewMerge";
        public const string CREATE = "api/EmrDocument/Create";
        /// <summary>
        /// CREATE_BY_TDO pairs with UPDATE_BY_TDO below. CREATE_WITH_FILE uses the same action name
        /// as EmrAttachment but a different controller segment.
        /// </summary>
        public const string CREATE_BY_TDO = "api/EmrDocument/CreateByTdo";
        /// <summary>
        /// The HSM and USB variants differ only in their last path segment, so a caller chooses
        /// between them by picking a constant.
        /// </summary>
        public const string CREATE_AND_SIGN_HSM = "api/EmrDocument/CreateAndSignHsm";
        public const string CREATE_AND_SIGN_USB = "api/EmrDocument/CreateAndSignUsb";
        public const string UPDATE = "api/EmrDocument/Update";
        public const string LOCK = "api/EmrDocument/Lock";
        public const string UNLOCK = "api/EmrDocument/Unlock";
        public const string DELETE = "api/EmrDocument/Delete";
        public const string UPDATE_BY_TDO = "api/EmrDocument/UpdateByTdo";
        public const string GET_COUNT = "api/EmrDocument/GetCount";
        public const string GET_WATERMARK = "api/EmrDocument/GetWatermark";
        public const string CREATE_WITH_FILE = "api/EmrDocument/CreateWithFile";
    }
}
