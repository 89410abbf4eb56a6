/*
 * Fetches EMR_DOCUMENT_TYPE rows for a list of ids. It does this by setting the list as the IDs of
 * a new EmrDocumentTypeFilterQuery and running that query through the DAO with the shared
 * CommonParam. The factory picks this behaviour for a List<long> filter.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.EFMODEL.DataModels;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev
{
    class EmrDocumentTypeGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrDocumentTypeGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrDocumentTypeGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT_TYPE> result = null;
            try
            {
                // A null list skips the query and returns null without setting HasException, while
                // an empty list is still sent to the DAO.
                if (filter != null)
                {
                    EmrDocumentTypeFilterQuery filterQuery = new EmrDocumentTypeFilterQuery();
                    filterQuery.IDs = filter;
                    result = DAOWorker.EmrDocumentTypeDAO.Get(filterQuery.Query(), param);
                }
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
