/*
 * Reads the EMR_RECORD_TYPE rows whose ids are listed. It puts the list into the IDs of a new
 * EmrRecordTypeFilterQuery and sends that query's Query() to the DAO.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
namespace EMR.GetManager.GetRecordBO.EmrRecordType.Ev
{
    class EmrRecordTypeGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;
        internal EmrRecordTypeGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrRecordTypeGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_RECORD_TYPE> result = null;
            try
            {
                // A null id list returns null without a query and without setting HasException,
                // unlike a failed query.
                if (filter != null)
                {
                    // This local shadows the field: filter now means the query object, while
                    // this.filter is still the id list.
                    EmrRecordTypeFilterQuery filter = new EmrRecordTypeFilterQuery();
                    filter.IDs = this.filter;
                    result = DAOWorker.EmrRecordTypeDAO.Get(filter.Query(), param);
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
