/*
 * Names EMR_SIGNER and List<EMR_SIGNER> as the only T types the signer Get accepts.
 */
using System;
using System.Collections.Generic;
namespace EMR.GetManager.GetSignerBO
{
    class TypeCollection
    {
        internal static readonly List<Type> EmrSigner = new List<Type>()
           {
               typeof(EMR.EFMODEL.DataModels.EMR_SIGNER),
               typeof(List<EMR.EFMODEL.DataModels.EMR_SIGNER>)
           };

    }
}
