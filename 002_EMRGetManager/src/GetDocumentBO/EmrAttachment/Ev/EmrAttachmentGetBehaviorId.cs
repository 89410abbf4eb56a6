/*
 * Reads one EMR_ATTACHMENT by its id and returns it as an object, or null when the DAO lookup
 * throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrAttachment.Ev
{
    class EmrAttachmentGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrAttachmentGetBehaviorId(long id)
        {
            filter = id;
        }

        internal EmrAttachmentGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            filter = id;
        }

        object IGet.Get()
        {
            EMR_ATTACHMENT result = null;
            try
            {
                // The id lookup goes through a newly built default filter query, and unlike the
                // list reads it does not pass param to the DAO.
                result = DAOWorker.EmrAttachmentDAO.GetById(this.filter, new EmrAttachmentFilterQuery().Query());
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
