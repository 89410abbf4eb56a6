/*
 * Reads the EMR_DOCUMENT_GROUP records for a list of ids by setting the list as the IDs of a new
 * EmrDocumentGroupFilterQuery.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev
{
    class EmrDocumentGroupGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrDocumentGroupGetBehaviorListId(List<long> ids)
        {
            filter = ids;
        }

        internal EmrDocumentGroupGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT_GROUP> result = null;
            try
            {
                // A null list skips the DAO call, so the result stays null and HasException stays
                // unset, unlike the error path.
                if (this.filter != null)
                {
                    result = DAOWorker.EmrDocumentGroupDAO.Get(new EmrDocumentGroupFilterQuery(){ IDs = this.filter }.Query(), param);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Errors give null and set HasException on the shared CommonParam.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
