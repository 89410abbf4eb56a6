/*
 * Builds an EmrSignFilterQuery whose IDs is the held list and returns the EMR_SIGN rows the sign
 * DAO finds. It logs and flags param if the call throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrSign.Ev
{
    class EmrSignGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrSignGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrSignGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_SIGN> result = null;

            try
            {
                // A null list returns null without calling the DAO or setting HasException. An
                // empty list is still sent as IDs, and the DAO decides what that yields.
                if (filter != null)
                {
                    EmrSignFilterQuery filterQuery = new EmrSignFilterQuery();
                    filterQuery.IDs = filter;
                    result = DAOWorker.EmrSignDAO.Get(filterQuery.Query(), param);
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
