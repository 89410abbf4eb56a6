/*
 * Wraps a caller-built relation filter query. Get runs it through the relation DAO with param and
 * returns the matching EMR_RELATION list, or null after logging if anything throws.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrRelation.Ev
{
    partial class EmrRelationGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrRelationFilterQuery filterQuery;
        internal EmrRelationGetBehaviorFilterQuery(EmrRelationFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrRelationGetBehaviorFilterQuery(CommonParam param, EmrRelationFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_RELATION> result = null;
            try
            {
                // Unlike the id and code lookups, this path hands param to the DAO. A null
                // filterQuery throws at Query() and lands in the catch.
                result = DAOWorker.EmrRelationDAO.Get(filterQuery.Query(), param);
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
