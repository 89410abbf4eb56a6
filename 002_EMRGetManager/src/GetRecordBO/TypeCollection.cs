/*
 * Lists, for each record-family entity, the Types that Get.Execute<T> accepts as T: the entity
 * class and a List of it.
 */
using System;
using System.Collections.Generic;
namespace EMR.GetManager.GetRecordBO
{
    class TypeCollection
    {
        /// <summary>
        /// Membership is tested with Contains on exact Types, so an array such as EMR_RECORD[] is
        /// not recognised.
        /// </summary>
        internal static readonly List<Type> EmrRecord = new List<Type>()
           {
               typeof(EMR.EFMODEL.DataModels.EMR_RECORD),
               typeof(List<EMR.EFMODEL.DataModels.EMR_RECORD>)
           };

        internal static readonly List<Type> EmrRecordData = new List<Type>()
           {
               typeof(EMR.EFMODEL.DataModels.EMR_RECORD_DATA),
               typeof(List<EMR.EFMODEL.DataModels.EMR_RECORD_DATA>)
           };

        internal static readonly List<Type> EmrRecordType = new List<Type>()
           {
               typeof(EMR.EFMODEL.DataModels.EMR_RECORD_TYPE),
               typeof(List<EMR.EFMODEL.DataModels.EMR_RECORD_TYPE>)
           };

    }
}
