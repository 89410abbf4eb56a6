/*
 * Holds one sign id and returns that EMR_SIGN from the sign DAO when Get runs. Any exception is
 * logged, flags param and gives null.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrSign.Ev
{
    class EmrSignGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrSignGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrSignGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_SIGN result = null;
            try
            {
                // GetById gets a fresh, unset filter query, and param is not passed to the DAO;
                // only the catch below uses param.
                result = DAOWorker.EmrSignDAO.GetById(filter, new EmrSignFilterQuery().Query());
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
