/*
 * Runs a caller-built EmrDocumentGroupFilterQuery through the document-group DAO and returns the
 * EMR_DOCUMENT_GROUP list as an object.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev
{
    partial class EmrDocumentGroupGetBehaviorFilterQuery : BusinessBase, IGet
    {
        /// <summary>
        /// Holds the query given to a constructor. The factory passes the same instance it
        /// received, so that instance's Query() result decides which rows come back.
        /// </summary>
        private EmrDocumentGroupFilterQuery filterQuery;
        internal EmrDocumentGroupGetBehaviorFilterQuery(EmrDocumentGroupFilterQuery filter)
        {
            filterQuery = filter;
        }

        internal EmrDocumentGroupGetBehaviorFilterQuery(CommonParam param, EmrDocumentGroupFilterQuery filter)
            : base(param)
        {
            filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT_GROUP> result = null;
            try
            {
                
                // If filterQuery is null the
                // call throws and the result is null.
                result = DAOWorker.EmrDocumentGroupDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Any error is logged, sets HasException on the shared CommonParam and returns
                // null instead of a list.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
