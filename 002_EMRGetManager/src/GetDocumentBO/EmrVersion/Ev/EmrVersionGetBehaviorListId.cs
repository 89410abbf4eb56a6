/*
 * Sets a list of version ids as the IDs of a new EmrVersionFilterQuery and returns the EMR_VERSION
 * rows the version DAO finds. It logs and flags param on exceptions.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrVersion.Ev
{
    class EmrVersionGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrVersionGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrVersionGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_VERSION> result = null;

            try
            {
                // A null list skips the DAO and returns null with HasException unset. An empty
                // list is still passed through as IDs.
                if (filter != null)
                {
                    EmrVersionFilterQuery filterQuery = new EmrVersionFilterQuery();
                    filterQuery.IDs = filter;
                    result = DAOWorker.EmrVersionDAO.Get(filterQuery.Query(), param);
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
