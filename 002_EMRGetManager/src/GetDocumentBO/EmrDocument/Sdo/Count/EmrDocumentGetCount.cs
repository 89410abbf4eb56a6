/*
 * Counts EMR_DOCUMENT rows through the DAO using conditions set up by one of two constructors. One
 * constructor filters by creator login and creation dates. The other filters by treatment code,
 * HIS code and the signer, rejecter and unsigned-signer columns. Get sends the staging object to
 * the DAO's Count and wraps the number in an EmrDocumentCountSDO.
 */
using EMR.DAO.Base;
using EMR.DAO.StagingObject;
using EMR.Filter;
using EMR.SDO;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Sdo.Count
{
    /// <summary>
    /// Counts the documents that match the filter's criteria; each criterion counts only when set.
    /// </summary>
    class EmrDocumentGetCount : BusinessBase, IGet
    {
        /// <summary>
        /// Both constructors fill this single staging object, and Get sends it to the DAO as it is.
        /// </summary>
        private EmrDocumentSO staging = new EmrDocumentSO();

        internal EmrDocumentGetCount(CommonParam param, EmrDocumentCountFilter filter)
            : base(param)
        {
            // The login name is matched against CREATOR exactly. A whitespace-only name adds no
            // condition.
            if (!String.IsNullOrWhiteSpace(filter.LOGINNAME))
                staging.listEmrDocumentExpression.Add(o => o.CREATOR == filter.LOGINNAME);
            // The equal, from and to dates can all be set together, and each adds its own
            // condition. FROM and TO are inclusive.
            if (filter.CREATE_DATE__EQUAL.HasValue)
                staging.listEmrDocumentExpression.Add(o => o.CREATE_DATE == filter.CREATE_DATE__EQUAL.Value);
            if (filter.CREATE_DATE_FROM.HasValue)
                staging.listEmrDocumentExpression.Add(o => o.CREATE_DATE >= filter.CREATE_DATE_FROM.Value);
            if (filter.CREATE_DATE_TO.HasValue)
                staging.listEmrDocumentExpression.Add(o => o.CREATE_DATE <= filter.CREATE_DATE_TO.Value);
        }

        internal EmrDocumentGetCount(CommonParam param, EmrDocumentCountByHisCodeFilter filter)
            : base(param)
        {
            // The treatment and HIS codes are compared exactly. Whitespace-only values are
            // ignored.
            if (!String.IsNullOrWhiteSpace(filter.TreatmentCodeExact))
                staging.listEmrDocumentExpression.Add(o => o.TREATMENT_CODE == filter.TreatmentCodeExact);
            if (!String.IsNullOrWhiteSpace(filter.HisCode))
                staging.listEmrDocumentExpression.Add(o => o.HIS_CODE == filter.HisCode);
            // HasSigner true keeps rows whose SIGNERS is not null, and false keeps rows where it
            // is null. When HasSigner is unset, SIGNERS is not checked.
            if (filter.HasSigner.HasValue)
            {
                if (filter.HasSigner.Value)
                    staging.listEmrDocumentExpression.Add(o => o.SIGNERS != null);
                else
                    staging.listEmrDocumentExpression.Add(o => o.SIGNERS == null);
            }
            if (filter.NotReject.HasValue)
            {
                // NotReject reads the other way round: true requires REJECTER to be null.
                if (filter.NotReject.Value)
                    staging.listEmrDocumentExpression.Add(o => o.REJECTER == null);
                else
                    staging.listEmrDocumentExpression.Add(o => o.REJECTER != null);
            }
            if (filter.IsFinish.HasValue)
            {
                // Finished: nobody is left to sign.
                if (filter.IsFinish.Value)
                    staging.listEmrDocumentExpression.Add(o => o.UN_SIGNERS == null);
                else
                    staging.listEmrDocumentExpression.Add(o => o.UN_SIGNERS != null);
            }
        }

        /// <summary>
        /// On failure the exception is logged, param.HasException is set and null is returned. A
        /// null result, not a Count of zero, is what marks a failed count.
        /// </summary>
        object IGet.Get()
        {
            EmrDocumentCountSDO result = null;
            try
            {
                result = new EmrDocumentCountSDO() { Count = DAOWorker.EmrDocumentDAO.Count(staging) };
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
