/*
 * Wraps a caller-supplied sign filter query. Get passes its Query() result and param to the sign
 * DAO and returns the EMR_SIGN list, or null once an exception is logged and flagged.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrSign.Ev
{
    partial class EmrSignGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignFilterQuery filterQuery;
        internal EmrSignGetBehaviorFilterQuery(EmrSignFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrSignGetBehaviorFilterQuery(CommonParam param, EmrSignFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_SIGN> result = null;
            try
            {
                // If filterQuery was null, Query() throws here and the catch reports it through
                // param.HasException.
                result = DAOWorker.EmrSignDAO.Get(filterQuery.Query(), param);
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
