/*
 * Lists, for each entity family, the result types T that the Get and GetView routers accept. Each
 * family holds a row type and a list of that row type.
 */
using EMR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetBusinessBO
{
    class TypeCollection
    {
        internal static readonly List<Type> EmrBusiness = new List<Type>() {
            typeof(EMR_BUSINESS),
            typeof(List<EMR_BUSINESS>),
        };

        internal static readonly List<Type> EmrFlow = new List<Type>() {
            typeof(EMR_FLOW),
            typeof(List<EMR_FLOW>),
        };

        internal static readonly List<Type> EmrSignerFlow = new List<Type>() {
            typeof(EMR_SIGNER_FLOW),
            typeof(List<EMR_SIGNER_FLOW>),
        };

        /// <summary>
        /// The view sets are read only by GetView, and the others only by Get.
        /// </summary>
        internal static readonly List<Type> EmrFlowView = new List<Type>() {
            typeof(V_EMR_FLOW),
            typeof(List<V_EMR_FLOW>),
        };

        internal static readonly List<Type> EmrSignerFlowView = new List<Type>() {
            typeof(V_EMR_SIGNER_FLOW),
            typeof(List<V_EMR_SIGNER_FLOW>),
        };
    }
}
