/*
 * Reads the EMR_SIGNER rows whose ids are listed. It copies the list into the IDs of a new
 * EmrSignerFilterQuery and passes that query's Query() to the DAO.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
namespace EMR.GetManager.GetSignerBO.EmrSigner.Ev
{
    class EmrSignerGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;
        internal EmrSignerGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrSignerGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_SIGNER> result = null;
            try
            {
                // A null list returns null and does not set HasException. An empty list instead
                // gives an empty list, as the step below shows.
                if (filter != null)
                {
                    // This local shadows the field: filter is the query object from here on, and
                    // this.filter still holds the ids.
                    EmrSignerFilterQuery filter = new EmrSignerFilterQuery();
                    filter.IDs = this.filter;
                    // Query() adds no condition for an empty IDs list, so an empty list gives an empty
                    // result without a query.
                    result = this.filter.Count > 0 ? DAOWorker.EmrSignerDAO.Get(filter.Query(), param) : new List<EMR.EFMODEL.DataModels.EMR_SIGNER>();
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
