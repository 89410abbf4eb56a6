/*
 * Lists the exact target types each route accepts. The single-entity type and its list type lead
 * to the same factory, which picks its behavior from the input, not from T.
 */
using EMR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetTreatmentBO
{
    class TypeCollection
    {
        internal static readonly List<Type> EmrTreatment = new List<Type>()
        {
            typeof(EMR_TREATMENT), typeof(List<EMR_TREATMENT>)
        };

        internal static readonly List<Type> EmrViewer = new List<Type>()
        {
            typeof(EMR_VIEWER), typeof(List<EMR_VIEWER>)
        };

        internal static readonly List<Type> EmrViewerView = new List<Type>()
        {
            typeof(V_EMR_VIEWER), typeof(List<V_EMR_VIEWER>)
        };
    }
}
