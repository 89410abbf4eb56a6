/*
 * Reads the EMR_DOCUMENT_CONTENT records for a list of ids by placing the list in the IDs of an
 * EmrDocumentContentFilterQuery and calling the DAO.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentContent.Ev
{
    class EmrDocumentContentGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrDocumentContentGetBehaviorListId(List<long> ids)
        {
            filter = ids;
        }

        internal EmrDocumentContentGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT_CONTENT> result = null;
            try
            {
                // A null list skips the read and returns null with HasException left unset. A list
                // such as [3, 8] queries the DAO, while [] returns a new empty list.
                if (this.filter != null)
                {
                    // Query() adds no condition for an empty IDs list, so an empty list gives an empty
                    // result without a query.
                    result = this.filter.Count > 0 ? DAOWorker.EmrDocumentContentDAO.Get(new EmrDocumentContentFilterQuery(){ IDs = this.filter }.Query(), param) : new List<EMR_DOCUMENT_CONTENT>();
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Failures give null and set HasException on the shared CommonParam.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
