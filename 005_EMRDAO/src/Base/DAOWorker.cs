/*
 * Holds one shared EmrDAO per EMR kind, built once when the class is first used, plus one SqlDAO
 * for raw SQL. Each constructor gets a lambda that picks, from the staging object passed to a
 * read, the expression list to apply, and optionally the name of the property that GetByCode
 * matches. Kinds with a V_EMR_* view also get a second lambda for the view's list. The instances
 * keep no per-call state, because each read opens and disposes its own EmrContext, so every caller
 * can share them.
 */
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;

namespace EMR.DAO.Base
{
    /// <summary>The DAO of each kind: its SO's expression list(s) and its code column.</summary>
    public static class DAOWorker
    {
        /// <summary>
        /// No code column is given, so codeColumn stays null; attachments are read through Get,
        /// GetById or Count.
        /// </summary>
        public static EmrDAO<EmrAttachmentSO, EMR_ATTACHMENT> EmrAttachmentDAO { get; } = new EmrDAO<EmrAttachmentSO, EMR_ATTACHMENT>(so => so.listEmrAttachmentExpression);
        /// <summary>
        /// The column string goes to EF.Property, so it must spell the entity's property exactly
        /// (BUSINESS_CODE); EmrContext maps that property to the lower-case column business_code.
        /// </summary>
        public static EmrDAO<EmrBusinessSO, EMR_BUSINESS> EmrBusinessDAO { get; } = new EmrDAO<EmrBusinessSO, EMR_BUSINESS>(so => so.listEmrBusinessExpression, "BUSINESS_CODE");
        /// <summary>
        /// KEY is the code column, so GetByKey("x", so) returns the first EMR_CONFIG row whose KEY
        /// equals "x" and that also passes every expression in so.listEmrConfigExpression, else
        /// null.
        /// </summary>
        public static EmrDAO<EmrConfigSO, EMR_CONFIG> EmrConfigDAO { get; } = new EmrDAO<EmrConfigSO, EMR_CONFIG>(so => so.listEmrConfigExpression, "KEY");
        public static EmrDAO<EmrDeviceSO, EMR_DEVICE> EmrDeviceDAO { get; } = new EmrDAO<EmrDeviceSO, EMR_DEVICE>(so => so.listEmrDeviceExpression, "DEVICE_CODE");
        public static EmrDAO<EmrDocumentContentSO, EMR_DOCUMENT_CONTENT> EmrDocumentContentDAO { get; } = new EmrDAO<EmrDocumentContentSO, EMR_DOCUMENT_CONTENT>(so => so.listEmrDocumentContentExpression);
        /// <summary>
        /// Three type arguments pick the subclass: the second lambda feeds GetView, GetViewById and
        /// GetViewByCode from the V_EMR_DOCUMENT list. DOCUMENT_CODE serves both GetByCode and
        /// GetViewByCode, so the view entity needs a property of that name too.
        /// </summary>
        public static EmrDAO<EmrDocumentSO, EMR_DOCUMENT, V_EMR_DOCUMENT> EmrDocumentDAO { get; } = new EmrDAO<EmrDocumentSO, EMR_DOCUMENT, V_EMR_DOCUMENT>(so => so.listEmrDocumentExpression, so => so.listVEmrDocumentExpression, "DOCUMENT_CODE");
        public static EmrDAO<EmrDocumentGroupSO, EMR_DOCUMENT_GROUP> EmrDocumentGroupDAO { get; } = new EmrDAO<EmrDocumentGroupSO, EMR_DOCUMENT_GROUP>(so => so.listEmrDocumentGroupExpression, "DOCUMENT_GROUP_CODE");
        public static EmrDAO<EmrDocumentTypeSO, EMR_DOCUMENT_TYPE> EmrDocumentTypeDAO { get; } = new EmrDAO<EmrDocumentTypeSO, EMR_DOCUMENT_TYPE>(so => so.listEmrDocumentTypeExpression, "DOCUMENT_TYPE_CODE");
        public static EmrDAO<EmrFlowSO, EMR_FLOW, V_EMR_FLOW> EmrFlowDAO { get; } = new EmrDAO<EmrFlowSO, EMR_FLOW, V_EMR_FLOW>(so => so.listEmrFlowExpression, so => so.listVEmrFlowExpression, "FLOW_CODE");
        public static EmrDAO<EmrOfflineSignSO, EMR_OFFLINE_SIGN> EmrOfflineSignDAO { get; } = new EmrDAO<EmrOfflineSignSO, EMR_OFFLINE_SIGN>(so => so.listEmrOfflineSignExpression);
        public static EmrDAO<EmrRecordSO, EMR_RECORD> EmrRecordDAO { get; } = new EmrDAO<EmrRecordSO, EMR_RECORD>(so => so.listEmrRecordExpression, "RECORD_CODE");
        public static EmrDAO<EmrRecordDataSO, EMR_RECORD_DATA> EmrRecordDataDAO { get; } = new EmrDAO<EmrRecordDataSO, EMR_RECORD_DATA>(so => so.listEmrRecordDataExpression);
        public static EmrDAO<EmrRecordTypeSO, EMR_RECORD_TYPE> EmrRecordTypeDAO { get; } = new EmrDAO<EmrRecordTypeSO, EMR_RECORD_TYPE>(so => so.listEmrRecordTypeExpression, "RECORD_TYPE_CODE");
        public static EmrDAO<EmrRelationSO, EMR_RELATION> EmrRelationDAO { get; } = new EmrDAO<EmrRelationSO, EMR_RELATION>(so => so.listEmrRelationExpression, "RELATION_CODE");
        /// <summary>
        /// Sign reads have a view but no code column.
        /// </summary>
        public static EmrDAO<EmrSignSO, EMR_SIGN, V_EMR_SIGN> EmrSignDAO { get; } = new EmrDAO<EmrSignSO, EMR_SIGN, V_EMR_SIGN>(so => so.listEmrSignExpression, so => so.listVEmrSignExpression);
        public static EmrDAO<EmrSignOrderSO, EMR_SIGN_ORDER, V_EMR_SIGN_ORDER> EmrSignOrderDAO { get; } = new EmrDAO<EmrSignOrderSO, EMR_SIGN_ORDER, V_EMR_SIGN_ORDER>(so => so.listEmrSignOrderExpression, so => so.listVEmrSignOrderExpression);
        public static EmrDAO<EmrSignTempSO, EMR_SIGN_TEMP> EmrSignTempDAO { get; } = new EmrDAO<EmrSignTempSO, EMR_SIGN_TEMP>(so => so.listEmrSignTempExpression, "SIGN_TEMP_CODE");
        /// <summary>
        /// GetByLoginname depends on LOGINNAME being this kind's code column.
        /// </summary>
        public static EmrDAO<EmrSignerSO, EMR_SIGNER> EmrSignerDAO { get; } = new EmrDAO<EmrSignerSO, EMR_SIGNER>(so => so.listEmrSignerExpression, "LOGINNAME");
        public static EmrDAO<EmrSignerFlowSO, EMR_SIGNER_FLOW, V_EMR_SIGNER_FLOW> EmrSignerFlowDAO { get; } = new EmrDAO<EmrSignerFlowSO, EMR_SIGNER_FLOW, V_EMR_SIGNER_FLOW>(so => so.listEmrSignerFlowExpression, so => so.listVEmrSignerFlowExpression);
        public static EmrDAO<EmrTreatmentSO, EMR_TREATMENT> EmrTreatmentDAO { get; } = new EmrDAO<EmrTreatmentSO, EMR_TREATMENT>(so => so.listEmrTreatmentExpression, "TREATMENT_CODE");
        public static EmrDAO<EmrVersionSO, EMR_VERSION> EmrVersionDAO { get; } = new EmrDAO<EmrVersionSO, EMR_VERSION>(so => so.listEmrVersionExpression);
        public static EmrDAO<EmrViewerSO, EMR_VIEWER, V_EMR_VIEWER> EmrViewerDAO { get; } = new EmrDAO<EmrViewerSO, EMR_VIEWER, V_EMR_VIEWER>(so => so.listEmrViewerExpression, so => so.listVEmrViewerExpression);
        /// <summary>
        /// SqlDAO has no per-kind setup; it takes the SQL text and its arguments on each call.
        /// </summary>
        public static EMR.DAO.Sql.SqlDAO SqlDAO { get; } = new EMR.DAO.Sql.SqlDAO();
    }
}
