/*
 * Wraps a caller-built version filter query. Get runs it through the version DAO with param and
 * returns the EMR_VERSION list, or null after logging and setting HasException when anything
 * throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrVersion.Ev
{
    partial class EmrVersionGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrVersionFilterQuery filterQuery;
        internal EmrVersionGetBehaviorFilterQuery(EmrVersionFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrVersionGetBehaviorFilterQuery(CommonParam param, EmrVersionFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_VERSION> result = null;
            try
            {
                // A null filterQuery fails at Query() and is handled by the catch like any DAO
                // exception.
                result = DAOWorker.EmrVersionDAO.Get(filterQuery.Query(), param);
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
