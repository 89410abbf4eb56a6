/*
 * Puts a list of sign ids into an EmrSignViewFilterQuery and returns the V_EMR_SIGN view rows the
 * DAO finds. It logs and flags param if the call throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrSign.V
{
    class EmrSignGetViewBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrSignGetViewBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrSignGetViewBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<V_EMR_SIGN> result = null;

            try
            {
                // A null list short-circuits to null without querying or touching HasException. An
                // empty list is passed on as IDs, and the DAO call still runs.
                if (filter != null)
                {
                    EmrSignViewFilterQuery filterQuery = new EmrSignViewFilterQuery();
                    filterQuery.IDs = filter;
                    result = DAOWorker.EmrSignDAO.GetView(filterQuery.Query(), param);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
