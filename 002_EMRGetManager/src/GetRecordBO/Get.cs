/*
 * Routes a record-family read by the requested result type T. The TypeCollection lists name the
 * entity family T belongs to, and that family's factory then picks a behavior from the stored
 * filter object. The IGet is only built here; the caller runs it.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using System;
using System.Linq;
namespace EMR.GetManager.GetRecordBO
{
    class Get : BusinessBase
    {
        private object entity;

        internal Get(CommonParam param,object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try
            {
                // T chooses only the family. One-versus-list comes from the filter, so T =
                // EMR_RECORD_DATA with a List<long> filter still gets the list reader.
                if (TypeCollection.EmrRecord.Contains(typeof(T)))
                {
                    result = GetManager.GetRecordBO.EmrRecord.Ev.EmrRecordGetBehaviorFactory.MakeIGet(param, entity);
                }
                
				else if (TypeCollection.EmrRecordData.Contains(typeof(T)))
                {
                    result = GetManager.GetRecordBO.EmrRecordData.Ev.EmrRecordDataGetBehaviorFactory.MakeIGet(param, entity);
                }
                
				else if (TypeCollection.EmrRecordType.Contains(typeof(T)))
                {
                    result = GetManager.GetRecordBO.EmrRecordType.Ev.EmrRecordTypeGetBehaviorFactory.MakeIGet(param, entity);
                }
                
                else
                {
                    // An unlisted T logs a warning and returns null without setting HasException.
                    LogSystem.Warn("Type Do not in TypeCollection - GetRecordBO." + ClassName + LogUtil.TraceData(". Type", typeof(T)));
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
