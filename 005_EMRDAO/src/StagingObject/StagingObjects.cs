/*
 * Gives each EMR kind a staging object that callers fill with LINQ predicates before passing it to
 * the matching DAO in DAOWorker. The DAO picks a list through its selector lambda and applies each
 * expression with Where, so they combine with AND and an empty list matches every row. Every list
 * starts as an empty list, so callers can Add without creating one. Sort keys come from the
 * inherited OrderField and OrderDirection. Of the SOs here, only the document SO overrides Orders,
 * adding four more keys.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;

namespace EMR.DAO.StagingObject
{
    // One staging object per kind: the filter queries fill its expression lists (all ANDed by the DAO);
    // the list named listVEmr...Expression filters the kind's V_EMR_* view, the other its table.

    public class EmrAttachmentSO : StagingObjectBase
    {
        /// <summary>
        /// EF Core translates these predicates to SQL when the DAO runs the query, so they may use
        /// only members and calls the Npgsql provider can translate; a predicate it cannot
        /// translate throws at execution, and the exception reaches the caller.
        /// </summary>
        public List<Expression<Func<EMR_ATTACHMENT, bool>>> listEmrAttachmentExpression { get; set; } = new List<Expression<Func<EMR_ATTACHMENT, bool>>>();
    }

    public class EmrBusinessSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_BUSINESS, bool>>> listEmrBusinessExpression { get; set; } = new List<Expression<Func<EMR_BUSINESS, bool>>>();
    }

    public class EmrConfigSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_CONFIG, bool>>> listEmrConfigExpression { get; set; } = new List<Expression<Func<EMR_CONFIG, bool>>>();
    }

    public class EmrDeviceSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_DEVICE, bool>>> listEmrDeviceExpression { get; set; } = new List<Expression<Func<EMR_DEVICE, bool>>>();
    }

    public class EmrDocumentSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_DOCUMENT, bool>>> listEmrDocumentExpression { get; set; } = new List<Expression<Func<EMR_DOCUMENT, bool>>>();
        /// <summary>
        /// Table reads (Get, GetById, GetByCode, Count) apply only the table list and view reads
        /// only this one, so a criterion wanted on both must be added to each.
        /// </summary>
        public List<Expression<Func<V_EMR_DOCUMENT, bool>>> listVEmrDocumentExpression { get; set; } = new List<Expression<Func<V_EMR_DOCUMENT, bool>>>();

        // Further sort keys after OrderField/OrderDirection, used by the document view reads.
        public string OrderField1 { get; set; }
        /// <summary>
        /// A direction pairs with the field of the same number. Read compares it with DESC ignoring
        /// case, so null, "asc" or any other text sorts ascending.
        /// </summary>
        public string OrderDirection1 { get; set; }
        /// <summary>
        /// A gap is allowed because Read drops unset fields before numbering them: with OrderField
        /// null, OrderField1 = DOCUMENT_CODE and OrderField2 = ID, the query becomes OrderBy
        /// DOCUMENT_CODE then ThenBy ID.
        /// </summary>
        public string OrderField2 { get; set; }
        public string OrderDirection2 { get; set; }
        public string OrderField3 { get; set; }
        public string OrderDirection3 { get; set; }
        public string OrderField4 { get; set; }
        public string OrderDirection4 { get; set; }

        /// <summary>
        /// Precedence is OrderField, then OrderField1 to OrderField4. The same keys serve GetView
        /// on V_EMR_DOCUMENT and Get on EMR_DOCUMENT, and Expression.Property throws when a name is
        /// not a property of the entity read, so a key that exists only on the view fails a table
        /// read.
        /// </summary>
        internal override IEnumerable<KeyValuePair<string, string>> Orders()
        {
            foreach (KeyValuePair<string, string> order in base.Orders()) yield return order;
            // Pairs are yielded even when unset, so this always yields five entries; Read filters
            // out the empty keys.
            yield return new KeyValuePair<string, string>(OrderField1, OrderDirection1);
            yield return new KeyValuePair<string, string>(OrderField2, OrderDirection2);
            yield return new KeyValuePair<string, string>(OrderField3, OrderDirection3);
            yield return new KeyValuePair<string, string>(OrderField4, OrderDirection4);
        }
    }

    public class EmrDocumentContentSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_DOCUMENT_CONTENT, bool>>> listEmrDocumentContentExpression { get; set; } = new List<Expression<Func<EMR_DOCUMENT_CONTENT, bool>>>();
    }

    public class EmrDocumentGroupSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_DOCUMENT_GROUP, bool>>> listEmrDocumentGroupExpression { get; set; } = new List<Expression<Func<EMR_DOCUMENT_GROUP, bool>>>();
    }

    public class EmrDocumentTypeSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_DOCUMENT_TYPE, bool>>> listEmrDocumentTypeExpression { get; set; } = new List<Expression<Func<EMR_DOCUMENT_TYPE, bool>>>();
    }

    public class EmrFlowSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_FLOW, bool>>> listEmrFlowExpression { get; set; } = new List<Expression<Func<EMR_FLOW, bool>>>();
        /// <summary>
        /// As with documents, the view reads use only this list and the table reads only the one
        /// above.
        /// </summary>
        public List<Expression<Func<V_EMR_FLOW, bool>>> listVEmrFlowExpression { get; set; } = new List<Expression<Func<V_EMR_FLOW, bool>>>();
    }

    public class EmrOfflineSignSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_OFFLINE_SIGN, bool>>> listEmrOfflineSignExpression { get; set; } = new List<Expression<Func<EMR_OFFLINE_SIGN, bool>>>();
    }

    public class EmrRecordSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_RECORD, bool>>> listEmrRecordExpression { get; set; } = new List<Expression<Func<EMR_RECORD, bool>>>();
    }

    public class EmrRecordDataSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_RECORD_DATA, bool>>> listEmrRecordDataExpression { get; set; } = new List<Expression<Func<EMR_RECORD_DATA, bool>>>();
    }

    public class EmrRecordTypeSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_RECORD_TYPE, bool>>> listEmrRecordTypeExpression { get; set; } = new List<Expression<Func<EMR_RECORD_TYPE, bool>>>();
    }

    public class EmrRelationSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_RELATION, bool>>> listEmrRelationExpression { get; set; } = new List<Expression<Func<EMR_RELATION, bool>>>();
    }

    public class EmrSignSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_SIGN, bool>>> listEmrSignExpression { get; set; } = new List<Expression<Func<EMR_SIGN, bool>>>();
        public List<Expression<Func<V_EMR_SIGN, bool>>> listVEmrSignExpression { get; set; } = new List<Expression<Func<V_EMR_SIGN, bool>>>();
    }

    public class EmrSignOrderSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_SIGN_ORDER, bool>>> listEmrSignOrderExpression { get; set; } = new List<Expression<Func<EMR_SIGN_ORDER, bool>>>();
        public List<Expression<Func<V_EMR_SIGN_ORDER, bool>>> listVEmrSignOrderExpression { get; set; } = new List<Expression<Func<V_EMR_SIGN_ORDER, bool>>>();
    }

    public class EmrSignTempSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_SIGN_TEMP, bool>>> listEmrSignTempExpression { get; set; } = new List<Expression<Func<EMR_SIGN_TEMP, bool>>>();
    }

    public class EmrSignerSO : StagingObjectBase
    {
        /// <summary>
        /// GetByLoginname also applies every expression in this list, so a predicate left here
        /// narrows that lookup too: it returns null when the signer's row fails the predicate.
        /// </summary>
        public List<Expression<Func<EMR_SIGNER, bool>>> listEmrSignerExpression { get; set; } = new List<Expression<Func<EMR_SIGNER, bool>>>();
    }

    public class EmrSignerFlowSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_SIGNER_FLOW, bool>>> listEmrSignerFlowExpression { get; set; } = new List<Expression<Func<EMR_SIGNER_FLOW, bool>>>();
        public List<Expression<Func<V_EMR_SIGNER_FLOW, bool>>> listVEmrSignerFlowExpression { get; set; } = new List<Expression<Func<V_EMR_SIGNER_FLOW, bool>>>();
    }

    public class EmrTreatmentSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_TREATMENT, bool>>> listEmrTreatmentExpression { get; set; } = new List<Expression<Func<EMR_TREATMENT, bool>>>();
    }

    public class EmrVersionSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_VERSION, bool>>> listEmrVersionExpression { get; set; } = new List<Expression<Func<EMR_VERSION, bool>>>();
    }

    public class EmrViewerSO : StagingObjectBase
    {
        public List<Expression<Func<EMR_VIEWER, bool>>> listEmrViewerExpression { get; set; } = new List<Expression<Func<EMR_VIEWER, bool>>>();
        public List<Expression<Func<V_EMR_VIEWER, bool>>> listVEmrViewerExpression { get; set; } = new List<Expression<Func<V_EMR_VIEWER, bool>>>();
    }
}
