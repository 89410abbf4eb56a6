/*
 * Returns the patient-document reader only when the filter's runtime type is exactly
 * EmrDocumentPatientFilter. Otherwise it sets EMR_GET_COMMON_TYPE_INVALID on param, logs the
 * filter and returns null.
 */
using EMR.Filter;
using EMR.UTILITY;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Tdo.Patient
{
    /// <summary>
    /// Builds the reader of patients' documents; EmrDocumentPatientFilter is the only filter type it
    /// accepts. Its result is a List of DocumentPatientTDO.
    /// </summary>
    class EmrDocumentGetPatientFactory
    {
        internal static IGet MakeIGet(CommonParam param, Object filter)
        {
            IGet result = null;
            try
            {
                // A subclass of EmrDocumentPatientFilter fails this exact comparison. A null
                // filter throws here from GetType().
                if (filter.GetType() == typeof(EmrDocumentPatientFilter))
                {
                    result = new EmrDocumentGetPatient(param, (EmrDocumentPatientFilter)filter);
                }

                // Both an unmatched type and a null filter reach the catch below as a
                // NullReferenceException.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, EMR.LibraryBug.Bug.Enum.EMR_GET_COMMON_TYPE_INVALID);
                LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + LogUtil.TraceData("filter", filter), ex);
                result = null;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged only: no bug code is set and param is left
                // untouched.
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
