/*
 * Wraps a caller-built sign view filter query. Get runs it through the sign DAO's view method with
 * param and returns the V_EMR_SIGN list, or null after logging and flagging an exception.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrSign.V
{
    partial class EmrSignGetViewBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignViewFilterQuery filterQuery;
        internal EmrSignGetViewBehaviorFilterQuery(EmrSignViewFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrSignGetViewBehaviorFilterQuery(CommonParam param, EmrSignViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<V_EMR_SIGN> result = null;
            try
            {
                // GetView reads the view rows rather than EMR_SIGN entities. A null filterQuery
                // throws at Query() and is caught below.
                result = DAOWorker.EmrSignDAO.GetView(filterQuery.Query(), param);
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
