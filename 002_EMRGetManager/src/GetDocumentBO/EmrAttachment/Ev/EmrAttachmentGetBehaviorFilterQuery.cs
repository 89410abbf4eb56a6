/*
 * Runs a caller-built EmrAttachmentFilterQuery against the attachment DAO and returns the matching
 * EMR_ATTACHMENT list as an object.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrAttachment.Ev
{
    partial class EmrAttachmentGetBehaviorFilterQuery : BusinessBase, IGet
    {
        /// <summary>
        /// Set once by a constructor; the factory uses the constructor that also takes the
        /// CommonParam.
        /// </summary>
        private EmrAttachmentFilterQuery filterQuery;
        internal EmrAttachmentGetBehaviorFilterQuery(EmrAttachmentFilterQuery filter)
        {
            filterQuery = filter;
        }

        internal EmrAttachmentGetBehaviorFilterQuery(CommonParam param, EmrAttachmentFilterQuery filter)
            : base(param)
        {
            filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_ATTACHMENT> result = null;
            try
            {
                
                // A null filterQuery
                // throws here and the result is null.
                result = DAOWorker.EmrAttachmentDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Any failure gives null and sets HasException on the shared CommonParam, so
                // callers can tell an error from an empty list.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
