/*
 * Reads the EMR_ATTACHMENT records whose ids are in a given list by placing that list in the IDs
 * of an EmrAttachmentFilterQuery.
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
    class EmrAttachmentGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrAttachmentGetBehaviorListId(List<long> ids)
        {
            filter = ids;
        }

        internal EmrAttachmentGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_ATTACHMENT> result = null;
            try
            {
                // A null list skips the DAO call and returns null without setting HasException,
                // unlike a thrown error.
                if (this.filter != null)
                {
                    result = DAOWorker.EmrAttachmentDAO.Get(new EmrAttachmentFilterQuery(){ IDs = this.filter }.Query(), param);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Errors set HasException on the shared CommonParam and give a null result.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
