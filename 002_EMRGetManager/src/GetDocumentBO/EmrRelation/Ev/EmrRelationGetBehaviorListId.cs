/*
 * Converts a list of relation ids into an EmrRelationFilterQuery on IDs and returns the
 * EMR_RELATION rows the DAO yields. It logs and flags param when the call throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrRelation.Ev
{
    class EmrRelationGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrRelationGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrRelationGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_RELATION> result = null;

            try
            {
                // With a null list no query runs, and null comes back with HasException left
                // untouched, so callers see null without any flag on param. An empty list is still
                // sent as IDs.
                if (filter != null)
                {
                    EmrRelationFilterQuery filterQuery = new EmrRelationFilterQuery();
                    filterQuery.IDs = filter;
                    result = DAOWorker.EmrRelationDAO.Get(filterQuery.Query(), param);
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
